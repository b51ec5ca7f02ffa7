/*
 * Wraps System.Text.RegularExpressions for match counting, match and group lookup, matching and
 * replacement, mostly as string extension methods. The static class zz1正则 keeps one shared
 * MatchCollection that the string-returning cj创建 overload fills, and its index-only members read
 * it, so that overload must run before them. The members that take a MatchCollection work on
 * whatever collection the caller passes in instead. zz4正则 holds its own collection, built in the
 * constructor, so separate instances share no state; qwbcxcs取文本出现次数 uses it for counting.
 */
using System;
using System.Text.RegularExpressions;
using mokuai_out;

namespace mokuai_out
{
    static class zz1正则
    {
        /// <summary>
        /// Shared by every caller of the index-only members and replaced on each call of the
        /// string-returning cj创建; it is null until that first call.
        /// </summary>
        static private MatchCollection _收集到的集合;//通过捕获公式函数获得，直接用以下方法，先捕获数据能缓冲数据信息
        public static MatchCollection cj创建(string 源码, string 正则表达式公式)
        {
            Regex reg = new Regex(正则表达式公式);
            _收集到的集合 = reg.Matches(源码);//缓冲数据
            return _收集到的集合;
        }
        /// <summary>
        /// Returns the collection through the out parameter only and leaves the shared cache
        /// unchanged.
        /// </summary>
        public static void cj创建(string 源码, string 正则表达式公式, out MatchCollection 收集到的集合)
        {
            Regex reg = new Regex(正则表达式公式);
            收集到的集合 = reg.Matches(源码);
        }
        public static int qppsl取匹配数量(MatchCollection 收集到的集合)
        {
            return 收集到的集合.Count;//获取匹配次数
        }
        public static int ppsl匹配数量
        {
            get
            {
                return _收集到的集合.Count;//获取匹配次数
            }
        }
        public static string qppwb取匹配文本(MatchCollection 收集到的集合, int 匹配索引)//取出匹配文本
        {
            // Only an empty collection is guarded here; an index at or past Count is passed
            // straight to the indexer.
            if (收集到的集合.Count > 0)
            {
                return 收集到的集合[匹配索引].ToString();
            }
            else
            {
                return "";
            }
        }
        public static string qppwb取匹配文本(int 匹配索引)//取出匹配文本
        {
            if (_收集到的集合.Count > 0)
            {
                return _收集到的集合[匹配索引].ToString();
            }
            else
            {
                return "";
            }
        }
        public static int qzppsl取子匹配数量(MatchCollection 收集到的集合)//取出捕获到的子匹配数
        {
            if (收集到的集合 != null)
            {
                if (qppsl取匹配数量(收集到的集合) > 0)
                {
                    // Groups always includes group 0, the whole match, so it is subtracted: for a
                    // pattern like (a)(b), Groups.Count is 3 and the result is 2. The count comes
                    // from the first match, since all matches of one pattern share the same
                    // groups.
                    return 收集到的集合[0].Groups.Count - 1;
                }
                else
                {
                    return -1;//匹配数为0
                }
            }
            else
            {
                return -1;
            }

        }
        public static int zppsl子匹配数量
        {
            get
            {
                if (_收集到的集合 != null)
                {
                    if (ppsl匹配数量 > 0)
                    {
                        return _收集到的集合[0].Groups.Count - 1;
                    }
                    else
                    {
                        return -1;//匹配数为0
                    }
                }
                else
                {
                    return -1;
                }

            }
        }
        /// <summary>
        /// Regex.Escape turns the text into a literal pattern, so characters like . or * are
        /// counted as themselves. Matches do not overlap, so counting "aa" in "aaa" gives 1.
        /// </summary>
        public static int qwbcxcs取文本出现次数(this string 源码, string 统计的文本)
        {
            zz4正则 正则 = new zz4正则(源码, Regex.Escape(统计的文本), RegexOptions.None);
            return 正则.ppsl匹配数量;
        }
        /// <summary>
        /// Each character of 非空提取顺序, converted by dzs1到整数_失败默认返回一1_空返回失败值, is used in turn as a
        /// group index. The first group text that sfwk1为空_是否 does not report as empty is returned,
        /// and "" if none qualifies.
        /// </summary>
        public static string qzppwb取子匹配文本_顺序非空(MatchCollection 收集到的集合, int 匹配索引, string 非空提取顺序)
        {
            for (int a = 0; a < 非空提取顺序.Length; a++)
            {
                string 非空提取结果 = qzppwb取子匹配文本(收集到的集合, 匹配索引, 非空提取顺序[a].dzs1到整数_失败默认返回一1_空返回失败值());
                if (非空提取结果.sfwk1为空_是否() == false)
                {
                    return 非空提取结果;
                }
            }
            return "";
        }
        public static string qzppwb取子匹配文本(MatchCollection 收集到的集合, int 匹配索引, int 子匹配索引_从1开始)//取出捕获子匹配文本,
        {
            // Returns "" when the match index is past the last match or the group index is above
            // the sub-group count. Index 0 passes this check and yields the whole match.
            if(匹配索引>=qppsl取匹配数量(收集到的集合)||子匹配索引_从1开始>qzppsl取子匹配数量(收集到的集合))
            {
                return "";
            }
            return 收集到的集合[匹配索引].Groups[子匹配索引_从1开始].Value;
        }
        public static string qzppwb取子匹配文本(int 匹配索引, int 子匹配索引_从1开始)//取出捕获子匹配文本,
        {
            if (匹配索引 >= ppsl匹配数量 || 子匹配索引_从1开始 > zppsl子匹配数量)
            {
                return "";
            }
            return _收集到的集合[匹配索引].Groups[子匹配索引_从1开始].Value;
        }
        public static bool sfpp1是否匹配_正则(this string 待匹配文本, string 正则表达式, bool 区分大小写 = true, bool 源文本null空_返回值 = false)
        {
            // When the text counts as empty, the caller-chosen value is returned without running
            // the pattern.
            if (待匹配文本.sfwk1为空_是否(false) == true)
            {
                return 源文本null空_返回值;
            }
            if (区分大小写 == true)
            {
                return Regex.IsMatch(待匹配文本, 正则表达式);//匹配会返回true
            }
            else
            {
                return Regex.IsMatch(待匹配文本, 正则表达式, RegexOptions.IgnoreCase);
            }
            
        }
        public static string sc删除_正则(this string 待替换文本, params string[] 正则表达式 )
        {
            // Patterns run in array order, each on the output of the previous one, so a later
            // pattern sees text that earlier patterns have already stripped.
            for (int a = 0; a < 正则表达式.Length; a++)
            {
                待替换文本 = Regex.Replace(待替换文本, 正则表达式[a], "");
            }
            return 待替换文本;
        }
        public static string thyc1替换一次_从返回值中取(this string 待替换文本, string[] 被替换文本, string[] 用来替换的文本)
        {
            if (待替换文本.sfwk1为空_是否(false) == true)
            {
                return "";
            }
            // Plain, non-regex replacement of every occurrence, paired by index, so 用来替换的文本 needs
            // at least as many entries. Pairs apply in sequence: with ["a","b"] → ["b","c"], "a"
            // becomes "b" and then "c".
            for (int a = 0; a < 被替换文本.Length; a++)
            {
                待替换文本 = 待替换文本.Replace(被替换文本[a], 用来替换的文本[a]);
            }

            return 待替换文本;
        }
        public static string th1替换_从返回值中取(this string 待替换文本, string 正则表达式, string 用来替换的文本 = "")
        {
            return Regex.Replace(待替换文本, 正则表达式, 用来替换的文本);
        }
        public static string thyc1替换一次_从返回值中取(this string 待替换文本, string 正则表达式, string 用来替换的文本="")//替换待表达式，替换的文本
        {
            if (待替换文本.sfwk1为空_是否(false) == true)
            {
                return "";
            }
            Regex reg = new Regex(正则表达式);
            // A count of 1 replaces only the leftmost match.
            return reg.Replace(待替换文本, 用来替换的文本, 1);
        }
        public static string dbdzz到本地正则(this string 网页正则)
        {
            // Decodes only these four HTML entities, so other escapes such as &amp; remain in the
            // pattern text.
            return 网页正则.Replace("&lt;", "<").Replace("&quot;", "\"").Replace("&gt;", ">").Replace("&#39;", "'");
        }
    }



