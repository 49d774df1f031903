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
    public class rt_FinancialAssetType : BaseSysTable
    {
        [System.Xml.Serialization.XmlElementAttribute("Table")]
        public List<MessageTable> Rows { get; set; }

        public rt_FinancialAssetType()
        {
            Rows = new List<MessageTable>();
        }

        public override void Persist(RdTables tableName)
        {
            using (DataAccess da = new DataAccess())
            {
                int cnt = 0;

                /*** CREATE TABLE ***/
                LocalRepository.CreateTable(tableName.ToString(), "FinancialAssetTypeID INT NOT NULL PRIMARY KEY, FinancialAssetTypeDesc varchar(250), ShortSummery varchar(250)", true);

                /*** FILL IN TABLE ***/
                foreach (MessageTable row in this.Rows)
                {
                    cnt++;
                    string cmd = new InsertCommand(tableName.ToString())
                    {
                        Items =
                        {
                            new InsertItem() { Field = "FinancialAssetTypeID", Value = row.FinancialAssetTypeID.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric },
                            new InsertItem() { Field = "FinancialAssetTypeDesc", Value = row.FinancialAssetTypeDesc ?? string.Empty, DataType = BaseCommandItem.enmDataTypes.dtText },
                            new InsertItem() { Field = "ShortSummery", Value =  row.ShortSummery == null ? "" : row.ShortSummery.ToString(), DataType = BaseCommandItem.enmDataTypes.dtText },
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
            public int FinancialAssetTypeID { get; set; }

            public string FinancialAssetTypeDesc { get; set; }

            public string ShortSummery { get; set; }
        }
    }
}
