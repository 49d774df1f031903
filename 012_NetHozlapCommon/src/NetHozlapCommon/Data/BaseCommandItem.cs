/*
 * Holds one column name, its raw string value and a type tag, and turns the name and the value
 * into pieces of literal SQL text. Both methods read only these three fields. For date-time items,
 * both methods return an empty string when the value doesn't parse.
 */
using System;
using System.Globalization;
using System.Data.Common;


namespace NetHozlapCommon.Data
{
    public class BaseCommandItem
    {
        public enum enmDataTypes
        {
            dtText = 0,
            dtNumeric,
            dtDate,
            dtDateTime,
            // The names the 014 event writers use for the same types.
            dbString = dtText, Text = dtText, dbNumeric = dtNumeric, Numeric = dtNumeric,
            /// <summary>
            /// Date maps to dtDateTime, not dtDate, so only dtDate and dbDate select the
            /// midnight-format date handling.
            /// </summary>
            dbDate = dtDate, Date = dtDateTime, dbDateTime = dtDateTime,
        }

        // A date item is Helper.ToMsSqlDateTime of a midnight value (".fff" in the NetHozlapCommon.Shared helper).
        static readonly string[] DateFormats = { "yyyyMMdd 00:00:00.00", "yyyyMMdd 00:00:00.000" };

        public string Field;
        public string Value;
        public enmDataTypes DataType;

        public BaseCommandItem()
        { }
        public BaseCommandItem(string mField, string mValue, enmDataTypes mDatatype)
        {
            Field = mField;
            Value = mValue;
            DataType = mDatatype;
        }

        public string GetFieldPartForSQL()
        {
            // Numeric and text items always yield the column name. Date items yield it only when
            // Value matches one of DateFormats exactly, and date-time items only when Value parses
            // under the current culture. Anything else falls through to the empty string.
            switch (DataType)
            {
                case enmDataTypes.dtNumeric:
                    return Field;
                case enmDataTypes.dtText:
                    return Field;
                case enmDataTypes.dtDate:
                    DateTime tmpDate;
                    if (DateTime.TryParseExact(Value, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out tmpDate))
                    {
                        return Field;
                    }
                    break;
                case enmDataTypes.dtDateTime:
                    if (DateTime.TryParse(Value, out tmpDate))
                    {
                        return Field;
                    }
                    break;
                default:
                    break;
            }
            return "";
        }

        public string GetValuePartForSQL()
        {
            switch (DataType)
            {
                case enmDataTypes.dtNumeric:
                    decimal tmpNumber;
                    // Invariant culture with NumberStyles.Float accepts a decimal point and an
                    // exponent. For example, "1.5e3" passes and is returned unchanged, not
                    // reformatted, while unparseable text becomes NULL.
                    if (decimal.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out tmpNumber))
                    {
                        return Value;
                    }
                    return "NULL";
                case enmDataTypes.dtText:
                    // Single quotes are doubled inside the literal, so it's becomes 'it''s'.
                    return "'" + Value.Replace("'", "''") + "'";
                case enmDataTypes.dtDate:
                    DateTime tmpDate;
                    // A parsed value equal to the minimum DateTime is written as NULL. Other
                    // parsed values keep only the date, as a quoted yyyyMMdd string.
                    if (DateTime.TryParseExact(Value, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out tmpDate)
                        && tmpDate == DateTime.Parse("0001/01/01"))
                    {
                        return "NULL";
                    }
                    return "'" + tmpDate.ToString("yyyyMMdd") + "'";
                case enmDataTypes.dtDateTime:
                    // Parsing here uses the current culture. The output pattern has no fraction
                    // part, so milliseconds are dropped.
                    if (DateTime.TryParse(Value, out tmpDate))
                    {
                        return "'" + tmpDate.ToString("yyyyMMdd HH:mm:ss") + "'";
                    }
                    break;
                default:
                    break;
            }
            // Reached by unparseable date-time items and by type values outside the enum.
            return "";
        }
    }
}
