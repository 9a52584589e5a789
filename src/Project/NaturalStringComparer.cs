/*
 * Sorts strings so that the numbers inside them go in counting order. It walks both strings with
 * separate indexes, because two digit runs of different lengths can still be equal numbers. It
 * stops at the first difference, so a list sorted with it keeps numbered names such as file names
 * in the order a person expects.
 */
using System;
using System.Collections.Generic;

namespace Media_Player
{
    public class NaturalStringComparer : IComparer<string>
    {
        #region Compare ;
        //runs of digits compare by their value and the rest without regard to case, so "track2" comes before "track10".
        public int Compare(string x, string y) {
            int i = 0;
            int j = 0;

            while (i < x.Length && j < y.Length) {
                if (Char.IsDigit(x[i]) == true && Char.IsDigit(y[j]) == true) {
                    int startX = i;
                    int startY = j;
                    while (i < x.Length && Char.IsDigit(x[i]) == true) {
                        i++;
                    }
                    while (j < y.Length && Char.IsDigit(y[j]) == true) {
                        j++;
                    }

                    // Leading zeros are dropped so "007" and "7" compare equal, and a run of only
                    // zeros trims to nothing and ranks below any other number.
                    string numberX = x.Substring(startX, i - startX).TrimStart('0');
                    string numberY = y.Substring(startY, j - startY).TrimStart('0');
                    // With the zeros gone, the longer string is the bigger number, and an ordinal
                    // compare only breaks ties of equal length: "10" against "9" gives 1 by
                    // length, and "12" against "19" gives -1 by ordinal. No integer is parsed, so
                    // digit runs of any length never overflow.
                    int result = numberX.Length != numberY.Length ? numberX.Length.CompareTo(numberY.Length) : String.CompareOrdinal(numberX, numberY);
                    if (result != 0) {
                        return result;
                    }
                } else {
                    // A digit meeting a non-digit also lands here and compares by character code,
                    // so "a1" against "ab" gives -1 because '1' is below 'B'.
                    int result = Char.ToUpperInvariant(x[i]).CompareTo(Char.ToUpperInvariant(y[j]));
                    if (result != 0) {
                        return result;
                    }
                    i++;
                    j++;
                }
            }

            // When one string runs out first, the one with characters left sorts after it:
            // "track1" against "track1a" leaves 0 against 1 and gives -1.
            return (x.Length - i).CompareTo(y.Length - j);
        }
        #endregion
    }
}
