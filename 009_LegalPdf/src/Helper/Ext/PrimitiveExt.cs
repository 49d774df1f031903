/*
 * Extension methods that turn strings and boxed values into typed values, joined text, JSON and
 * SQL-ready literals. They also provide a string reversal that keeps Latin and digit runs
 * readable, and a character-position search. The typed conversions all go through the nested
 * private Helper class, whose nz methods return a default (false, 0, empty string or
 * DateTime.MinValue) instead of throwing when input is null or unparsable. The JSON helpers wrap
 * Newtonsoft.Json: the GetAs-named ones short-circuit null or empty input, while JsonSerialize and
 * JsonDeserialize pass input straight through. No state is kept between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace LegalPdf.Helper.Ext
{
    public static class PrimitiveExt
    {
        /// <summary>
        /// Counts runs of text separated by spaces, periods or question marks, with empty pieces
        /// dropped; "Hi.  there?" gives 2 and "" gives 0.
        /// </summary>
        public static int WordCount(this string str)
        {
            return str.Split(new char[] { ' ', '.', '?' },
                             StringSplitOptions.RemoveEmptyEntries).Length;
        }

        public static int CharsCount(this string str)
        {
            return str.Length;
        }
   
        /// <summary>
        /// Via nzBool: "true" or "false" in any case and with padding, otherwise a text whose
        /// integer parse is 1 or -1 counts as true, and anything else is false.
        /// </summary>
        public static bool GetAsBool(this string value)
        {
            return Helper.nzBool(value);
        }

        /// <summary>
        /// Unparsable text, decimals such as "1.5" and values outside the int range all come back
        /// as 0.
        /// </summary>
        public static int GetAsInt(this string value)
        {           
            return Helper.nzInt(value);
        }

        public static double GetAsDouble(this string value)
        {
            return Helper.nzDbl(value);
        }

        /// <summary>
        /// Unparsable text yields DateTime.MinValue rather than an exception.
        /// </summary>
        public static DateTime GetAsDatetime(this string value)
        {
            return Helper.nzDateTime(value);
        }

        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);            
        }

    
        /// <summary>
        /// The object overloads call ToString on the value first, so a boxed true becomes "True"
        /// and parses as true, and a boxed 1 also gives true.
        /// </summary>
        public static bool GetAsBool(this object value)
        {
            return Helper.nzBool(value);
        }

        public static int GetAsInt(this object value)
        {            
            return Helper.nzInt(value);
        }

        public static double GetAsDouble(this object value)
        {
            return Helper.nzDbl(value);
        }

        public static float GetAsFloat(this object value)
        {
            return Helper.nzFloat(value);
        }
  
        public static DateTime GetAsDatetime(this object value)
        {
            return Helper.nzDateTime(value);
        }

        public static string GetAsString(this object value)
        {
            return Helper.nzStr(value);
        }

        /// <summary>
        /// string.Join calls ToString on each element; an empty collection gives "".
        /// </summary>
        public static string JoinAsString<T>(this ICollection<T> value, string seperator)
        {            
            return string.Join(seperator, value);
        }

        public static string JoinAsString(this string[] value, string seperator)
        {
            return string.Join(seperator, value);
            
        }
        
        public static string JoinAsString(this List<string> value, string seperator)
        {
            return string.Join(seperator, value);
        }

     

        public static string JoinAsString(this List<int> value, string seperator)
        {
            return string.Join(seperator, value);
        }

        public static string JoinAsString(this int[] value, string seperator)
        {
            return string.Join(seperator, value);
        }

        /// <summary>
        /// Null gives an empty string instead of the JSON text "null" that SerializeObject would
        /// produce.
        /// </summary>
        public static string GetAsJsonSerialize(this Object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            return JsonConvert.SerializeObject(value);
        }
        /// <summary>
        /// Null or empty input returns default(T), which is null for reference types and 0 for
        /// numbers, without calling the parser.
        /// </summary>
        public static T GetAsJsonDeserialized<T>(this string value)
        {
            if (value.IsNullOrEmpty())
            {
                return default(T);
            }
            return JsonConvert.DeserializeObject<T>(value);
        }

        public static object GetAsJsonDeserialized(this string value, Type t)
        {
            if (value.IsNullOrEmpty())
            {
                return null;
            }
            return JsonConvert.DeserializeObject(value, t);
        }
        
        /// <summary>
        /// Unlike the GetAsJsonDeserialized overloads, this passes the input straight to the parser
        /// with no empty check, and it expects a flat JSON object.
        /// </summary>
        public static Dictionary<string, string> GetAsJsonDeserializedDictionary(this string value) {
            return JsonConvert.DeserializeObject<Dictionary<string, string>>(value);
        }

        /// <summary>
        /// The value is boxed into dbFieldDatetime, which reparses it through ToString and TryParse
        /// before formatting it as "yyyy-MM-dd HH:mm:ss".
        /// </summary>
        public static string GetDateTimeText(this DateTime value)
        {
            return Helper.dbFieldDatetime(value);
        }

        public static string GetDateText(this DateTime value)
        {
            return Helper.dbFieldDate(value);
        }


        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal: it's becomes
        /// it''s.
        /// </summary>
        public static string GetAsSqlFieldText(this string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// The bool reaches nzBool as "True" or "False", so true yields "1" and false yields "0".
        /// </summary>
        public static string GetAsSqlFieldBitText(this bool value)
        {
            return Helper.nzBool(value) == true ? "1" : "0";
        }

        /// <summary>
        /// Compact form with no dashes, as in "yyyyMMdd HH:mm:ss", unlike the dashed form of
        /// GetDateTimeText.
        /// </summary>
        public static string GetAsSqlFieldDateTimeText(this DateTime value)
        {
            return Helper.nzDateTime(value).ToString("yyyyMMdd HH:mm:ss");
        }


        /// <summary>
        /// Unguarded counterparts of GetAsJsonSerialize and GetAsJsonDeserialized: null and empty
        /// input go straight to Newtonsoft.
        /// </summary>
        public static string JsonSerialize(this Object value)
        {
            return JsonConvert.SerializeObject(value);
        }
        public static T JsonDeserialize<T>(this string value)
        {
            return JsonConvert.DeserializeObject<T>(value);
        }


        #region HasTags
        /// <summary>
        /// True when the text contains any one of the markers #, @, $ or [.
        /// </summary>
        public static bool HasTags(this string value)
        {
            return (value.IndexOf("#") >= 0 || value.IndexOf("@") >= 0 || value.IndexOf("$") >= 0 || value.IndexOf("[") >= 0);
        }

        public static bool HasTags(this string value, string tag)
        {
            return value.IndexOf(tag) >= 0;
        }
        #endregion

        #region Reversed and keep latin characters in order
        
        /// <summary>
        /// Reverses UTF-16 code units one at a time.
        /// </summary>
        public static string GetAsReversed(this string value) {
            char[] chars = value.ToCharArray();
            Array.Reverse(chars);
            return new String(chars);
        }
        /// <summary>
        /// Reverses the whole string, then reverses each run of ASCII letters and digits back so
        /// those runs read in their first order. Example: "abc 12" becomes "21 cba", then the run
        /// "21" becomes "12" and "cba" becomes "abc", giving "12 abc".
        /// </summary>
        public static string GetAsReversedAndKeepLatinNumericInOrder(this string value)
        {

            string text = value;
            char[] chars = value.ToCharArray();
            Array.Reverse(chars);
            text = new String(chars);
            // Shared with FindNextLatinNumericToken, which moves it past each run it finds so the
            // next search starts after that run.
            int currentIndex = 0;

            // Swaps every "(" and ")" through temporary markers in two passes. Two direct Replace
            // calls would leave all brackets the same way round.
            void FixSpecialChars() {
                //find parenthesis and switch locations:


                List<KeyValuePair<string, string>> operands = new List<KeyValuePair<string, string>>();
                operands.Add(new KeyValuePair<string, string>("(", ")"));
                operands.Add(new KeyValuePair<string, string>(")", "("));

                foreach (var kvpoprand in operands)
                {
                    text = text.Replace(kvpoprand.Key, "<$$$" + kvpoprand.Key + "$$$>");
                }

                foreach (var kvpoprand in operands)
                {
                    text = text.Replace("<$$$" + kvpoprand.Key + "$$$>", kvpoprand.Value);
                }
            }

            // Returns (start, length) for the first run at or after fromIndex. When none is found,
            // the start is -1, which ends the caller's loop.
            Tuple<int, int> FindNextLatinNumericToken(int fromIndex) {
                int fromCurrentIndex = fromIndex;
                int startFoundIndex = -1;
                int endFoundIndex = -1;

                for (int i = fromCurrentIndex; i < text.Length; i++)
                {
                    if (text[i].GetIsCharLatinOrNumeric())
                    {
                        startFoundIndex = i;
                        while (i < text.Length && text[i].GetIsCharLatinOrNumeric()){//find Eng string
                            ++i;
                        }
                        endFoundIndex = i - 1;
                        break;
                    }

                }

                // A run ending at index e stops at a non-Latin character, so starting the next
                // search at e+1 never splits a run.
                currentIndex = endFoundIndex + 1; //currentIndex + 1, after the latin string.
                return new Tuple<int , int>(startFoundIndex, endFoundIndex - startFoundIndex + 1);
            }


            Tuple<int, int> next_latin;
            do {
                next_latin = FindNextLatinNumericToken(currentIndex);

                if (next_latin.Item1.Equals(-1)) {
                    break;
                }

                // The reversed run has the same length, so putting it back in place keeps the
                // indexes of later characters valid.
                string wrong_reversed_latin_str = text.Substring(next_latin.Item1, next_latin.Item2);
                
                wrong_reversed_latin_str = wrong_reversed_latin_str.GetAsReversed();

                text = text.Remove(next_latin.Item1, next_latin.Item2)
                            .Insert(next_latin.Item1, wrong_reversed_latin_str);


            } while (next_latin.Item1 > -1);

            // Brackets are swapped when ")" comes before "(" after reversal, or when either
            // bracket is missing. Example: "(a)" reverses to ")a(", here '(' at index 2 is after
            // ')' at 0, so it is swapped back to "(a)".
            if (
                    (
                        text.IndexOf('(') > -1 && text.IndexOf(')') > -1 && text.IndexOf('(') > text.IndexOf(')')  
                    )||
                    
                        (text.IndexOf('(') <= -1 || text.IndexOf(')') <= -1) 
            
                )
            {
                FixSpecialChars();
            }
            

            return text;

        }


        /// <summary>
        /// Only ASCII A–Z, a–z and 0–9 count; accented or other-script letters do not.
        /// </summary>
        public static bool GetIsCharLatinOrNumeric(this char value ) {
            
            return "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789".Any(c => c.Equals(value));
        }
        #endregion

        #region " IndexOf "

        /// <summary>
        /// Collects every index of matchChar. By default both sides are upper-cased so case is
        /// ignored, and maxMatches -1 means no limit. Example: "Abca" with 'a' gives [0,3]; with
        /// maxMatches 1 the second hit makes the count 2 &gt; 1 and stops, giving [0]; maxMatches 0
        /// gives an empty array.
        /// </summary>
        public static int[] FindAllOccurrences(this string source, char matchChar, int maxMatches = -1, bool caseSensitivity = false)
        {
            ArrayList startPositions = new ArrayList();
            int startPos = -1;
            int cntMatches = 0;            
            int offset = 0;
            string s_source = source;
            if (!caseSensitivity)
            {
                matchChar = char.ToUpper(matchChar);
                s_source = source.ToUpper();
            }
            
            do
            {
                startPos = s_source.IndexOf(matchChar, offset);
                if (startPos > -1)
                {
                    // Searching from one past the last hit finds overlapping positions too.
                    offset = startPos + 1;
                    ++cntMatches;
                    if (maxMatches > -1 && cntMatches > maxMatches) {
                        break;
                    }
                    startPositions.Add(startPos);
                }

            } while (startPos > -1);

            // The ArrayList holds boxed ints, which ToArray(typeof(int)) copies into an int[].
            return (int[])startPositions.ToArray(typeof(int));
        }

        #endregion



        /// <summary>
        /// Conversions that map null or unparsable input to the type's default, and date and string
        /// formatters built on them.
        /// </summary>
        private class Helper
        {
            public static bool nzBool(Object obj)
            {
                if (obj == null)
                {
                    return false;
                }

                // Trimming and lower-casing let " TRUE " match.
                string sval = obj.ToString().Trim().ToLower();
                if (sval == "true")
                {
                    return true;
                }
                if (sval == "false")
                {
                    return false;
                }
                // Numeric fallback: "1" and "-1" are true; "0", "2" and other text are false.
                if (Math.Abs(nzInt(obj)) == 1)
                {
                    return true;
                }
                return false;
            }

            public static int nzInt(Object obj)
            {
                if (obj == null)
                {
                    return 0;
                }
                int nVal = 0;
                if (!int.TryParse(obj.ToString().Trim(), out nVal))
                {
                    return 0;
                }
                return nVal;
            }

            public static double nzDbl(object obj)
            {
                if (obj == null)
                {
                    return 0;
                }
                double nVal = 0;
                // double.TryParse uses the current culture, so the decimal separator it accepts
                // depends on the machine's settings.
                if (!double.TryParse(obj.ToString().Trim(), out nVal))
                {
                    return 0;
                }
                return nVal;
            }

            public static float nzFloat(object obj)
            {
                if (obj == null)
                {
                    return 0;
                }
                float nVal = 0;
                if (!float.TryParse(obj.ToString().Trim(), out nVal))
                {
                    return 0;
                }
                return nVal;
            }

            public static string nzStr(object obj)
            {
                if (obj == null)
                {
                    return string.Empty;
                }
                return obj.ToString() ?? "";
            }

            /// <summary>
            /// Cuts the text to at most trancuateOnLenght characters: "abcdef" with 3 gives "abc".
            /// </summary>
            public static string nzStr(object obj, int trancuateOnLenght)
            {
                if (obj == null)
                {
                    return string.Empty;
                }
                string objPostTruncated = obj.ToString() ?? "";
                if (objPostTruncated.Length > trancuateOnLenght)
                {
                    objPostTruncated = objPostTruncated.Substring(0, trancuateOnLenght);
                }

                return objPostTruncated;

            }

            public static string dbFieldStr(object obj)
            {
                return nzStr(obj).Replace("'", "''");
            }

            /// <summary>
            /// A DateTime argument goes through ToString and TryParse in the current culture before
            /// it is formatted.
            /// </summary>
            public static string dbFieldDatetime(object obj)
            {
                return nzDateTime(obj).ToString("yyyy-MM-dd HH:mm:ss");
            }

            public static string dbFieldDate(object obj)
            {
                return nzDateTime(obj).ToString("yyyy-MM-dd");
            }

            /// <summary>
            /// Null or unparsable input gives new DateTime(), which is DateTime.MinValue.
            /// </summary>
            public static DateTime nzDateTime(object obj)
            {
                if (obj == null)
                {
                    return new DateTime();
                }

                DateTime Val = new DateTime();

                if (!DateTime.TryParse(obj.ToString(), out Val))
                {
                    return new DateTime();
                }
                return Val;
            }


            /// <summary>
            /// Dashed date with milliseconds, whereas the ToMsSql forms use the compact yyyyMMdd
            /// pattern.
            /// </summary>
            public static string ToSqliteDateTime(DateTime value)
            {
                return value.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }

            public static string ToSqliteDate(DateTime value)
            {
                return value.ToString("yyyy-MM-dd");
            }

            /// <summary>
            /// Null, empty or unparsable text gives DateTime.MinValue, as in nzDateTime.
            /// </summary>
            public static DateTime FromSqliteDateTime(string value)
            {
                if (string.IsNullOrEmpty(value))
                {
                    return new DateTime();
                }

                DateTime Val = new DateTime();

                if (!DateTime.TryParse(value, out Val))
                {
                    return new DateTime();
                }
                return Val;

            }


            public static string ToMsSqlDateTime(DateTime value)
            {
                return value.ToString("yyyyMMdd HH:mm:ss.fff");
            }

            public static string ToMsSqlDate(DateTime value)
            {
                return value.ToString("yyyyMMdd");
            }

            public static DateTime FromMsSqlDateTime(string value)
            {
                if (string.IsNullOrEmpty(value))
                {
                    return new DateTime();
                }

                DateTime Val = new DateTime();

                if (!DateTime.TryParse(value, out Val))
                {
                    return new DateTime();
                }
                return Val;

            }
        }

    }
}
