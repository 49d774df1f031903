using System.Collections.Generic;
using System;
using System.Xml.Serialization;

namespace NetHozlapCommon.Data.SysTableSchema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false, ElementName = "Message")]
    public class rt_CaseDocType : BaseSysTable
    {
        [XmlElement("Table")]
        public List<MessageTable> Rows { get; set; }

        public rt_CaseDocType()
        {
            Rows = new List<MessageTable>();
        }

        public class MessageTable
        {
            public int casetypeid { get; set; }
            public int documenttypeid { get; set; }
            public int IsMandatory { get; set; }
        }

        public override void Persist(RdTables tableName)
        {
            using (var data = new DataAccess())
            {
                int i = 0;
                LocalRepository.CreateTable(tableName.ToString(), "casetypeid INT , documenttypeid INT,IsMandatory INT", true);

                foreach (var item in Rows)
                {
                    i = i + 1;

                    string sqlstr = new InsertCommand(tableName.ToString())
                    {
                        Items = 
                        {                            
                            new InsertItem { Field = "casetypeid", Value = item.casetypeid.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric},
                            new InsertItem { Field = "documenttypeid", Value = item.documenttypeid.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric},
                            new InsertItem { Field = "IsMandatory", Value = item.IsMandatory.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric},
                        }
                    }.ToString();
                    #region CONSOLE_WRITE_LINE
                    System.Console.Write("\r{0}/{1}\t{2}", i.ToString(), Rows.Count.ToString(), tableName.ToString());
                    #endregion
                    data.BulkExecute(sqlstr);
                }
                data.BulkCommit();
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false, ElementName = "Message")]
    public class rt_CaseType : BaseSysTable
    {
        [XmlElement("Table")]
        public List<MessageTable> Rows { get; set; }

        public rt_CaseType()
        {
            Rows = new List<MessageTable>();
        }

        public class MessageTable
        {
            public int CaseTypeID { get; set; }
            public string CaseTypeName { get; set; }
            public int IsLoanPermitted { get; set; }
        }

        public override void Persist(RdTables tableName)
        {
            using (var data = new DataAccess())
            {
                int i = 0;
                LocalRepository.CreateTable(tableName.ToString(), "CaseTypeID INT NOT NULL PRIMARY KEY, CaseTypeName varchar(100),IsLoanPermitted INT", true);

                foreach (var item in Rows)
                {
                    i = i + 1;

                    string sqlstr = new InsertCommand(tableName.ToString())
                    {
                        Items = 
                        {                            
                            new InsertItem { Field = "CaseTypeID", Value = item.CaseTypeID.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric},
                            new InsertItem { Field = "CaseTypeName", Value = item.CaseTypeName ?? string.Empty, DataType = BaseCommandItem.enmDataTypes.dtText},
                            new InsertItem { Field = "IsLoanPermitted", Value = item.IsLoanPermitted.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric},
                        }
                    }.ToString();
                    #region CONSOLE_WRITE_LINE
                    System.Console.Write("\r{0}/{1}\t{2}", i.ToString(), Rows.Count.ToString(), tableName.ToString());
                    #endregion
                    data.BulkExecute(sqlstr);
                }
                data.BulkCommit();
            }
        }
    }
}
