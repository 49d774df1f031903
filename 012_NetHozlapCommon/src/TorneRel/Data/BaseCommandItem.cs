using System;
using System.Globalization;
using System.Data.Common;


namespace TorneRel.Data
{
    public class BaseCommandItem
    {
        public enum enmDataTypes
        {
            dtText = 0,
            dtNumeric,
            dtDate,
            dtDateTime,
        }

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
            switch (DataType)
            {
                case enmDataTypes.dtNumeric:
                    return Field;
                case enmDataTypes.dtText:
                    return Field;
                case enmDataTypes.dtDate:
                    DateTime tmpDate;
                    if (DateTime.TryParseExact(Value, "yyyyMMdd 00:00:00.00", CultureInfo.InvariantCulture, DateTimeStyles.None, out tmpDate))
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
                    if (decimal.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out tmpNumber))
                    {
                        return Value;
                    }
                    return "NULL";
                case enmDataTypes.dtText:
                    return "'" + Value.Replace("'", "''") + "'";
                case enmDataTypes.dtDate:
                    DateTime tmpDate;
                    if (DateTime.TryParseExact(Value, "yyyyMMdd 00:00:00.00", CultureInfo.InvariantCulture, DateTimeStyles.None, out tmpDate)
                        && tmpDate == DateTime.Parse("0001/01/01"))
                    {
                        return "NULL";
                    }
                    return "'" + tmpDate.ToString("yyyyMMdd") + "'";
                case enmDataTypes.dtDateTime:
                    if (DateTime.TryParse(Value, out tmpDate))
                    {
                        return "'" + tmpDate.ToString("yyyyMMdd HH:mm:ss") + "'";
                    }
                    break;
                default:
                    break;
            }
            return "";
        }
    }
}
