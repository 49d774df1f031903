using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using NetHozlapCommon.Data;

namespace NetHozlapCommon.Data.SysTableSchema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false, ElementName = "Message")]
    public class rt_CaseCloseReason : BaseSysTable
    {
        [System.Xml.Serialization.XmlElementAttribute("Table")]
        public List<MessageTable> Rows { get; set; }

        public rt_CaseCloseReason()
        {
            Rows = new List<MessageTable>();
        }

        public override void Persist(RdTables tableName)
        {
            using (DataAccess da = new DataAccess())
            {
                int cnt = 0;

                /*** CREATE TABLE ***/
                LocalRepository.CreateTable(tableName.ToString(), "CaseCloseReasonID INT NOT NULL PRIMARY KEY, CaseCloseReasonDesc nvarchar(1000), IsActive INT", true);

                /*** FILL IN TABLE ***/
                foreach (MessageTable row in this.Rows)
                {
                    cnt++;
                    string cmd = new InsertCommand(tableName.ToString())
                    {
                        Items =
                        {
                            new InsertItem() { Field = "CaseCloseReasonID", Value = row.CaseCloseReasonID.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric },
                            new InsertItem() { Field = "CaseCloseReasonDesc", Value = row.CaseCloseReasonDesc ?? string.Empty, DataType = BaseCommandItem.enmDataTypes.dtText },
                            new InsertItem() { Field = "IsActive", Value = row.IsActive ? "1" : "0", DataType = BaseCommandItem.enmDataTypes.dtNumeric },
                        },
                    }.ToString();

                    Console.Write("\r{0}/{1}\t{2}", cnt.ToString(), this.Rows.Count.ToString(), tableName.ToString());
                    da.BulkExecute(cmd);
                }

                da.BulkCommit();
            }
        }

        public class MessageTable
        {
            public int CaseCloseReasonID { get; set; }

            public string CaseCloseReasonDesc { get; set; }

            public bool IsActive { get; set; }
        }
    }
}
