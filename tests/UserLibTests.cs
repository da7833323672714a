using System;
using userLib;
using Xunit;

// The public helpers of userLib that the jobs rest on.
public class UserLibTests
{
    [Fact]
    public void ConvertHelper_reads_bad_or_missing_values_as_zero_or_empty()
    {
        // Trailing junk gives zero rather than the leading digits.
        Assert.Equal(0, ConvertHelper1.GetInteger("12a"));
        Assert.Equal(12, ConvertHelper1.GetInteger(" 12"));
        Assert.Equal("", ConvertHelper1.GetString(DBNull.Value));
        Assert.Equal(1.5, ConvertHelper1.GetDouble("1.5"));
        // "1" reads false, so a numeric flag is not taken as true.
        Assert.False(ConvertHelper1.GetBoolean("1"));
        // An unparsable date falls back to DateTime.MinValue instead of throwing.
        Assert.Equal("0001-01-01", ConvertHelper1.GetShortDateString("not a date"));
    }

    [Fact]
    public void HtmlHelper_reads_query_values_case_blind_and_splits_on_the_first_equals()
    {
        Assert.Equal("连衣裙", HtmlHelper.GetValue("http://s.taobao.com/search?Q=%E8%BF%9E%E8%A1%A3%E8%A3%99&s=44", "q"));
        var q = HtmlHelper.GetQueryString("?a=b=c&d", null, false);
        Assert.Equal("b=c", q["a"]);
        // A key without an equals sign reads as null.
        Assert.Null(q["d"]);
    }

    [Fact]
    public void HtmlHelper_strips_tags_and_cuts_articles()
    {
        Assert.Equal("标题价格", HtmlHelper.RemoveHtmlTag("<p class=\"t\">标题</p>\r\n\t<b>价格</b>"));
        Assert.Equal("ab", HtmlHelper.StripHtml("<i>a</i><br/>b"));
        // The listed tags are kept and all others are removed.
        Assert.Equal("<b>x</b>", HtmlHelper.RemoveSpecifyHtml("<div><b>x</b></div>", new[] { "b" }));
    }
}
