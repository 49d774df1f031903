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
    public class rt_SubMotionTypePermittedByMotionType : BaseSysTable
    {
        [System.Xml.Serialization.XmlElement("Table")]
        public System.Collections.Generic.List<MessageTable> Rows { get; set; }

        public rt_SubMotionTypePermittedByMotionType()
        {
            Rows = new List<MessageTable>();
        }

        public override void Persist(RdTables tableName)
        {
            using (var DB = new DataAccess())
            {
                int i = 0;
                LocalRepository.CreateTable(tableName.ToString(), "RowKey varchar(10) NOT NULL, VALUE varchar(1000)", true);
                foreach (MessageTable line in Rows)
                {
                    i++;
                    string DynamicCommand = new InsertCommand(tableName.ToString())
                    {
                        Items = {
                            new InsertItem{ Field = "RowKey", Value = line.RowKey ?? string.Empty, DataType = BaseCommandItem.enmDataTypes.dtText}, 
                            new InsertItem{ Field = "Value", Value = (line.Value == null ? "" : line.Value ?? string.Empty), DataType = BaseCommandItem.enmDataTypes.dtText}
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

            public String RowKey { get; set; }

            public String Value { get; set; }
        }


    }
}
