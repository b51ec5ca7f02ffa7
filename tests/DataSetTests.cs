/*
 * Checks how DataSetToList maps the rows of a table onto row objects by matching column names to
 * properties, where ID, FUXI_TIME and Mark land on id, fuxi_time and mark. A column with no
 * matching property is ignored. Bad or missing values fall back to defaults. Null or out-of-range
 * input gives null rather than a list.
 */
using System;
using System.Data;
using mokuai_out;
using Xunit;

// 工作2：mokuai_out.DataSetToList
public class DataSetTests
{
    [Fact]
    public void Table_rows_become_typed_rows()
    {
        var 表 = new DataTable();
        表.Columns.Add("ID", typeof(long));
        表.Columns.Add("FUXI_TIME", typeof(string));
        表.Columns.Add("Mark", typeof(string));
        表.Columns.Add("fuxi_cishu", typeof(int));
        // This column has no matching property, and the conversion still succeeds.
        表.Columns.Add("没有属性", typeof(string));
        表.Rows.Add(7L, "2020-05-06 07:08:09", "标记", 3, "x");
        // This row tests the fallbacks: text that isn't a date becomes 1970-01-01, DBNull gives
        // null for a string and 0 for an int.
        表.Rows.Add(8L, "不是时间", DBNull.Value, DBNull.Value, "y");
        var 数据集 = new DataSet();
        数据集.Tables.Add(表);

        var 行 = mokuai_out.mokuai_out.DataSetToList<fuxi_biao1全>(数据集, 0);

        Assert.Equal(2, 行.Count);
        Assert.Equal(7L, 行[0].id);
        Assert.Equal(new DateTime(2020, 5, 6, 7, 8, 9), 行[0].fuxi_time);
        Assert.Equal("标记", 行[0].mark);
        Assert.Equal(3, 行[0].fuxi_cishu);
        Assert.Equal(new DateTime(1970, 1, 1), 行[1].fuxi_time);
        Assert.Null(行[1].mark);
        Assert.Equal(0, 行[1].fuxi_cishu);
    }

    [Fact]
    public void Null_empty_or_negative_index_give_null()
    {
        var 数据集 = new DataSet();
        Assert.Null(mokuai_out.mokuai_out.DataSetToList<hlcjcd1超级菜单_行类>(null, 0));
        Assert.Null(mokuai_out.mokuai_out.DataSetToList<hlcjcd1超级菜单_行类>(数据集, 0));
        数据集.Tables.Add(new DataTable());
        Assert.Null(mokuai_out.mokuai_out.DataSetToList<hlcjcd1超级菜单_行类>(数据集, -1));
        // A table with no rows gives an empty list, not null, unlike index -1.
        Assert.Empty(mokuai_out.mokuai_out.DataSetToList<hlcjcd1超级菜单_行类>(数据集, 0));
    }
}
