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
    public class dt_FinancialFeesList : BaseSysTable
    {
        [System.Xml.Serialization.XmlElementAttribute("Table")]
        public List<MessageTable> Rows { get; set; }

        public dt_FinancialFeesList()
        {
            Rows = new List<MessageTable>();
        }

        public override void Persist(RdTables tableName)
        {
            using (DataAccess da = new DataAccess())
            {
                int cnt = 0;

                /*** CREATE TABLE ***/
                LocalRepository.CreateTable(tableName.ToString(), "FeeItemID INT, FeeTypeID INT, CaseTypeID INT,CasePathTypeID INT,\r\n" +
                                                                        "                                                                        FeeSum FLOAT,FeePercentage FLOAT,MinimumSum FLOAT,MaximumSum FLOAT,\r\n" +
                                                                        "                                                                        ValidityStartDate DATETIME,ValidityEndDate DATETIME", true);

                /*** FILL IN TABLE ***/
                foreach (MessageTable row in this.Rows)
                {
                    cnt++;
                    string cmd = new InsertCommand(tableName.ToString())
                    {
                        Items =
                        {
                            new InsertItem() { Field = "FeeItemID", Value = row.FeeItemID.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric }, 
                            new InsertItem() { Field = "FeeTypeID", Value = row.FeeTypeID.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric }, 
                            new InsertItem() { Field = "CaseTypeID", Value = row.CaseTypeID.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric }, 
                            new InsertItem() { Field = "CasePathTypeID", Value = row.CasePathTypeID.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric }, 
                            new InsertItem() { Field = "FeeSum", Value = row.FeeSum.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric }, 
                            new InsertItem() { Field = "FeePercentage", Value = row.FeePercentage.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric }, 
                            new InsertItem() { Field = "MinimumSum", Value = row.MinimumSum.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric }, 
                            new InsertItem() { Field = "MaximumSum", Value = row.MaximumSum.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric }, 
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
            public int FeeItemID { get; set; }

            public int FeeTypeID { get; set; }

            public int CaseTypeID { get; set; }

            public int CasePathTypeID { get; set; }

            public float FeeSum { get; set; }

            public float FeePercentage { get; set; }

            public float MinimumSum { get; set; }

            public float MaximumSum { get; set; }

            public System.DateTime ValidityStartDate { get; set; }

            public System.DateTime ValidityEndDate { get; set; }
        }
    }
}
