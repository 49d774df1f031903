using System;
using System.Linq;
using static LegalPdf.Model.LSBinder;

namespace LegalPdf.Helper
{
    /// <summary>
    /// ParseRange("2, 4 - 6, 10-12") => {2,4,5,6,10,11,12}
    /// ParseRange("1 - 5, 30 - 40, 22 - 10") => Count is 29
    /// </summary>
    public class NumeratorHelper
    {

        /// <summary>
        /// "1, 2, 3" => {1,2,3}
        /// "1, 3 - 5, 10-11" => {1,3,4,5,10,11}
        /// "10 - 8, 4, 1" => {1,4,8,9,10}
        /// </summary>
        /// <param name="ranges"></param>
        /// <param name="convertFromOneBasedToZeroBasedIndex"></param>
        /// <param name="orderAscending"></param>
        /// <returns></returns>
        public static int[] ParseRange(string ranges, bool convertFromOneBasedToZeroBasedIndex = false, bool orderAscending = true)
        {
            // Separators other than ',' and '-' are stripped, so "1;2" becomes "12" instead of two
            // pages.
            ranges = ranges.Replace(" ", string.Empty).Replace(";", string.Empty).Replace(":", string.Empty).Replace("|", string.Empty).Trim();
            // Distinct drops overlaps; Split(',') on an empty string gives one empty entry and so
            // an empty result.
            int[] pageRange = ranges.Split(',')
                                   .SelectMany(t => GetRangeNumbers(t))
                                   .Distinct().ToArray();
            // When not ordered, numbers keep first-seen order, and a reversed range such as "10-8"
            // still expands upward.
            if (orderAscending) pageRange = pageRange.OrderBy(i => i).ToArray();
            // Subtracting one turns page 0 into -1.
            if (convertFromOneBasedToZeroBasedIndex) pageRange = pageRange.Select(a => (a - 1)).ToArray();
            return pageRange;
        }

        /// <summary>
        /// "1" => {1}
        /// "3 - 5" = > {3,4,5}
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        private static int[] GetRangeNumbers(string range)
        {
            // Non-digit characters are stripped, so "a3" reads as 3; a value over int.MaxValue
            // throws.
            int[] input = range.Split('-')
                            .Select(t => new String(t.Where(Char.IsDigit).ToArray()))
                            .Where(t => !string.IsNullOrWhiteSpace(t))
                            .Select(t => Int32.Parse(t)).ToArray();
            // Only a two-part range expands; "5" gives {5} and "1-2-3" gives {1,2,3} unexpanded.
            if (!input.Length.Equals(2)) return input;
            // Min and max order the ends, so "22-10" gives 10..22, which is 13 numbers.
            return Enumerable.Range(input.Min(), input.Max() + 1 - input.Min()).ToArray();
        }

        /// <summary>
        /// Convert a number into common Numerator(a) enum => String Representations
        /// </summary>
        /// <param name="numeratorType"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static string IndexToNumerator(NumeratorTypeEnum numeratorType, int index)
        {
            if (numeratorType == NumeratorTypeEnum.DIGITS) return IndexToNumber(index);
            if (numeratorType == NumeratorTypeEnum.EN_LETTERS) return IndexToEnLetters(index);
            if (numeratorType == NumeratorTypeEnum.HE_LETTERS) return IndexToHeLetters(index);
            // Unrecognized types yield an empty string.
            return string.Empty;
        }

        /// <summary>
        /// From one number to digits = (i => "i")
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private static string IndexToNumber(int index)
        {
            return index.ToString();
        }

        /// <summary>
        /// From one number to an excel column Excel_IndexToColumn(26) => "Z", Excel_IndexToColumn(27) => "AA", (28) => "AB", (29) => "AC"
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private static string IndexToEnLetters(int index)
        {
            // Zero gives an empty label, and 26 maps to Z, 27 to AA.
            if (index == 0) return string.Empty;
            string alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";          // order for Asc/Desc Excel Columns
            if (index <= alphabet.Length) return alphabet[index - 1].ToString();
            // Only two letters are supported; past 702 (ZZ), i1 goes beyond 26 and the index
            // throws.
            int i1 = (index - 1) / alphabet.Length;
            int i2 = (index - 1) % alphabet.Length + 1;
            Char c1 = alphabet[i1 - 1];
            Char c2 = alphabet[i2 - 1];
            return $"{c1}{c2}";
        }

        /// <summary>
        /// From one number input to Hebrew Numeral = (1 => "א", 12 => "יב")
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private static string IndexToHeLetters(int index)
        {
            string alphabet = "אבגדהוזחטי";               // order for units 1=>א, 2=>ב ... 10=>י
            string alphabet10 = "יכלמנסעפצ";               // order for Int Primal Representation 10=>י, 20=>כ, 30=>ל, 40=>מ and so forth

            // Table 1-10
            if (index > 0 && index < 11) return alphabet[index - 1].ToString();

            // Tables 11-99
            if (index >= 10 && index < 100)
            {
                // 15 and 16 are written as 9+6 and 9+7 by convention, not as 10+5 and 10+6.
                if (index == 15) return "טו";
                if (index == 16) return "טז";
                // Dividing by the 10-letter units table gives tens and units, for example 23 gives
                // כ then ג, so "כג".
                int i1 = index / alphabet.Length;
                int i2 = index % alphabet.Length;
                string sufix = string.Empty;
                string prefix = alphabet10[i1 - 1].ToString();
                if (i2 != 0) sufix = alphabet[i2 - 1].ToString();
                return prefix + sufix;
            }
            // Zero, negatives and values of 100 or more yield an empty string.
            return string.Empty;
        }
    }
}
