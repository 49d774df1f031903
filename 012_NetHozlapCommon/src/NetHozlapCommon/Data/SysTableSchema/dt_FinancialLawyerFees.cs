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
    public class dt_FinancialLawyerFees : BaseSysTable
    {
        [System.Xml.Serialization.XmlElementAttribute("Table")]
        public List<MessageTable> Rows { get; set; }

        public dt_FinancialLawyerFees()
        {
            Rows = new List<MessageTable>();
        }

        public override void Persist(RdTables tableName)
        {
            using (DataAccess da = new DataAccess())
            {
                int cnt = 0;

                /*** CREATE TABLE ***/
                LocalRepository.CreateTable(tableName.ToString(), "LawyerFeeID INT, CasePathTypeID INT, LawyerFeeTypeID INT,CaseTypeID INT,MinDebtSum INT,MaxDebtSum INT,\r\n" +
                                                                        "                                                                        PercentOfFirst FLOAT,SumOfFirst FLOAT,BalancePercentage FLOAT,MinSum FLOAT,Addition INT,\r\n" +
                                                                        "                                                                        ValidityStartDate DATETIME,ValidityEndDate DATETIME", true);

                /*** FILL IN TABLE ***/
                foreach (MessageTable row in this.Rows)
                {
                    cnt++;
                    string cmd = new InsertCommand(tableName.ToString())
                    {
                        Items =
                        {
                            new InsertItem() { Field = "LawyerFeeID", Value = row.LawyerFeeID.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric }, 
                            new InsertItem() { Field = "CasePathTypeID", Value = row.CasePathTypeID.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric }, 
                            new InsertItem() { Field = "LawyerFeeTypeID", Value = row.LawyerFeeTypeID.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric }, 
                            new InsertItem() { Field = "CaseTypeID", Value = row.CaseTypeID.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric }, 
                            new InsertItem() { Field = "MinDebtSum", Value = row.MinDebtSum.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric }, 
                            new InsertItem() { Field = "MaxDebtSum", Value = row.MaxDebtSum.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric }, 
                            new InsertItem() { Field = "PercentOfFirst", Value = row.PercentOfFirst.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric }, 
                            new InsertItem() { Field = "SumOfFirst", Value = row.SumOfFirst.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric }, 
                            new InsertItem() { Field = "BalancePercentage", Value = row.BalancePercentage.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric }, 
                            new InsertItem() { Field = "MinSum", Value = row.MinSum.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric }, 
                            new InsertItem() { Field = "Addition", Value = row.Addition.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric }, 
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
            public int LawyerFeeID { get; set; }

            public int CasePathTypeID { get; set; }

            public int LawyerFeeTypeID { get; set; }

            public int CaseTypeID { get; set; }

            public int MinDebtSum { get; set; }

            public int MaxDebtSum { get; set; }

            public float PercentOfFirst { get; set; }

            public float SumOfFirst { get; set; }

            public float BalancePercentage { get; set; }

            public float MinSum { get; set; }

            public int Addition { get; set; }

            public System.DateTime ValidityStartDate { get; set; }

            public System.DateTime ValidityEndDate { get; set; }
        }
    }
}
