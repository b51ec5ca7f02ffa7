/*
 * Fills a ListView from a typed list, then sizes the list's form to fit its rows inside the
 * primary screen's working area. It also maps a DataTable into objects by column name, and
 * installs DataGridView sort comparers for numeric, file-size and time columns. The ListView path
 * stores the caller's form in the static zct主窗体. Every control change then goes through kj1控件
 * helpers that run the action through a blocking Invoke, so the loop index captured by each lambda
 * is still current when it runs. Sizing runs only after every row is added, because it measures
 * item heights and the auto-fitted first column. The three px排序 overloads all lead into one
 * routine that picks a comparison rule by column index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace mokuai_out
{
    public static class mokuai_out
    {
        /// <summary>
        /// This is the form that kj1控件.aqzx1 marshals onto. It is static, so the latest bdsj1 call
        /// decides it for every caller.
        /// </summary>
        public static Form zct主窗体;

        /// <summary>
        ///将给超级列表框的泛型数据，进行绑定，同时调整宽高，禁止超屏，禁止产生水平滚动条，适用于主窗体为 Active窗体 只读列表框，将根据窗体高度指定产生竖直滚动条，在主窗口高度不能提高下
        /// </summary>
        /// <typeparam name="T">只读列表框</typeparam>
        /// <param name="超级列表框">需要绑定的超级列表框，绑定时候将清空，之前的绑定结果</param>
        /// <param name="主窗体">需要调整的窗体</param>
        /// <param name="数列">只能只取转字符方法</param>
        /// <param name="鼠标位置_固定窗体顶边必须要设置">若不设置，窗体将触及上方边界handle的高度，那么可能原始的窗口顶边偏移将会消失！若设置，重新调整窗口后，将必须和要求尽可能保持窗口顶边偏移（当发生小高度时，将取消）</param>
        /// <param name="取气泡文本_函数_提前读取不推荐">当t为Caches_类型时，将重写toString函数为指定文本，使得窗口悬停提示为则写文本</param>
        /// <param name="窗体最小宽度">当窗体最小宽度和双击最大宽度发生冲突时，以最小宽度为准</param>
        /// <param name="是否设置非文件夹图标索引为1">先加载文本，并设置图标索引为0，如果最后加载的项目是非文件夹（首项以外），则，该项目将设置新图标</param>
        /// <param name="是否文件夹_列标题_为空将不载入文件夹图标">这个属性有就载入否则不加载</param>
        /// <param name="窗口是否适应内容">宽度根据内容，高度根据屏幕，宽度至少比高度小（超出将换行，显示范围变大），窗体位置适当调整出</param>
        /// <param name="是否加三角形">加正右三角形</param>
        /// 强制为主窗口，默认打开了三角形
        public static void bdsj1绑定数据_调整宽高_禁止高度超屏_禁止产生水平滚动条<T>(this ListView 超级列表框, Form 主窗体, List<T> 数列, Point 鼠标位置_固定窗体顶边必须要设置 = default, Func<T, string> 取气泡文本_函数_提前读取不推荐 = null, int 窗体最小宽度 = 100, bool 是否设置非文件夹图标索引为1 = true, string 是否文件夹_列标题_为空将不载入文件夹图标 = "isfolder", bool 窗口是否适应内容 = true, bool 是否加三角形 = true, Func<bool> 中止_函数_返回是否返回 = null)
        {


            // A null list returns before the clear, so the list view keeps whatever items it
            // already had.
            if (数列 == null)
            {
                return;
            }
            // The form is stored inside this first marshalled call. That call itself still runs
            // against the previously stored form, or runs directly if none is stored.
            kj1控件.aqzx1安全执行_线程内_阻塞主窗体_禁止在load中使用(() =>
            {
                zct主窗体 = 主窗体;
                超级列表框.Items.Clear();
            });

            for (int i = 0; i < 数列.Count; i++)
            {

                // Checked once before each row. Stopping here leaves the list partly filled, and
                // the sizing and Visible step at the end is skipped.
                if (中止_函数_返回是否返回 != null && 中止_函数_返回是否返回())
                {
                    return;
                }

                var 行对象 = 数列[i];

                // With a null or empty flag-column name, no property is read and items get no
                // image index.
                if (wb1文本.sfwk1为空_是否(是否文件夹_列标题_为空将不载入文件夹图标))
                {
                    kj1控件.aqzx1安全执行_线程内_阻塞主窗体_禁止在load中使用(() =>
                    {
                        // The lambda captures the loop variable i. This is correct only because
                        // the helper blocks until the action has run.
                        超级列表框.Items.Add(数列[i].ToString());
                    });
                }
                else
                {
                    // The property is looked up on the static type T. A missing property gives
                    // null, and null or non-integer text becomes -1, which takes the non-folder
                    // branch.
                    var 文件夹标志 = wb1文本.dzs1到整数_失败默认返回一1_空返回失败值(fs1反射.mqsxz名取属性值(行对象, 是否文件夹_列标题_为空将不载入文件夹图标));
                    kj1控件.aqzx1安全执行_线程内_阻塞主窗体_禁止在load中使用(() =>
                    {

                        // Flag values 1, 9 and 10 get image 0 and, optionally, a "▸" second
                        // column. Every other value gets image 1, or no image when 是否设置非文件夹图标索引为1
                        // is false.
                        if (文件夹标志 == 1 || 文件夹标志 == 9 || 文件夹标志 == 10)
                        {
                            超级列表框.Items.Add(数列[i].ToString(), 0);
                            if (是否加三角形)
                            {
                                超级列表框.Items[超级列表框.Items.Count - 1].SubItems.Add("▸");
                            }
                        }
                        else
                        {
                            if (是否设置非文件夹图标索引为1)
                            {
                                超级列表框.Items.Add(数列[i].ToString(), 1);
                            }
                            else
                            {
                                超级列表框.Items.Add(数列[i].ToString());
                            }

                        }

                    });
                }
                // This call marshals through the list view's own form rather than zct主窗体. Because
                // the list was cleared first, index i is the item just added; the bounds check
                // skips the row if that does not hold.
                超级列表框.aqzx2安全执行_线程内_阻塞控件所在窗体(() =>
                {
                    int items数量 = 超级列表框.Items.Count;
                    if (i >= 0 && i < items数量)
                    {
                        if (取气泡文本_函数_提前读取不推荐 != null)
                        {
                            // Tooltip text is cut to its first 200 characters. Shorter text is
                            // kept whole.
                            超级列表框.Items[i].ToolTipText = wb1文本.qwbzb取文本左边_错误长度返回原文本(取气泡文本_函数_提前读取不推荐(行对象), 200);
                        }
                        超级列表框.Items[i].Tag = 行对象;
                    }
                });
            }

            // When the list is not fitted to its content, it is only made visible and keeps its
            // current size.
            if (窗口是否适应内容)
            {
                超级列表框.synrkg1适应内容宽高_主窗口_最大高度为工作区高度(窗体最小宽度, 鼠标位置_固定窗体顶边必须要设置);
            }
            else
            {
                超级列表框.Visible = true;//如果开启自动宽高，就不需要显示
            }



        }


        /// <summary>
        /// 取其余列宽_安
        /// </summary>
        /// <param name="超级列表框"></param>
        /// <param name="排除的列索引"></param>
        /// <returns></returns>
        static int qqylk取其余列宽_安(this ListView 超级列表框, int 排除的列索引 = 0)
        {

            // Sums every column width except the excluded index, which defaults to the first
            // column. For example, widths 120, 30 and 40 excluding index 0 give 70.
            int 其余列宽 = 0;
            kj1控件.aqzx1安全执行_线程内_阻塞主窗体_禁止在load中使用(() =>
            {
                for (int i = 0; i < 超级列表框.Columns.Count; i++)
                {
                    if (i == 排除的列索引)
                    {
                        continue;
                    }
                    其余列宽 += 超级列表框.Columns[i].Width;
                }
            });
            return 其余列宽;

        }

        /// <summary>
        /// 适应内容宽度——主窗口最大高度为工作区宽度 安全执行，包含的状态栏默认加了高度
        /// </summary>
        /// <param name="图标列表"></param>
        /// <param name="窗口最小宽度"></param>
        /// <param name="鼠标位置_固定窗体顶边必须要设置"></param>
        /// <param name="包含状态栏"></param>
        static void synrkg1适应内容宽高_主窗口_最大高度为工作区高度(this ListView 图标列表, int 窗口最小宽度 = 100, Point 鼠标位置_固定窗体顶边必须要设置 = default, bool 包含状态栏 = true)
        {


            // The form is found through the list view, but the size changes below are marshalled
            // through zct主窗体.
            Form 主窗口 = 图标列表.qkjszct取控件所在窗体();
            //最大宽度
            int 工作区宽度 = xt1系统.qkd取宽度_工作区();
            //其余列宽度
            int 其余列宽度 = 图标列表.qqylk取其余列宽_安();

            // This call auto-sizes column 0 to its content as a side effect, so column 0's width
            // changes before the clamping below.
            int 文本宽度 = kj1控件.synrkd适应内容宽度_返回新宽度_安(图标列表);
            int 额外加宽 = 5;//与汉字美化效果有关联
            int 新宽度_窗口 = 文本宽度 + 其余列宽度 + 额外加宽;


            // Example: a working area 1920 wide gives (int)(1920 / 3.6) = 533.
            int 最大宽度_窗口 = (int)(工作区宽度 / 窗口最大宽度_屏幕比例);
            //_______________________ 宽度____结束 ___________________
            int 所有项目高度 = 图标列表.qsyxmgd取所有项目高度_安();

            // Example: 10 rows of 20 px + list Top 30 + 22 for the status bar + 5 = 257.
            int 新窗口高度 = 所有项目高度 + 图标列表.Top + (包含状态栏 ? 22 : 0) + 额外加宽;
            int 工作区高度 = xt1系统.qgd取高度_工作区();
            bool 有竖向滚动条_是否 = false;

            kj1控件.aqzx1安全执行_线程内_阻塞主窗体_禁止在load中使用(() =>
            {
                // A default Point has X = 0, which means no anchor was given. Only X is tested, so
                // an anchor with X = 0 is treated as absent.
                if (鼠标位置_固定窗体顶边必须要设置.X == 0)
                {
                    // When the content is taller than the working area, the form takes the full
                    // working-area height at Top 0, and a vertical scrollbar is assumed.
                    if (新窗口高度 > 工作区高度)
                    {
                        主窗口.Height = 工作区高度;
                        主窗口.Top = 0;
                        有竖向滚动条_是否 = true;
                    }
                    else
                    {

                        // Example: height 257 with Top 900 in a working area 1040 high overflows
                        // (1157 > 1040), so Top becomes 783.
                        主窗口.Height = 新窗口高度;
                        //如果调整后高度超过屏幕的高，那么将开启拉大位置
                        if (主窗口.Height + 主窗口.Top > 工作区高度)
                        {
                            主窗口.Top = 工作区高度 - 主窗口.Height;
                        }
                        有竖向滚动条_是否 = false;
                    }
                }
                else
                {
                    //窗口的上边界坐标：鼠标位置_固定窗体顶边必须要设置.Y
                    if (鼠标位置_固定窗体顶边必须要设置.Y + 新窗口高度 > 工作区高度)
                    {
                        // With an anchor, only the height is limited, to the working-area height
                        // minus the anchor's Y. The form's Top is not changed here.
                        主窗口.Height = 工作区高度 - 鼠标位置_固定窗体顶边必须要设置.Y;
                        有竖向滚动条_是否 = true;
                    }
                    else
                    {
                        主窗口.Height = 新窗口高度;
                        有竖向滚动条_是否 = false;
                    }
                }

                //调整宽度
                if (新宽度_窗口 < 窗口最小宽度)
                {
                    // The minimum is tested first, so it wins when it exceeds the maximum.
                    // Example: 80 < 100 gives a form width of 100, a list width of 105 and a
                    // column-0 width of 100 − 70 = 30. Only the two clamped cases widen the list 5
                    // px past the form.
                    主窗口.Width = 窗口最小宽度;
                    图标列表.Width = 窗口最小宽度 + 额外加宽;
                    图标列表.Columns[0].Width = 窗口最小宽度 - 其余列宽度;
                }
                else if (新宽度_窗口 > 最大宽度_窗口)
                {
                    主窗口.Width = 最大宽度_窗口;
                    图标列表.Width = 最大宽度_窗口 + 额外加宽;
                    图标列表.Columns[0].Width = 最大宽度_窗口 - 其余列宽度;
                }
                else
                {
                    主窗口.Width = 新宽度_窗口;
                    图标列表.Width = 新宽度_窗口;
                    图标列表.Columns[0].Width = 新宽度_窗口 - 其余列宽度;
                }

                // Adds 19 px for the vertical scrollbar that both overflow branches assume.
                if (有竖向滚动条_是否)
                {
                    主窗口.Width += 19;
                }
                // The list is shown only after it is fully sized.
                图标列表.Visible = true;
                图标列表.Refresh();//2020-4-19 11:12:51
            });

        }

        /// <summary>
        /// The maximum window width is the working-area width divided by this ratio.
        /// </summary>
        private static double 窗口最大宽度_屏幕比例 = 3.6;
        /// <summary>
        /// 223表格中有nr2列
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataSet"></param>
        /// <param name="tableIndex"></param>
        /// <returns></returns>
        public static IList<T> DataSetToList<T>(DataSet dataSet, int tableIndex)
        {
            // Returns null for a null set, a set with no tables, or a negative index. An index at
            // or past Tables.Count is not checked and must be avoided by the caller.
            if (dataSet == null || dataSet.Tables.Count <= 0 || tableIndex < 0)
                return null;
            DataTable dt = dataSet.Tables[tableIndex];
            IList<T> entitys = new List<T>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // T needs a public parameterless constructor.
                T entity = System.Activator.CreateInstance<T>(); //new T()
                PropertyInfo[] entityProperties = entity.GetType().GetProperties();

                for (int j = 0; j < dt.Columns.Count; j++)
                {

                    foreach (PropertyInfo pinfo in entityProperties)
                    {

                        // Names are compared in upper case, so "NR2" fills nr2. The first matching
                        // property wins. Columns with no property are skipped, and properties with
                        // no column keep their constructor values.
                        if (dt.Columns[j].ColumnName.ToUpper().Equals(pinfo.Name.ToUpper()))//switch-case也不错
                        {


                            if (dt.Rows[i][j] != System.DBNull.Value)
                            {
                                // DateTime properties are parsed from text, and unparsable text
                                // becomes 1970-01-01.
                                if (pinfo.PropertyType == typeof(DateTime))
                                {
                                    pinfo.SetValue(entity, wb1文本.dsj到时间_失败返回1970(dt.Rows[i][j].ToString()), null);
                                }
                                else
                                {
                                    // Other values are assigned as they are, so the column's type
                                    // must already match the property type or SetValue throws.
                                    pinfo.SetValue(entity, dt.Rows[i][j], null);
                                }

                            }
                            else
                            {
                                // DBNull sets null, which leaves a value-type property at its
                                // default, such as 0.
                                pinfo.SetValue(entity, null, null);
                            }
                            break;
                        }

                    }
                }
                entitys.Add(entity);
            }
            return entitys;
        }

        /// <summary>
        /// 指定按数值、时间、文件大小排序的列
        /// </summary>
        public static void px排序_数值_指定列(this DataGridView 新列表框, int[] 数值排序的列, int[] 时间排序的列, int[] 文件大小排序的列)
        {
            // Each call adds one more SortCompare handler, and nothing removes earlier ones. The
            // grid raises this event only when it has no DataSource.
            新列表框.SortCompare += (sender, e) =>
            {
                排序判断(e, 数值排序的列, 时间排序的列, 文件大小排序的列);
            };
        }

        /// <summary>
        /// 指定按数值排序的列
        /// </summary>
        public static void px排序_数值_指定列(this DataGridView 新列表框, params int[] 数值排序的列)
        {
            // Only numeric columns are given here. The other rules get empty arrays.
            新列表框.SortCompare += (sender, e) =>
            {
                排序判断(e, 数值排序的列, new int[0], new int[0]);
            };
        }

        /// <summary>
        /// 指定按数值、时间排序的列
        /// </summary>
        public static void px排序_数值_指定列(this DataGridView 新列表框, int[] 数值排序的列, int[] 时间排序的列)
        {
            新列表框.SortCompare += (sender, e) =>
            {
                排序判断(e, 数值排序的列, 时间排序的列, new int[0]);
            };
        }

        /// <summary>
        /// Rules are tried in this order: numeric, file size, time, then text. A column listed
        /// under two rules uses the first one. The numeric array must not be null, while the other
        /// two may be.
        /// </summary>
        private static void 排序判断(DataGridViewSortCompareEventArgs e, int[] 数值排序的列, int[] 时间排序的列, int[] 文件大小排序的列)
        {
            if (数值排序的列.Contains(e.Column.Index))
            {
                decimal 数值1;
                // Blank cells become -100000, so they sort before ordinary numbers. Text that
                // fails to parse is left at 0 by TryParse.
                if (e.CellValue1 == null || wb1文本.sfwk1为空_是否(e.CellValue1.ToString().Trim()))
                {
                    数值1 = -100000;
                }
                else
                {
                    decimal.TryParse(e.CellValue1.ToString().Trim(), out 数值1);
                }
                decimal 数值2;
                if (e.CellValue2 == null || wb1文本.sfwk1为空_是否(e.CellValue2.ToString().Trim()))
                {
                    数值2 = -100000;
                }
                else
                {
                    decimal.TryParse(e.CellValue2.ToString().Trim(), out 数值2);
                }
                // Maps the decimal comparison to -1, 0 or 1.
                e.SortResult = 数值1 < 数值2 ? -1 : (数值1 == 数值2 ? 0 : 1);
                e.Handled = true;
            }
            else if (文件大小排序的列 != null && 文件大小排序的列.Length != 0 && 文件大小排序的列.Contains(e.Column.Index))
            {
                // Blank cells become -100000. Text with no number or no known unit becomes -10000,
                // so blanks sort before unparsable sizes.
                decimal 大小1, 大小2;
                if (e.CellValue1 == null || wb1文本.sfwk1为空_是否(e.CellValue1.ToString().Trim()))
                {
                    大小1 = -100000;
                }
                else
                {
                    string 文本1 = e.CellValue1.ToString().Trim();
                    // The pattern takes the first run of 1 to 4 digits, optionally followed by a
                    // dot and 1 to 2 decimals.
                    zz1正则.cj创建(文本1, "([0-9]{1,4}(\\.[0-9]{1,2})?)");
                    if (zz1正则.ppsl匹配数量 > 0)
                    {
                        string 数字文本1 = zz1正则.qzppwb取子匹配文本(0, 1);
                        int 倍数1;
                        string 小写文本1 = 文本1.ToLower();
                        // The unit is found by letters anywhere in the text, with k tested before
                        // m, g and b. Multipliers are powers of 1000. Example: "12.5 MB" contains
                        // "m" but no "k", giving 12.5 × 1000000 = 12500000.
                        if (小写文本1.Contains("k"))
                        {
                            倍数1 = 1000;
                        }
                        else if (小写文本1.Contains("m"))
                        {
                            倍数1 = 1000000;
                        }
                        else if (小写文本1.Contains("g"))
                        {
                            倍数1 = 1000000000;
                        }
                        else if (小写文本1.Contains("b"))
                        {
                            倍数1 = 1;
                        }
                        else
                        {
                            倍数1 = -1;
                        }

                        if (倍数1 == -1)
                        {
                            大小1 = -10000;
                        }
                        else if (decimal.TryParse(数字文本1, out 大小1))
                        {
                            大小1 *= 倍数1;
                        }
                        else
                        {
                            大小1 = -10000;
                        }
                    }
                    else
                    {
                        大小1 = -10000;
                    }
                }

                if (e.CellValue2 == null || wb1文本.sfwk1为空_是否(e.CellValue2.ToString().Trim()))
                {
                    大小2 = -100000;
                }
                else
                {
                    string 文本2 = e.CellValue2.ToString().Trim();
                    zz1正则.cj创建(文本2, "([0-9]{1,4}(\\.[0-9]{1,2})?)");
                    if (!(zz1正则.ppsl匹配数量 > 0))
                    {
                        大小2 = -10000;
                    }
                    string 数字文本2 = zz1正则.qzppwb取子匹配文本(0, 1);
                    int 倍数2;
                    string 小写文本2 = 文本2.ToLower();
                    // Same unit order and multipliers as for the first cell.
                    if (小写文本2.Contains("k"))
                    {
                        倍数2 = 1000;
                    }
                    else if (小写文本2.Contains("m"))
                    {
                        倍数2 = 1000000;
                    }
                    else if (小写文本2.Contains("g"))
                    {
                        倍数2 = 1000000000;
                    }
                    else if (小写文本2.Contains("b"))
                    {
                        倍数2 = 1;
                    }
                    else
                    {
                        倍数2 = -1;
                    }

                    if (倍数2 == -1)
                    {
                        大小2 = -10000;
                    }
                    else if (decimal.TryParse(数字文本2, out 大小2))
                    {
                        大小2 *= 倍数2;
                    }
                    else
                    {
                        大小2 = -10000;
                    }
                }
                // Both sizes are compared as scaled decimals.
                e.SortResult = 大小1 < 大小2 ? -1 : (大小1 == 大小2 ? 0 : 1);
                e.Handled = true;
            }
            else if (时间排序的列 != null && 时间排序的列.Length != 0 && 时间排序的列.Contains(e.Column.Index))
            {
                // Times are compared as file-time ticks. Blank cells get -100000, which sorts
                // before any parsed time. Unparsable text falls back to 1970-01-01.
                long 时间1;
                if (e.CellValue1 == null || wb1文本.sfwk1为空_是否(e.CellValue1.ToString().Trim()))
                {
                    时间1 = -100000L;
                }
                else
                {
                    时间1 = wb1文本.dsj到时间_失败返回1970(e.CellValue1.ToString().Trim()).ToFileTime();
                }
                long 时间2;
                if (e.CellValue2 == null || wb1文本.sfwk1为空_是否(e.CellValue2.ToString().Trim()))
                {
                    时间2 = -100000L;
                }
                else
                {
                    时间2 = wb1文本.dsj到时间_失败返回1970(e.CellValue2.ToString().Trim()).ToFileTime();
                }
                e.SortResult = 时间1 < 时间2 ? -1 : (时间1 == 时间2 ? 0 : 1);
                e.Handled = true;
            }
            else
            {
                // Blank cells become a single space. The remaining text uses string.Compare's
                // culture-sensitive default.
                string 文本1;
                if (e.CellValue1 == null || wb1文本.sfwk1为空_是否(e.CellValue1.ToString().Trim()))
                {
                    文本1 = " ";
                }
                else
                {
                    文本1 = e.CellValue1.ToString().Trim();
                }
                string 文本2;
                if (e.CellValue2 == null || wb1文本.sfwk1为空_是否(e.CellValue2.ToString().Trim()))
                {
                    文本2 = " ";
                }
                else
                {
                    文本2 = e.CellValue2.ToString().Trim();
                }
                e.SortResult = string.Compare(文本1, 文本2);
                e.Handled = true;
            }
        }



    }
}
