using NetHozlapCommon.Shared;
using System.Xml.Serialization;
using System.Collections.Generic;
using System;
namespace NetHozlapCommon.Data.SysTableSchema
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false, ElementName = "Message")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    public class rt_SysTable : BaseSysTable
    {
        [System.Xml.Serialization.XmlElement("dt_Data", Namespace = "http://tempuri.org/SystemTableDS.xsd")]
        public System.Collections.Generic.List<MessageTable> Rows { get; set; }

        public rt_SysTable()
        {
            Rows = new List<MessageTable>();
        }

        public override void Persist(RdTables tableName)
        {
            using (var DB = new DataAccess())
            {
                int i = 0;
                // בטבלאות הללו מרשה לבצע דריסה של שורות קיימת ולכן הרמנו את האילוץ שאינו מרשה
                if (tableName.ToString() == "rt_CaseDocType" 
                    || tableName.ToString() == "rt_FinancialDebtFundToCaseType" 
                    || tableName.ToString() == "rt_CaseCloseReasonByCaseType"
                    )
                {
                    LocalRepository.CreateTable(tableName.ToString(), "RowKey INT NOT NULL, VALUE varchar(1000)", true);
                }
                else
                {
                    LocalRepository.CreateTable(tableName.ToString(), "RowKey INT NOT NULL PRIMARY KEY, VALUE varchar(1000)", true);
                }
                foreach (MessageTable line in Rows)
                {
                    i++;
                    string DynamicCommand = new InsertCommand(tableName.ToString())
                    {
                        Items = {
                            new InsertItem{ Field = "RowKey", Value = line.RowKey.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric}, 
                            new InsertItem{ Field = "Value", Value = (line.Value == null ? "" : line.Value.ToString()), DataType = BaseCommandItem.enmDataTypes.dtText}
                          }
                    }.ToString();
                    Console.Write("\r{0}/{1}\t{2}", i.ToString(), Rows.Count.ToString(), tableName.ToString());
                    DB.BulkExecute(DynamicCommand);
                }
                if (Rows.Count > 0)
                {
                    DB.BulkCommit();
                }
                else
                {
                    Console.Write("\rEmpty table\t{0}",  tableName.ToString());
                }
            }
        }

        public class MessageTable
        {
            public Int32 RowKey { get; set; }
            public String Value { get; set; }
        }
    }
}
