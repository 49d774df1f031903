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
    public class rt_FinancialInterestType : BaseSysTable
    {
        [System.Xml.Serialization.XmlElementAttribute("Table")]
        public List<MessageTable> Rows { get; set; }

        public rt_FinancialInterestType()
        {
            Rows = new List<MessageTable>();
        }

        public override void Persist(RdTables tableName)
        {
            using (DataAccess da = new DataAccess())
            {
                int cnt = 0;

                /*** CREATE TABLE ***/
                LocalRepository.CreateTable(tableName.ToString(), "InterestTypeID INT NOT NULL PRIMARY KEY, InterestTypeDesc varchar(250), IsNotActive INT", true);

                /*** FILL IN TABLE ***/
                foreach (MessageTable row in this.Rows)
                {
                    cnt++;
                    string cmd = new InsertCommand(tableName.ToString())
                    {
                        Items =
                        {
                            new InsertItem() { Field = "InterestTypeID", Value = row.InterestTypeID.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric },
                            new InsertItem() { Field = "InterestTypeDesc", Value = row.InterestTypeDesc ?? string.Empty, DataType = BaseCommandItem.enmDataTypes.dtText },
                            new InsertItem() { Field = "IsNotActive", Value = row.IsNotActive.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric },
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
            public int InterestTypeID { get; set; }

            public string InterestTypeDesc { get; set; }

            public int IsNotActive { get; set; }
        }
    }
}
