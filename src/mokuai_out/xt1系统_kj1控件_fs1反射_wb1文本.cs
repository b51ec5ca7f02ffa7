/*
 * Supplies the small helpers the ListView code relies on. They give the primary screen's
 * working-area size, measure a ListView's rows and first column, run an action on a form's thread,
 * read a property by name, and convert text leniently by returning a fallback instead of throwing.
 * The run helpers call Invoke when the form exists and is not disposed, which blocks the caller
 * until the action finishes. Otherwise they run the action directly on the calling thread. aqzx1
 * always targets the static form held by mokuai_out, so it depends on that field being set.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace mokuai_out
{
    internal static class xt1系统
    {
        /// <summary>
        /// 取主屏幕工作区高度
        /// </summary>
        public static int qgd取高度_工作区()
        {
            // The working area excludes taskbars and covers only the primary screen.
            return Screen.PrimaryScreen.WorkingArea.Height;
        }

        /// <summary>
        /// 取主屏幕工作区宽度
        /// </summary>
        public static int qkd取宽度_工作区()
        {
            return Screen.PrimaryScreen.WorkingArea.Width;
        }
    }

    internal static class kj1控件
    {
        /// <summary>
        /// 取所有项目高度，无项目时返回默认高度
        /// </summary>
        public static int qsyxmgd取所有项目高度_安(this ListView 超级列表框, int 无项目_默认高度 = 26)
        {
            int 返回值 = 0;
            aqzx2安全执行_线程内_阻塞控件所在窗体(超级列表框, () =>
            {
                int 项目数量 = 超级列表框.Items.Count;
                if (项目数量 > 0)
                {
                    Rectangle 末项区域 = 超级列表框.GetItemRect(项目数量 - 1);
                    // Multiplies the last row's height by the row count, which assumes all rows
                    // are the same height. Example: 12 rows of 17 px give 204.
                    返回值 = 末项区域.Height * 项目数量;
                }
                else
                {
                    // An empty list reports 26 px, or the given default.
                    返回值 = 无项目_默认高度;
                }
            });
            return 返回值;
        }

        /// <summary>
        /// 首列适应内容宽度，返回新宽度
        /// </summary>
        public static int synrkd适应内容宽度_返回新宽度_安(this ListView 超级列表框)
        {
            int 新宽度 = 0;
            aqzx1安全执行_线程内_阻塞主窗体_禁止在load中使用(() =>
            {
                // A width of -1 auto-sizes the column to its longest item. Reading the width back
                // gives the resulting pixels.
                超级列表框.Columns[0].Width = -1;
                新宽度 = 超级列表框.Columns[0].Width;
            });
            return 新宽度;
        }

        /// <summary>
        /// Uses whatever form mokuai_out currently holds.
        /// </summary>
        public static void aqzx1安全执行_线程内_阻塞主窗体_禁止在load中使用(Action 无参函数)
        {
            aqzx4安全执行_线程内_禁止在load中使用(mokuai_out.zct主窗体, 无参函数);
        }

        /// <summary>
        /// For a ToolStrip item, the form is found through the ToolStrip that contains it.
        /// </summary>
        public static void aqzx2安全执行_线程内_阻塞控件所在窗体(this ToolStripProgressBar 控件, Action 无参函数)
        {
            Form 所在窗体 = 控件.GetCurrentParent().qkjszct取控件所在窗体();
            if (所在窗体 != null && !所在窗体.IsDisposed)
            {
                所在窗体.Invoke(new EventHandler((sender, e) =>
                {
                    无参函数();
                }));
            }
            else
            {
                无参函数();
            }
        }

        public static void aqzx2安全执行_线程内_阻塞控件所在窗体(this Control 控件, Action 无参函数)
        {
            Form 所在窗体 = 控件.qkjszct取控件所在窗体();
            if (所在窗体 != null && !所在窗体.IsDisposed)
            {
                所在窗体.Invoke(new EventHandler((sender, e) =>
                {
                    无参函数?.Invoke();
                }));
            }
            else
            {
                无参函数?.Invoke();
            }
        }

        /// <summary>
        /// This is the shared core: marshal through the form when one is live, or run inline
        /// otherwise.
        /// </summary>
        public static void aqzx4安全执行_线程内_禁止在load中使用(this Form 控件所在窗体, Action 无参函数)
        {
            if (控件所在窗体 != null && !控件所在窗体.IsDisposed)
            {
                控件所在窗体.Invoke(new EventHandler((sender, e) =>
                {
                    无参函数?.Invoke();
                }));
            }
            else
            {
                无参函数?.Invoke();
            }
        }
    }

    internal static class fs1反射
    {
        /// <summary>
        /// 按属性名取属性值，属性不存在返回null
        /// </summary>
        public static object mqsxz名取属性值<类名>(类名 对象实例, string 属性名)
        {
            // Uses the compile-time type argument, so a property declared only on a subclass is
            // not found when the call is typed as the base class.
            PropertyInfo 属性 = typeof(类名).GetProperty(属性名);
            if (属性 == null)
            {
                return null;
            }
            return 属性.GetValue(对象实例, null);
        }
    }

    internal static class wb1文本
    {
        /// <summary>
        /// Lengths of zero or less, or longer than the text, return the text unchanged.
        /// </summary>
        public static string qwbzb取文本左边_错误长度返回原文本(this string 被取的文本, int 要取的长度)
        {
            if (要取的长度 > 0 && 要取的长度 <= 被取的文本.Length)
            {
                return 被取的文本.Substring(0, 要取的长度);
            }
            return 被取的文本;
        }

        public static Form qkjszct取控件所在窗体(this Control 控件)
        {
            return 控件.FindForm();
        }

        /// <summary>
        /// The value goes through ToString and then int.TryParse. Example: a short 1 becomes 1,
        /// while "1.0" or an empty value returns the fallback, -1 by default.
        /// </summary>
        public static int dzs1到整数_失败默认返回一1_空返回失败值(this object 将转为int的对象, int 失败返回 = -1)
        {
            if (sfwk1为空_是否(将转为int的对象))
            {
                return 失败返回;
            }
            int 结果;
            if (int.TryParse(将转为int的对象.ToString(), out 结果))
            {
                return 结果;
            }
            return 失败返回;
        }

        /// <summary>
        /// A null argument array formats with a single empty string.
        /// </summary>
        public static string gc1构成(this string 待构成文本, params object[] 文本_元素_可为null)
        {
            if (文本_元素_可为null == null)
            {
                return string.Format(待构成文本, "");
            }
            return string.Format(待构成文本, 文本_元素_可为null);
        }

        /// <summary>
        /// Null, empty or unparsable input gives 1970-01-01.
        /// </summary>
        public static DateTime dsj到时间_失败返回1970(this object 日期时间_文本)
        {
            if (sfwk1为空_是否(日期时间_文本))
            {
                return DateTime.Parse("1970/01/01");
            }
            DateTime 时间;
            if (DateTime.TryParse(日期时间_文本.ToString(), out 时间))
            {
                return 时间;
            }
            return DateTime.Parse("1970/01/01");
        }

        /// <summary>
        /// Only null and the empty string count as empty. Whitespace counts as text unless the trim
        /// flag is set.
        /// </summary>
        public static bool sfwk1为空_是否(this object 需判断的文本, bool 是否先排除前后空格 = false)
        {
            if (需判断的文本 == null)
            {
                return true;
            }
            if (是否先排除前后空格)
            {
                return string.IsNullOrEmpty(需判断的文本.ToString().Trim());
            }
            return string.IsNullOrEmpty(需判断的文本.ToString());
        }
    }
}
