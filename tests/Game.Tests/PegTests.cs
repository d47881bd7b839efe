using System.Text;
using PegNet;
using PegUtility;
using Xunit;
using static PegNet.CsPeg;

public class PegTests
{
    [Fact]
    public void PatternMatchesAndCaptures()
    {
        var captures = new Substring[2];
        var word = R('a', 'z') * 1;
        var number = R('0', '9') * 1;
        var pair = ((word / SimpleSink.SetArray(0)) & "=" & (number / SimpleSink.SetArray(1))) / ReplaceCaptor.Root();

        IMatchResult result = pair.Match("key=42;");
        Assert.Equal(6, result.EndPosition);
        result.ProcessCapture(captures);
        Assert.Equal("key", captures[0].ToString());
        Assert.Equal("42", captures[1].ToString());

        Assert.Null(pair.Match("=42"));

        // at most two: a third repetition is left for what follows
        Assert.Equal(2, (P("a") * -2).Match("aaa").EndPosition);
        Assert.Equal(0, P("a").RepeatInRange(0, 0).Match("a").EndPosition);
    }

    [Fact]
    public void ReplaceCaptorRewritesTheMatchedParts()
    {
        var digits = (R('0', '9') * 1) / ReplaceCaptor.Replace("#");
        var text = ((digits | P(1)) * 0) / ReplaceCaptor.RemainByDefault() / ReplaceCaptor.Root();
        var sb = new StringBuilder();

        text.Match("ab12cd345e").ProcessCapture(ReplaceCaptor.Sink(sb));
        Assert.Equal("ab#cd#e", sb.ToString());
    }
}