    class zz4正则
    {
        /// <summary>
        /// Set once in the constructor; each instance answers queries only from its own matches.
        /// </summary>
        private MatchCollection _收集到的集合 { get; set; }
        public zz4正则(string 源码, string 正则表达式公式, RegexOptions 选项=RegexOptions.None)
        {

            Regex reg = new Regex(正则表达式公式, 选项);

            _收集到的集合 = reg.Matches(源码);
        }

        public int ppsl匹配数量
        {
            get
            {
                return _收集到的集合.Count;//获取匹配次数
            }
        }
        public string qppwb取匹配文本(int 匹配索引)//取出匹配文本
        {
            if (_收集到的集合.Count > 0)
            {
                return _收集到的集合[匹配索引].ToString();
            }
            else
            {
                return "";
            }
        }
        public int zppsl子匹配数量
        {
            get
            {
                if (_收集到的集合 != null)
                {
                    if (ppsl匹配数量 > 0)
                    {
                        return _收集到的集合[0].Groups.Count - 1;
                    }
                    else
                    {
                        return -1;//匹配数为0
                    }
                }
                else
                {
                    return -1;
                }

            }
        }
        public string qzppwb取子匹配文本_顺序非空(int 匹配索引, string 非空提取顺序)
        {
            for (int a = 0; a < 非空提取顺序.Length; a++)
            {
                string 非空提取结果 = qzppwb取子匹配文本(匹配索引, 非空提取顺序[a].dzs1到整数_失败默认返回一1_空返回失败值());
                if (非空提取结果.sfwk1为空_是否() == false)
                {
                    return 非空提取结果;
                }
            }
            return "";
        }
        public string qzppwb取子匹配文本(int 匹配索引, int 子匹配索引_从1开始)//取出捕获子匹配文本,
        {
            if (匹配索引 >= ppsl匹配数量 || 子匹配索引_从1开始 > zppsl子匹配数量)
            {
                return "";
            }
            return _收集到的集合[匹配索引].Groups[子匹配索引_从1开始].Value;
        }
        /// <summary>
        /// This method, th替换 and thyc替换一次 ignore the instance's stored matches and work only on
        /// their arguments.
        /// </summary>
        public bool sfpp是否匹配_正则(string 待匹配文本, string 正则表达式)
        {

            return Regex.IsMatch(待匹配文本, 正则表达式);//匹配会返回true
        }
        public string th替换(string 待替换文本, string 正则表达式, string 用来替换的文本)
        {
            return Regex.Replace(待替换文本, 正则表达式, 用来替换的文本);
        }
        public string thyc替换一次(string 待替换文本, string 正则表达式, string 用来替换的文本)//替换待表达式，替换的文本
        {
            Regex reg = new Regex(正则表达式);
            return reg.Replace(待替换文本, 用来替换的文本, 1);
        }

    }

}
