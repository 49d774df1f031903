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

        /// <summary>The value as an SQL literal; a dtDate value comes as "yyyyMMdd".</summary>
        public string SqlValue()
        {
            if (Value == null) return "NULL";
            switch (DataType)
            {
                case enmDataTypes.dtNumeric:
                    return Convert.ToDouble(Value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                case enmDataTypes.dtDate:
                    DateTime d = DateTime.ParseExact(Value, "yyyyMMdd", CultureInfo.InvariantCulture);
                    return Settings.IsSQLDB() ? "'" + d.ToString("yyyyMMdd") + "'" : "'" + d.ToString("yyyy-MM-dd") + "'";
                case enmDataTypes.dtMemo:
                    return "'" + Value.Replace("'", "''") + "'";
                default:
                    return "N'" + Value.Replace("'", "''") + "'";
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

        public override string ToString()
        {
            return string.Format("INSERT INTO {0} ({1}) VALUES ({2})", Table,
                string.Join(", ", Items.Select(i => i.Field)), string.Join(", ", Items.Select(i => i.SqlValue())));
        }
    }
}
