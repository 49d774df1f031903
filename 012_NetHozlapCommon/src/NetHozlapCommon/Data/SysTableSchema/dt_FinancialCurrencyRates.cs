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
    public class dt_FinancialCurrencyRates : BaseSysTable
    {
        [System.Xml.Serialization.XmlElementAttribute("Table")]
        public List<MessageTable> Rows { get; set; }

        public dt_FinancialCurrencyRates()
        {
            Rows = new List<MessageTable>();
        }

        public override void Persist(RdTables tableName)
        {
            using (DataAccess da = new DataAccess())
            {
                int cnt = 0;

                /*** CREATE TABLE ***/
                LocalRepository.CreateTable(tableName.ToString(), "CurrencyRateID INT, CurrencyTypeID INT, CurrencyRate FLOAT, ValidityStartDate DATETIME,ValidityEndDate DATETIME", true);

                /*** FILL IN TABLE ***/
                foreach (MessageTable row in this.Rows)
                {
                    cnt++;
                    string cmd = new InsertCommand(tableName.ToString())
                    {
                        Items =
                        {
                            new InsertItem() { Field = "CurrencyRateID", Value = row.CurrencyRateID.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric }, 
                            new InsertItem() { Field = "CurrencyTypeID", Value = row.CurrencyTypeID.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric }, 
                            new InsertItem() { Field = "CurrencyRate", Value = row.CurrencyRate.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric }, 
                            new InsertItem() { Field = "ValidityStartDate", Value = row.ValidityStartDate.ToString(), DataType = BaseCommandItem.enmDataTypes.dtDateTime }, 
                            new InsertItem() { Field = "ValidityEndDate", Value = row.ValidityEndDate.ToString(), DataType = BaseCommandItem.enmDataTypes.dtDateTime } 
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
            public int CurrencyRateID { get; set; }

            public int CurrencyTypeID { get; set; }

            public float CurrencyRate { get; set; }

            public System.DateTime ValidityStartDate { get; set; }

            public System.DateTime ValidityEndDate { get; set; }
        }
    }
}
