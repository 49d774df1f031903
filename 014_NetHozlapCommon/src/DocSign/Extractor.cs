/*
 * Static GetText creates a disposable Extractor, returns whatever ExtractFromFile gives for the
 * file name, and disposes the instance when the using block ends. ReverseText changes a string
 * only for ".pdf" input. It reverses the whole string and turns parentheses around, then passes
 * ReverseToken to regex replacements so that digit runs and Latin letter runs read forward again.
 */
using System;
using System.Text.RegularExpressions;


namespace NetHozlapCommon.DocSign
{
    public class Extractor : IDisposable
    {
        public static string GetText(string fileName)
        {
            string text = string.Empty;
            using (Extractor extractor = new Extractor())
            {
                text = extractor.ExtractFromFile(fileName);
            }

            return text;
        }
        public string ExtractFromFile(string fileName)
        {
            return "";
        }
        /// <summary>
        /// The check is an exact, case-sensitive compare, so ".PDF" leaves Str as it was. Example:
        /// "ab 12" first becomes "21 ba". The number pass turns that into "12 ba", and the letter
        /// pass gives "12 ab".
        /// </summary>
        void ReverseText(string FileExt, ref string Str)
        {
            if (FileExt != ".pdf") return;
            char[] merhaba = Str.ToCharArray();
            int i, j;
            // The three XORs swap the two chars without a temporary. The i < j condition keeps the
            // two indexes apart, because XOR-swapping a slot with itself would set it to zero.
            for (j = Str.Length - 1, i = 0; i < j; i++, j--)
            {
                merhaba[i] = (char)(merhaba[i] ^ merhaba[j]);
                merhaba[j] = (char)(merhaba[j] ^ merhaba[i]);
                merhaba[i] = (char)(merhaba[i] ^ merhaba[j]);

                if (merhaba[i] == '(') merhaba[i] = ')';
                else if (merhaba[i] == ')') merhaba[i] = '(';
            }

            string Holder = new string(merhaba);

            // Words of the form 123, 123.22, or 122,232.22 are numbers, 
            // which should not be reversed.  
            Regex regex = new Regex(@"[0-9]+(,[0-9]+)*(.[0-9]+)*");
            Str = regex.Replace(Holder, new MatchEvaluator(ReverseToken));

            regex = new Regex(@"[a-zA-Z]+");
            Str = regex.Replace(Str, new MatchEvaluator(ReverseToken));
        }


        /// <summary>
        /// Used as the MatchEvaluator in both passes. It reverses the matched text with the same
        /// XOR swap, so a one-char match comes back unchanged.
        /// </summary>
        string ReverseToken(Match m)
        {
            string Holder = m.ToString();
            char[] merhaba = Holder.ToCharArray();
            int i, j;

            for (j = Holder.Length - 1, i = 0; i < j; i++, j--)
            {
                merhaba[i] = (char)(merhaba[i] ^ merhaba[j]);
                merhaba[j] = (char)(merhaba[j] ^ merhaba[i]);
                merhaba[i] = (char)(merhaba[i] ^ merhaba[j]);
            }

            return new string(merhaba);
        }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion IDisposable Members

    }
}
