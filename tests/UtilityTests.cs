/*
 * Checks the text and number helpers of Utility by their exact output strings.
 */
using gradeBook1;
using Xunit;

public class UtilityTests
{
    private readonly Utility u = new Utility();

    [Fact]
    public void TextHelpersTrimAndSwapApostrophes()
    {
        // SqlString trims the text and turns apostrophes into backticks; UiString turns them back.
        Assert.Equal("it`s", u.SqlString("  it's "));
        Assert.Equal("it's", u.UiString("it`s"));
    }

    [Theory]
    [InlineData("1234567.891", "1,234,567.89")]
    [InlineData("123456", "123,456.00")]
    [InlineData("-123456.5", "-123,456.50")]
    public void CommaGroupsThousandsWithTwoDecimals(string number, string expected)
    {
        // Comma rounds to two decimals, so 1234567.891 becomes 1,234,567.89.
        Assert.Equal(expected, u.Comma(number));
    }

    [Theory]
    [InlineData("1234567.891", "1, 234, 567.891")]
    [InlineData("123456", "123, 456.00")]
    [InlineData("-123456.5", "-123, 456.50")]
    public void Comma2GroupsThousandsAndPadsDecimals(string number, string expected)
    {
        // Comma2 separates groups with a comma and a space and keeps all decimals, padding fewer
        // than two decimals out to two.
        Assert.Equal(expected, u.Comma2(number));
    }

    [Fact]
    public void ToDoubleReadsGroupedNumbersAndGivesZeroForText()
    {
        Assert.Equal(1234.5, u.ToDouble("1, 234.5"));
        Assert.Equal(0, u.ToDouble("not a number"));
    }
}
