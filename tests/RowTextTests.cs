/*
 * Checks ToString of three row classes: a data-table row shows mark, or nr2 when mark is empty; a
 * search-result row shows nr2 even when lei is set; a menu row shows lei.
 */
using mokuai_out;
using Xunit;

// 工作4：行类的显示文本
public class RowTextTests
{
    [Fact]
    public void Data_table_row_shows_mark_else_nr2()
    {
        Assert.Equal("标记", new hlsjbg数据表格_行类 { mark = "标记", nr2 = "内容" }.ToString());
        Assert.Equal("内容", new hlsjbg数据表格_行类 { mark = "", nr2 = "内容" }.ToString());
        Assert.Equal("内容", new hlsjbgczjg数据表格_查找结果_行类 { nr2 = "内容", lei = "类" }.ToString());
        Assert.Equal("菜单", new hlcjcd1超级菜单_行类 { lei = "菜单" }.ToString());
    }
}
