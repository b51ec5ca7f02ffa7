/*
 * Tests px排序_数值_指定列, which sets how a grid compares cells when sorting. The three arrays name
 * numeric, time and size columns, and the remaining columns compare as text. The 排序表格 subclass
 * calls OnSortCompare directly and returns SortResult, so each assertion reads one comparison.
 */
using System.Windows.Forms;
using mokuai_out;
using Xunit;

// 工作3：px排序_数值_指定列。Mono的DataGridView不会自己引发SortCompare，这里像.NET那样经OnSortCompare引发
public class SortTests
{
    class 排序表格 : DataGridView
    {
        public int bj比较(int 列, object 值1, object 值2)
        {
            // The last two arguments are the row indexes of the two values.
            var e = new DataGridViewSortCompareEventArgs(Columns[列], 值1, 值2, 0, 1);
            OnSortCompare(e);
            return e.SortResult;
        }
    }

    static 排序表格 新表格()
    {
        var 表格 = new 排序表格();
        for (int i = 0; i < 4; i++)
        {
            表格.Columns.Add("c" + i, "c" + i);
        }
        return 表格;
    }

    [Fact]
    public void Numeric_time_size_and_text_columns()
    {
        var 表格 = 新表格();
        // Column 0 is numeric, 1 is time, 2 is size, and 3 is left as text.
        表格.px排序_数值_指定列(new[] { 0 }, new[] { 1 }, new[] { 2 });

        Assert.Equal(1, 表格.bj比较(0, "10", "9"));
        // Blank and null rank below -5. "abc" ties with "0", so non-numbers count as zero.
        Assert.Equal(-1, 表格.bj比较(0, " ", "-5"));
        Assert.Equal(1, 表格.bj比较(0, "-5", null));
        Assert.Equal(-1, 表格.bj比较(0, "abc", "1"));
        Assert.Equal(0, 表格.bj比较(0, "abc", "0"));

        Assert.Equal(1, 表格.bj比较(1, "2020-01-02", "2019-12-31"));
        // Null ranks below text that isn't a date, which ranks below 1971-01-01.
        Assert.Equal(-1, 表格.bj比较(1, null, "不是时间"));
        Assert.Equal(-1, 表格.bj比较(1, "不是时间", "1971-01-01"));

        // Units scale the number, so 1 KB is above 999 B and 1.5 MB is above 900 KB.
        Assert.Equal(1, 表格.bj比较(2, "1 KB", "999 B"));
        Assert.Equal(1, 表格.bj比较(2, "1.5 MB", "900 KB"));
        Assert.Equal(1, 表格.bj比较(2, "1 GB", "900 MB"));
        Assert.Equal(-1, 表格.bj比较(2, "", "12"));
        // A bare "12" ranks below "1 B", and both orders are checked so the comparison is
        // consistent.
        Assert.Equal(-1, 表格.bj比较(2, "12", "1 B"));
        Assert.Equal(1, 表格.bj比较(2, "1 B", "12"));
        Assert.Equal(1, 表格.bj比较(2, "1 B", "abc"));

        // The leading space doesn't make " b" sort before "a ".
        Assert.Equal(1, 表格.bj比较(3, " b", "a "));
        Assert.Equal(-1, 表格.bj比较(3, "", "a"));

        // 计数用的zz1正则：统计的是原样文本
        Assert.Equal(1, "1.5 MB, 1x5 MB".qwbcxcs取文本出现次数("1.5"));
        Assert.Equal(1, "a(b".qwbcxcs取文本出现次数("("));
    }

    [Fact]
    public void Shorter_overloads_leave_other_columns_as_text()
    {
        var 表格 = 新表格();
        // In this overload column 3 compares numerically, while columns 1 and 2 compare as text.
        表格.px排序_数值_指定列(0, 3);
        Assert.Equal(1, 表格.bj比较(3, "10", "9"));
        Assert.Equal(1, 表格.bj比较(1, "x", "2019-12-31"));
        Assert.Equal(1, 表格.bj比较(2, "9 B", "1 KB"));

        表格 = 新表格();
        // Without a size array, column 2 falls back to text, so "9 B" is above "1 KB".
        表格.px排序_数值_指定列(new[] { 0 }, new[] { 1 });
        Assert.Equal(1, 表格.bj比较(0, "10", "9"));
        Assert.Equal(-1, 表格.bj比较(1, "2019-12-31", "2020-01-02"));
        Assert.Equal(1, 表格.bj比较(2, "9 B", "1 KB"));
    }
}
