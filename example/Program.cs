/*
 * Builds an in-memory menu table with the columns id, lei, isfolder and url, and converts its
 * first table into typed menu rows. The rows are then bound to a hidden, header-less detail list
 * view docked on a borderless form, with each row's url used as the item tooltip.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace mokuai_out
{
    /// <summary>
    /// 示例：宿主程序的部分，把超级菜单表的行绑定到超级列表框，显示菜单
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            DataTable 超级菜单表 = new DataTable("超级菜单");
            超级菜单表.Columns.Add("id", typeof(long));
            超级菜单表.Columns.Add("lei", typeof(string));
            超级菜单表.Columns.Add("isfolder", typeof(short));
            超级菜单表.Columns.Add("url", typeof(string));
            超级菜单表.Rows.Add(1L, "常用网站", (short)1, "folder://常用网站");
            // An isfolder of 10 is still a folder, because the tests treat every nonzero value
            // they use (1, 9, 10) as a folder.
            超级菜单表.Rows.Add(2L, "学习资料", (short)10, "folder://学习资料");
            超级菜单表.Rows.Add(3L, "记事本", (short)0, "C:\\Windows\\notepad.exe");
            超级菜单表.Rows.Add(4L, "一个名字很长很长的菜单项目，用来看窗口宽度如何适应内容", (short)0, "https://example.com/a/very/long/path/for/the/tooltip");
            DataSet 数据集 = new DataSet();
            数据集.Tables.Add(超级菜单表);
            List<hlcjcd1超级菜单_行类> 菜单行 = mokuai_out.DataSetToList<hlcjcd1超级菜单_行类>(数据集, 0).ToList();

            Form 主窗体 = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Text = "超级菜单" };
            // The list view starts hidden, and the binding call makes it visible.
            ListView 超级列表框 = new ListView { View = View.Details, ShowItemToolTips = true, Visible = false, HeaderStyle = ColumnHeaderStyle.None, Dock = DockStyle.Left };
            超级列表框.Columns.Add("菜单", 100);
            // This narrow second column holds the folder triangle that the binding adds.
            超级列表框.Columns.Add("", 20);
            主窗体.Controls.Add(超级列表框);
            主窗体.Shown += (sender, e) =>
            {
                // The binding runs in Shown, so the form is already on screen when the call sizes
                // and places it. The tests follow the same order and show the form before binding.
                超级列表框.bdsj1绑定数据_调整宽高_禁止高度超屏_禁止产生水平滚动条(主窗体, 菜单行, default, 行 => 行.url);
            };
            Application.Run(主窗体);
        }
    }
}
