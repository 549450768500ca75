/*
 * Runs xUnit tests on PL_Lib: first one test per job, then tests that pin down the rules those
 * jobs rest on, such as separator ties, option effects, overlapping counts and edge handling. The
 * ScreenInWindow tests read the real monitor layout through Windows Forms, so their inputs depend
 * on the machine running them.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

public class PL_LibTests
{
    // One test for each job

    [Fact]
    public void SplitOnce_SplitsAtFirstOfSeveralSeparators()
    {
        Assert.Equal(new[] { "a", ":", "b=c" }, PL_Lib.SplitOnce("a:b=c", new[] { "=", ":" }));
    }

    [Fact]
    public void WordCount_CountsWord()
    {
        // "AHello" counts as a hit, so matching finds the word anywhere in the text and not only
        // as a whole word.
        Assert.Equal(2, PL_Lib.WordCount("AHello Hello Good Good", "Hello", PL_Lib.WordCountOptions.CharHitOnce));
    }

    [Fact]
    public void Split_KeepsSeparators()
    {
        Assert.Equal(new[] { "a", ",", "b", ";", "c" }, PL_Lib.Split("a,b;c", new[] { ",", ";" }));
        // Matches are ordinal, so "ß" is not taken for the separator "ss"
        Assert.Equal(new[] { "Maße und Ma", "ss", "e" }, PL_Lib.Split("Maße und Masse", "ss"));
    }

    [Fact]
    public void ScreenInWindow_TrueOnScreen()
    {
        Rectangle bounds = Screen.PrimaryScreen.Bounds;
        Assert.True(PL_Lib.ScreenInWindow(bounds.Left, bounds.Top, 300));
    }

    [Fact]
    public void HitTest_PointAndRectangle()
    {
        Rectangle rect = new Rectangle(0, 0, 10, 10);
        Assert.True(PL_Lib.HitTest(new Point(5, 5), rect));
        Assert.True(PL_Lib.HitTest(new Rectangle(5, 5, 10, 10), rect));
    }

    // Rules the jobs rest on

    [Fact]
    public void SplitOnce_NoneAgainstLast_AndTies()
    {
        Assert.Equal(new[] { "a", "=", "b=c" }, PL_Lib.SplitOnce("a=b=c", "="));
        Assert.Equal(new[] { "a=b", "=", "c" }, PL_Lib.SplitOnce("a=b=c", "=", PL_Lib.SplitOnceOptions.Last));
        // Separators starting at the same index: the one listed first wins
        Assert.Equal(new[] { "a", "=", "=b" }, PL_Lib.SplitOnce("a==b", new[] { "=", "==" }));
        Assert.Equal(new[] { "a", "==", "b" }, PL_Lib.SplitOnce("a==b", new[] { "==", "=" }));
        // Under Last, both "b" and "bc" start at index 1, and the tie still goes to the one listed
        // first, giving a, b, c.
        Assert.Equal(new[] { "a", "b", "c" }, PL_Lib.SplitOnce("abc", new[] { "b", "bc" }, PL_Lib.SplitOnceOptions.Last));
        // None matches ordinally as Last does, so "ß" is not taken for "ss"
        Assert.Equal(new[] { "Maße/Ma", "ss", "e" }, PL_Lib.SplitOnce("Maße/Masse", "ss"));
    }

    [Fact]
    public void SplitOnce_ThrowsWhenNoSeparatorOccurs()
    {
        Assert.Throws<ArgumentOutOfRangeException>(() => PL_Lib.SplitOnce("abc", "="));
        Assert.Throws<ArgumentOutOfRangeException>(() => PL_Lib.SplitOnce("abc", "=", PL_Lib.SplitOnceOptions.Last));
    }

    [Fact]
    public void WordCount_OverlappingAgainstCharHitOnce()
    {
        // CharHitOnce skips past each match, so only the matches at 0 and 2 count.
        Assert.Equal(3, PL_Lib.WordCount("aaaa", "aa"));
        Assert.Equal(2, PL_Lib.WordCount("aaaa", "aa", PL_Lib.WordCountOptions.CharHitOnce));
        Assert.Equal(1, PL_Lib.WordCount("Maße und Masse", "ss"));
        // An empty word ends in the same error for both options instead of looping forever
        Assert.Throws<ArgumentOutOfRangeException>(() => PL_Lib.WordCount("abc", ""));
        Task<int> count = Task.Run(() => PL_Lib.WordCount("abc", "", PL_Lib.WordCountOptions.CharHitOnce));
        // An exception inside the task reaches Wait wrapped in an AggregateException. If the call
        // ran past five seconds, Wait would return false instead and the assertion would fail.
        Assert.Throws<AggregateException>(() => count.Wait(5000));
    }

    [Fact]
    public void Split_Options()
    {
        // Only empty text between separators is dropped; the separators themselves stay, including
        // the leading one and both adjacent ones.
        Assert.Equal(new[] { ",", "a", ",", ",", "b" }, PL_Lib.Split(",a,,b", ",", PL_Lib.SplitOptions.RemoveEmptyEntries));
        // FrontAttach joins each separator onto the part before it, and BackAttach joins it onto
        // the part after it.
        Assert.Equal(new[] { "a,", "b,", "c" }, PL_Lib.Split("a,b,c", ",", PL_Lib.SplitOptions.FrontAttach));
        Assert.Equal(new[] { "a", ",b", ",c" }, PL_Lib.Split("a,b,c", ",", PL_Lib.SplitOptions.BackAttach));
    }

    [Fact]
    public void Split_SkipsEmptySeparators()
    {
        // The empty separator is ignored and the comma still splits.
        Assert.Equal(new[] { "a", ",", "b" }, PL_Lib.Split("a,b", new[] { "", "," }));
    }

    [Fact]
    public void HitTest_PointFarEdgeInside_RectangleSharedEdgeOutside()
    {
        Rectangle rect = new Rectangle(0, 0, 10, 10);
        // A point on the far edge counts as inside, unlike Rectangle.Contains, which excludes x ==
        // Right. Rectangles that only share an edge do not hit.
        Assert.True(PL_Lib.HitTest(new Point(10, 10), rect));
        Assert.False(PL_Lib.HitTest(new Point(11, 5), rect));
        Assert.False(PL_Lib.HitTest(new Rectangle(10, 0, 10, 10), rect));
        Assert.False(PL_Lib.HitTest(new Rectangle(0, 10, 10, 10), rect));
    }

    [Fact]
    public void ScreenInWindow_FalseOffEveryScreen()
    {
        // Takes the largest Right over all screens, starting from 0. Right is exclusive, so that x
        // lies on no screen.
        int right = 0;
        foreach (Screen sc in Screen.AllScreens)
        {
            right = Math.Max(right, sc.Bounds.Right);
        }
        Assert.False(PL_Lib.ScreenInWindow(right, 0, 300));
    }
}
