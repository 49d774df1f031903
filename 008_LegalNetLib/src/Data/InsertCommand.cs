using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace LegalNetLib.Data
{
    public class BaseCommandItem
    {
        public enum enmDataTypes { dtString, dtMemo, dtNumeric, dtDate }

        public string Field;
        public string Value;
        public enmDataTypes DataType;

        /// <summary>The value as a command parameter; a dtDate value comes as "yyyyMMdd".</summary>
        public object ParameterValue()
        {
            if (Value == null) return null;
            switch (DataType)
            {
                case enmDataTypes.dtNumeric:
                    return Convert.ToDouble(Value, CultureInfo.InvariantCulture);
                case enmDataTypes.dtDate:
                    return DateTime.ParseExact(Value, "yyyyMMdd", CultureInfo.InvariantCulture);
                default:
                    return Value;
            }
        }
    }

    public class InsertItem : BaseCommandItem
    {
        public InsertItem(string field, string value, enmDataTypes dataType)
        {
            Field = field;
            Value = value;
            DataType = dataType;
        }
    }

    public class InsertCommand
    {
        public string Table;
        public List<InsertItem> Items = new List<InsertItem>();

        public InsertCommand(string table)
        {
            Table = table;
        }

        /// <summary>The INSERT statement; its values @p0, @p1, … are given by Values().</summary>
        public override string ToString()
        {
            return string.Format("INSERT INTO {0} ({1}) VALUES ({2})", Table,
                string.Join(", ", Items.Select(i => i.Field)), string.Join(", ", Items.Select((i, n) => "@p" + n)));
        }

        public object[] Values()
        {
            return Items.Select(i => i.ParameterValue()).ToArray();
        }
    }
}
