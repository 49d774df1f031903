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
    public class rt_TransmissionResult : BaseSysTable
    {
        [System.Xml.Serialization.XmlElement("Table")]
        public System.Collections.Generic.List<MessageTable> Rows { get; set; }

        public rt_TransmissionResult()
        {
            Rows = new List<MessageTable>();
        }

        public override void Persist(RdTables tableName)
        {
            using (var DB = new DataAccess())
            {
                int i = 0;
                LocalRepository.CreateTable(tableName.ToString(),
                    @"TransmissionResultID INT NOT NULL PRIMARY KEY, TransmissionResultName varchar(1000), TransmissionStatusID INT",
                        true);
                foreach (MessageTable line in Rows)
                {
                    i++;
                    string DynamicCommand = new InsertCommand(tableName.ToString())
                    {
                        Items = {
                            new InsertItem{ Field = "TransmissionResultID", Value = line.TransmissionResultID.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric}, 
                            new InsertItem{ Field = "TransmissionResultName", Value = line.TransmissionResultName ?? String.Empty, DataType = BaseCommandItem.enmDataTypes.dtText}, 
                            new InsertItem{ Field = "TransmissionStatusID", Value = line.TransmissionStatusID.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric}
                          }
                    }.ToString();
                    Console.Write("\r{0}/{1}\t{2}", i.ToString(), Rows.Count.ToString(), tableName.ToString());
                    DB.BulkExecute(DynamicCommand);
                }
                DB.BulkCommit();
            }
        }

        public class MessageTable
        {

            public Int32 TransmissionResultID { get; set; }

            public String TransmissionResultName { get; set; }

            public Int32 TransmissionStatusID { get; set; }
        }
    }
}
