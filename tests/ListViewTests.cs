/*
 * Tests the list-view binding extension on a small borderless form. The binding fills items from
 * the rows, marks folders with an image index and a triangle, sets tooltips and tags, and shows
 * the list. It then resizes and moves the form within the primary screen's working area. Expected
 * sizes are computed here from the list's own measurements. Parallel test runs are disabled
 * because the tests create real forms and read a static field set by the binding.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using mokuai_out;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// 工作1：超级列表框.bdsj1绑定数据_调整宽高_禁止高度超屏_禁止产生水平滚动条
public class ListViewTests
{
    /// <summary>
    /// The size and position limits that the binding applies are all derived from this rectangle.
    /// </summary>
    static Rectangle 工作区 => Screen.PrimaryScreen.WorkingArea;

    static Form 新窗体(out ListView 列表)
    {
        // A 60×40 form at Y 50 lets the tests detect when sizing was skipped or the form was
        // moved.
        var 窗体 = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Location = new Point(0, 50), Size = new Size(60, 40) };
        列表 = new ListView { View = View.Details, Visible = false, Top = 7, ShowItemToolTips = true };
        列表.Columns.Add("文本", 50);
        列表.Columns.Add("", 20);
        窗体.Controls.Add(列表);
        窗体.Show();
        return 窗体;
    }

    /// <summary>
    /// id is the index and isfolder alternates 0 and 1, so rows at even positions are plain and
    /// rows at odd positions are folders.
    /// </summary>
    static List<hlcjcd1超级菜单_行类> 菜单(params string[] 名称) =>
        名称.Select((名, i) => new hlcjcd1超级菜单_行类 { id = i, lei = 名, isfolder = (short)(i % 2) }).ToList();

    // 首列内容宽度，按库的规则：宽 = 首列内容 + 其余列 + 5
    static int 内容宽度(ListView 列表)
    {
        // A width of -1 makes WinForms size the column to its longest item.
        列表.Columns[0].Width = -1;
        return 列表.Columns[0].Width + 列表.Columns[1].Width + 5;
    }

    /// <summary>
    /// For example, with a row height of 17, four items and Top 7, the height is 68 + 7 + 22 + 5 =
    /// 102.
    /// </summary>
    static int 内容高度(ListView 列表) => 列表.GetItemRect(0).Height * 列表.Items.Count + 列表.Top + 22 + 5;

    [Fact]
    public void Bind_menu_rows_marks_folders_and_fits_the_form()
    {
        var 行 = new List<hlcjcd1超级菜单_行类>
        {
            new hlcjcd1超级菜单_行类 { lei = "文件夹一", isfolder = 1, url = new string('u', 300) },
            new hlcjcd1超级菜单_行类 { lei = "文件夹二", isfolder = 10, url = "b" },
            new hlcjcd1超级菜单_行类 { lei = "文件夹三", isfolder = 9, url = "c" },
            new hlcjcd1超级菜单_行类 { lei = "a plain entry with a longer name", isfolder = 0, url = "d" },
        };
        using (var 窗体 = 新窗体(out var 列表))
        {
            列表.bdsj1绑定数据_调整宽高_禁止高度超屏_禁止产生水平滚动条(窗体, 行, default, r => r.url);

            Assert.Equal(new[] { "文件夹一", "文件夹二", "文件夹三", "a plain entry with a longer name" }, 列表.Items.Cast<ListViewItem>().Select(x => x.Text));
            // By default a plain row gets image index 1 and a folder gets 0.
            Assert.Equal(new[] { 0, 0, 0, 1 }, 列表.Items.Cast<ListViewItem>().Select(x => x.ImageIndex));
            Assert.Equal(new[] { "▸", "▸", "▸" }, 列表.Items.Cast<ListViewItem>().Take(3).Select(x => x.SubItems[1].Text));
            // A plain row gets no triangle subitem.
            Assert.Single(列表.Items[3].SubItems);
            // Tooltips keep only the first 200 characters.
            Assert.Equal(new string('u', 200), 列表.Items[0].ToolTipText);
            Assert.Equal("d", 列表.Items[3].ToolTipText);
            Assert.Same(行[2], 列表.Items[2].Tag);
            Assert.True(列表.Visible);
            Assert.Equal(内容高度(列表), 窗体.Height);
            Assert.Equal(50, 窗体.Top);
            Assert.Equal(内容宽度(列表), 窗体.Width);
        }
    }

    [Fact]
    public void Options_stop_function_and_null_list()
    {
        using (var 窗体 = 新窗体(out var 列表))
        {
            int 次数 = 0;
            // ++次数 > 1 is false on the first call and true on the second, so one item is added.
            // The list stays hidden and the form keeps its 60×40 size.
            列表.bdsj1绑定数据_调整宽高_禁止高度超屏_禁止产生水平滚动条(窗体, 菜单("甲", "乙", "丙"), 中止_函数_返回是否返回: () => ++次数 > 1);
            Assert.Single(列表.Items);
            Assert.False(列表.Visible);
            Assert.Equal(new Size(60, 40), 窗体.Size);

            // A null row list leaves the existing item untouched.
            列表.bdsj1绑定数据_调整宽高_禁止高度超屏_禁止产生水平滚动条<hlcjcd1超级菜单_行类>(窗体, null);
            Assert.Single(列表.Items);

            // 甲 is a plain row, 乙 a folder
            列表.bdsj1绑定数据_调整宽高_禁止高度超屏_禁止产生水平滚动条(窗体, 菜单("甲", "乙"), 是否设置非文件夹图标索引为1: false, 是否加三角形: false, 窗口是否适应内容: false);
            Assert.Equal(new[] { -1, 0 }, 列表.Items.Cast<ListViewItem>().Select(x => x.ImageIndex));
            Assert.Single(列表.Items[1].SubItems);
            // Even with fitting turned off, the binding stores the form in this static field and
            // shows the list.
            Assert.Same(窗体, mokuai_out.mokuai_out.zct主窗体);
            Assert.True(列表.Visible);
            Assert.Equal(new Size(60, 40), 窗体.Size);

            // An empty folder column title stops folder icons, so both rows get -1.
            列表.bdsj1绑定数据_调整宽高_禁止高度超屏_禁止产生水平滚动条(窗体, 菜单("甲", "乙"), 是否文件夹_列标题_为空将不载入文件夹图标: "");
            Assert.Equal(new[] { -1, -1 }, 列表.Items.Cast<ListViewItem>().Select(x => x.ImageIndex));
        }
    }

    [Fact]
    public void Window_size_limits()
    {
        // With any row height above 10 pixels, this many rows is taller than the working area.
        var 多行 = 菜单(Enumerable.Range(0, 工作区.Height / 10).Select(i => "项" + i).ToArray());
        using (var 窗体 = 新窗体(out var 列表))
        {
            // 高度超过工作区：高度为工作区高度，顶边为0，宽度加19
            列表.bdsj1绑定数据_调整宽高_禁止高度超屏_禁止产生水平滚动条(窗体, 多行, 窗体最小宽度: 10);
            Assert.Equal(工作区.Height, 窗体.Height);
            Assert.Equal(0, 窗体.Top);
            Assert.Equal(内容宽度(列表) + 19, 窗体.Width);

            // 指定位置：高度不超过工作区高度减去位置的Y
            列表.bdsj1绑定数据_调整宽高_禁止高度超屏_禁止产生水平滚动条(窗体, 多行, new Point(10, 300));
            Assert.Equal(工作区.Height - 300, 窗体.Height);
            列表.bdsj1绑定数据_调整宽高_禁止高度超屏_禁止产生水平滚动条(窗体, 菜单("甲"), new Point(10, 300));
            Assert.Equal(内容高度(列表), 窗体.Height);

            // 最小宽度、最大宽度为工作区宽度/3.6
            列表.bdsj1绑定数据_调整宽高_禁止高度超屏_禁止产生水平滚动条(窗体, 菜单("甲"), 窗体最小宽度: 300);
            Assert.Equal(300, 窗体.Width);
            // For example, a working area 1920 pixels wide caps the width at 533.
            列表.bdsj1绑定数据_调整宽高_禁止高度超屏_禁止产生水平滚动条(窗体, 菜单(new string('长', 300)));
            Assert.Equal((int)(工作区.Width / 3.6), 窗体.Width);

            // 将超出底边时上移
            窗体.Top = 工作区.Height - 20;
            列表.bdsj1绑定数据_调整宽高_禁止高度超屏_禁止产生水平滚动条(窗体, 菜单("甲", "乙"));
            Assert.Equal(工作区.Height - 窗体.Height, 窗体.Top);
        }
    }
}
