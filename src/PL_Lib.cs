/*
 * Provides static string helpers and screen hit tests, with no shared state between calls. The
 * SplitOnce, WordCount and Split overloads with fewer arguments fill in defaults and forward to
 * the fullest overload, and every search there is ordinal. SplitOnce cuts a string at one chosen
 * separator match, WordCount counts matches, and Split breaks a string into alternating text and
 * separator pieces that its options can then merge or filter. ScreenInWindow tests a thin strip
 * near a window's top against every monitor using the rectangle overload of HitTest.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

public class PL_Lib
{
    /// <summary>
    /// 指定された文字列で、最初の文字列を配列に分割して返します。0=分割された前の文字 1=文字 2=分割されたあとの文字
    /// </summary>
    /// <param name="value">分割対象の文字列</param>
    /// <param name="separator">分割したい文字</param>
    /// <returns>分割された配列</returns>
    public static string[] SplitOnce(string value, string separator)
    {
        return SplitOnce(value, separator, SplitOnceOptions.None);
    }

    /// <summary>
    /// 指定された文字列で、最初の文字列を配列に分割して返します。0=分割された前の文字 1=文字 2=分割されたあとの文字
    /// </summary>
    /// <param name="value">分割対象の文字列</param>
    /// <param name="separator">分割したい文字</param>
    /// <returns>分割された配列</returns>
    public static string[] SplitOnce(string value, string[] separator)
    {
        return SplitOnce(value, separator, SplitOnceOptions.None);
    }

    /// <summary>
    /// 指定された文字列で、最初の文字列を配列に分割して返します。0=分割された前の文字 1=文字 2=分割されたあとの文字
    /// </summary>
    /// <param name="value">分割対象の文字列</param>
    /// <param name="separator">分割したい文字</param>
    /// <returns>分割された配列</returns>
    public static string[] SplitOnce(string value, string separator, SplitOnceOptions options)
    {
        // Wrapping the separator in a one-element array lets every SplitOnce overload end in the
        // same search.
        return SplitOnce(value, new string[1] { separator }, options);
    }

    /// <summary>
    /// 指定された文字列で、最初の文字列を配列に分割して返します。0=分割された前の文字 1=文字 2=分割されたあとの文字
    /// </summary>
    /// <param name="value">分割対象の文字列</param>
    /// <param name="separator">分割したい文字</param>
    /// <returns>分割された配列</returns>
    public static string[] SplitOnce(string value, string[] separator, SplitOnceOptions options)
    {
        // At least one separator must occur in value; otherwise hitIndex keeps its start value and
        // Substring throws ArgumentOutOfRangeException.
        int hitIndex = int.MaxValue;
        // Stays 0 unless a later separator beats the current best, so with one separator it always
        // points at it.
        int hitSeparatorIndex = 0;
        string[] returnTxt = new string[3];

        if (options == SplitOnceOptions.Last)
        {
            // Starting below every valid index lets a match at index 0 still replace it in the
            // Last search.
            hitIndex = int.MinValue;
        }

        for (int num = 0; num < separator.Length; num++)
        {
            int hit = 0;

            switch (options)
            {
                case SplitOnceOptions.None:
                    hit = value.IndexOf(separator[num], StringComparison.Ordinal);
                    // The strict comparison means that when two separators match at the same
                    // index, the one earlier in the array wins.
                    if (hit != -1 && hit < hitIndex)
                    {
                        hitIndex = hit;
                        hitSeparatorIndex = num;
                    }
                    break;
                case SplitOnceOptions.Last:
                    hit = value.LastIndexOf(separator[num], StringComparison.Ordinal);
                    // Again strict, so on an equal last index the earlier separator in the array
                    // is kept.
                    if (hit != -1 && hit > hitIndex)
                    {
                        hitIndex = hit;
                        hitSeparatorIndex = num;
                    }
                    break;
            }
        }

        // Example: "a=b=c" with "=" gives {"a", "=", "b=c"} under None and {"a=b", "=", "c"} under
        // Last.
        returnTxt[0] = value.Substring(0, hitIndex);
        returnTxt[1] = separator[hitSeparatorIndex];
        // Starts just past the matched separator, so a separator at the very end yields an empty
        // third entry.
        returnTxt[2] = value.Substring(hitIndex + separator[hitSeparatorIndex].Length);

        return returnTxt;
    }
    public enum SplitOnceOptions
    {
        None,
        Last
    }

    /// <summary>
    /// 指定された文字列が指定された文字列の検索対象の文字列に含まれている回数を返します。
    /// </summary>
    /// <param name="value">検索対象の文字列</param>
    /// <param name="word">指定の文字列</param>
    /// <returns>検索対象の文字列を含む回数</returns>
    public static int WordCount(string value, string word)
    {
        return WordCount(value, word, WordCountOptions.None);
    }

    /// <summary>
    /// 指定された文字列が指定された文字列の検索対象の文字列に含まれている回数を返します。
    /// </summary>
    /// <param name="value">検索対象の文字列</param>
    /// <param name="word">指定の文字列</param>
    /// <returns>検索対象の文字列を含む回数</returns>
    public static int WordCount(string value, string word, WordCountOptions options)
    {
        int count = 0;
        int hit = 0;

        while (true)
        {
            // hit is both the last match and the start of the next search, so the step chosen
            // below decides whether matches may overlap.
            hit = value.IndexOf(word, hit, StringComparison.Ordinal);
            if (hit == -1)
            {
                break;
            }

            count++;

            switch (options)
            {
                case WordCountOptions.None:
                    // Stepping one character counts overlapping matches: "aaaa" with "aa" hits at
                    // 0, 1 and 2, giving 3.
                    hit++;
                    break;
                // Skips the whole match, so matches cannot overlap: "aaaa" with "aa" hits at 0 and
                // 2, giving 2.
                case WordCountOptions.CharHitOnce:
                    // Step at least one character, as None does, so an empty word cannot hold hit in place.
                    hit += Math.Max(word.Length, 1);
                    break;
            }
        }

        return count;
    }

    public enum WordCountOptions
    {
        /// <summary>指定された文字列が検索対象の文字列に含まれた1文字ずつ移動して検索し値を返します。</summary>
        None,
        /// <summary>1回目に途中があれば検索文字列の全角分(指定された文字列の1文字目が含まれていれば検索文字列の全角分)飛ばして検索し値を返します。 例 "AHello Hello Good Good"の検索文字列「Hello」  戻り値 2</summary>
        CharHitOnce

    }


    /// <summary>
    /// 指定された文字列で文字列を配列に分割して返します。
    /// </summary>
    /// <param name="value">分割対象の文字列</param>
    /// <param name="separator">分割したい文字</param>
    /// <returns>分割された配列</returns>
    public static string[] Split(string value, string separator)
    {
        return Split(value, separator, SplitOptions.None);
    }

    /// <summary>
    /// 指定された文字列で文字列を配列に分割して返します。
    /// </summary>
    /// <param name="value">分割対象の文字列</param>
    /// <param name="separator">分割したい文字</param>
    /// <returns>分割された配列</returns>
    public static string[] Split(string value, string[] separator)
    {
        return Split(value, separator, SplitOptions.None);
    }

    /// <summary>
    /// 指定された文字列で文字列を配列に分割して返します。
    /// </summary>
    /// <param name="value">分割対象の文字列</param>
    /// <param name="separator">分割したい文字</param>
    /// <returns>分割された配列</returns>
    public static string[] Split(string value, string separator, SplitOptions options)
    {
        return Split(value, new string[1] { separator }, options);
    }

    /// <summary>
    /// 指定された文字列で文字列を配列に分割して返します。
    /// </summary>
    /// <param name="value">分割対象の文字列</param>
    /// <param name="separator">分割したい文字</param>
    /// <returns>分割された配列</returns>
    public static string[] Split(string value, string[] separator, SplitOptions options)
    {
        List<string> parts = new List<string>();
        List<string> hitSeparators = new List<string>();
        List<int> hitIndexes = new List<int>();

        int start = 0;
        for (int Count = 0; Count < separator.Length; Count++)
        {
            // Empty separators are dropped here because one would match at start on every pass and
            // never move start forward.
            if (separator[Count] != "")
            {
                hitSeparators.Add(separator[Count]);
                hitIndexes.Add(0);
            }
        }
        while (true)
        {
            for (int Count = 0; Count < hitSeparators.Count;)
            {
                // Every remaining separator is searched again from the new start; one not found is
                // removed for good, since start only grows and it cannot appear later.
                hitIndexes[Count] = value.IndexOf(hitSeparators[Count], start, StringComparison.Ordinal);
                if (hitIndexes[Count] == -1)
                {
                    hitSeparators.RemoveAt(Count);
                    hitIndexes.RemoveAt(Count);
                }
                else
                {
                    Count++;
                }
            }
            // With no separator left, the rest of the string becomes the last entry, so the list
            // always alternates text, separator, text and ends with text.
            if (hitSeparators.Count == 0)
            {
                parts.Add(value.Substring(start));
                break;
            }

            // 最小値の検索
            int nearest = 0;
            for (int Count = 0; Count < hitIndexes.Count; Count++)
            {
                if (hitIndexes[Count] < hitIndexes[nearest])
                {
                    nearest = Count;
                }
            }

            // Text before the match and the match itself become separate entries; "a,,b" with ","
            // gives {"a", ",", "", ",", "b"}.
            parts.Add(value.Substring(start, hitIndexes[nearest] - start));
            start = hitIndexes[nearest];
            parts.Add(value.Substring(start, hitSeparators[nearest].Length));
            start += hitSeparators[nearest].Length;
        }

        switch (options)
        {
            // Only text entries can be empty here, because every kept separator is non-empty; the
            // result then no longer alternates.
            case SplitOptions.RemoveEmptyEntries:
                for (int Count = 0; Count < parts.Count;)
                {
                    if (parts[Count] == "")
                    {
                        parts.RemoveAt(Count);
                    }
                    else
                    {
                        Count++;
                    }
                }
                break;
            case SplitOptions.FrontAttach:
                // Appends each separator to the text before it: {"a", ",", "b", ";", "c"} becomes
                // {"a,", "b;", "c"}, and a single entry is left unchanged.
                for (int Count = 0; Count < (parts.Count - 2); Count++)
                {
                    parts[Count] = parts[Count] + parts[Count + 1];
                    parts.RemoveAt(Count + 1);
                }
                break;
            case SplitOptions.BackAttach:
                // Prefixes each separator to the text after it: {"a", ",", "b", ";", "c"} becomes
                // {"a", ",b", ";c"}.
                for (int Count = 1; Count < (parts.Count - 1); Count++)
                {
                    parts[Count] = parts[Count] + parts[Count + 1];
                    parts.RemoveAt(Count + 1);
                }
                break;
        }

        return parts.ToArray();
    }

    public enum SplitOptions
    {
        None,
        RemoveEmptyEntries,
        FrontAttach,
        BackAttach

    }

    /// <summary>
    /// 指定した座標上に表示するのに十分幅のあるモニタが存在するか
    /// </summary>
    /// <param name="left">座標</param>
    /// <param name="top">座標</param>
    /// <param name="width">ウィンドウの大きさ</param>
    /// <returns>真偽値</returns>
    public static bool ScreenInWindow(int left, int top, int width)
    {
        // The strip is one pixel high, 16 pixels inside the top and left, and 32 pixels narrower;
        // left 100, top 50, width 800 gives X 116, Y 66, width 768.
        Rectangle targetOut = new Rectangle(left + 16, top + 16, width - 32, 1);
        foreach (Screen sc in Screen.AllScreens)
        {
            // ヒット判定
            if (HitTest(targetOut, sc.Bounds) == true)
            {
                return true;
            }
        }

        return false;
    }

    // 点が矩形に含まれているか
    public static bool HitTest(Point pos, Rectangle rect)
    {
        // Every edge is inclusive, so a point exactly on Right or Bottom also counts as inside.
        return (rect.Left <= pos.X && rect.Right >= pos.X && rect.Top <= pos.Y && rect.Bottom >= pos.Y);
    }

    // 矩形が矩形に交差しているか
    public static bool HitTest(Rectangle rectA, Rectangle rectB)
    {
        // Strict comparisons mean rectangles that only touch do not intersect: A at X 0, width 10
        // and B at X 10 give 10 > 10, which is false.
        return (rectA.Left < rectB.Right) && (rectA.Right > rectB.Left) && (rectA.Top < rectB.Bottom) && (rectA.Bottom > rectB.Top);
    }
}
