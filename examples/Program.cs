/*
 * Prints what PL_Lib returns for fixed inputs to SplitOnce, WordCount, Split, ScreenInWindow and
 * HitTest, with each option variant next to its default call so the difference shows. Arrays go
 * through Show; integers and booleans print directly.
 */
using System;
using System.Drawing;

// Calls each job of PL_Lib on a few inputs and prints what comes back.
public static class Program
{
    public static void Main()
    {
        // The default splits at the first occurrence and Last at the final one, with the separator
        // as the middle part: the tests expect {"a", "=", "b=c"} and {"a=b", "=", "c"}.
        Console.WriteLine("SplitOnce(\"a=b=c\", \"=\") -> " + Show(PL_Lib.SplitOnce("a=b=c", "=")));
        Console.WriteLine("SplitOnce(\"a=b=c\", \"=\", Last) -> " + Show(PL_Lib.SplitOnce("a=b=c", "=", PL_Lib.SplitOnceOptions.Last)));
        Console.WriteLine("SplitOnce(\"a:b=c\", {\"=\", \":\"}) -> " + Show(PL_Lib.SplitOnce("a:b=c", new[] { "=", ":" })));

        // Overlapping matches count by default, so "aaaa" holds "aa" three times (at 0, 1, 2),
        // while CharHitOnce resumes after each match and finds two.
        Console.WriteLine("WordCount(\"aaaa\", \"aa\") -> " + PL_Lib.WordCount("aaaa", "aa"));
        Console.WriteLine("WordCount(\"aaaa\", \"aa\", CharHitOnce) -> " + PL_Lib.WordCount("aaaa", "aa", PL_Lib.WordCountOptions.CharHitOnce));

        Console.WriteLine("Split(\"a,b;c\", {\",\", \";\"}) -> " + Show(PL_Lib.Split("a,b;c", new[] { ",", ";" })));
        Console.WriteLine("Split(\",a,,b\", \",\", RemoveEmptyEntries) -> " + Show(PL_Lib.Split(",a,,b", ",", PL_Lib.SplitOptions.RemoveEmptyEntries)));
        Console.WriteLine("Split(\"a,b,c\", \",\", FrontAttach) -> " + Show(PL_Lib.Split("a,b,c", ",", PL_Lib.SplitOptions.FrontAttach)));
        Console.WriteLine("Split(\"a,b,c\", \",\", BackAttach) -> " + Show(PL_Lib.Split("a,b,c", ",", PL_Lib.SplitOptions.BackAttach)));

        Console.WriteLine("ScreenInWindow(100, 50, 300) -> " + PL_Lib.ScreenInWindow(100, 50, 300));
        Console.WriteLine("ScreenInWindow(50000, 50, 300) -> " + PL_Lib.ScreenInWindow(50000, 50, 300));

        Rectangle rect = new Rectangle(0, 0, 10, 10);
        Console.WriteLine("HitTest((10,10), {0,0,10,10}) -> " + PL_Lib.HitTest(new Point(10, 10), rect));
        Console.WriteLine("HitTest({5,5,10,10}, {0,0,10,10}) -> " + PL_Lib.HitTest(new Rectangle(5, 5, 10, 10), rect));
        Console.WriteLine("HitTest({10,0,10,10}, {0,0,10,10}) -> " + PL_Lib.HitTest(new Rectangle(10, 0, 10, 10), rect));
    }

    private static string Show(string[] parts)
    {
        // Quotes each part and joins them with commas inside braces; an empty array prints as
        // {""}.
        return "{\"" + string.Join("\", \"", parts) + "\"}";
    }
}
