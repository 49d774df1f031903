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
    public class rt_SeizureHolders : BaseSysTable
    {
        [System.Xml.Serialization.XmlElement("Table")]
        public System.Collections.Generic.List<MessageTable> Rows { get; set; }

        public rt_SeizureHolders()
        {
            Rows = new List<MessageTable>();
        }

        public override void Persist(RdTables tableName)
        {
            using (var DB = new DataAccess())
            {
                int i = 0;
                LocalRepository.CreateTable(tableName.ToString(),
                    @"SeizureHolderID INT NOT NULL PRIMARY KEY, HolderID INT,LayAwayCode INT, HolderDesc varchar(1000),
                                                                        IsActive INT, IsRelevantInThirdPartySeizure INT, CentralHolderID INT,SeizureTypeID INT, 
                                                                        ZipCode varchar(20),CityName nvarchar(100),AddressDescription nvarchar(1000),PhoneNumber varchar(20)", true);
                foreach (MessageTable line in Rows)
                {
                    i++;
                    string DynamicCommand = new InsertCommand(tableName.ToString())
                    {
                        Items = {
                            new InsertItem{ Field = "SeizureHolderID", Value = line.SeizureHolderID.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric},
                            new InsertItem{ Field = "HolderID", Value = line.HolderID.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric},
                            new InsertItem{ Field = "HolderDesc", Value = Helper.nzStr(line.HolderDesc), DataType = BaseCommandItem.enmDataTypes.dtText},
                            new InsertItem{ Field = "LayAwayCode", Value = line.LayAwayCode.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric},
                            new InsertItem{ Field = "IsActive", Value = line.IsActive.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric},
                            new InsertItem{ Field = "IsRelevantInThirdPartySeizure", Value = line.IsRelevantInThirdPartySeizure.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric},
                            new InsertItem{ Field = "CentralHolderID", Value = line.CentralHolderID.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric},
                            new InsertItem{ Field = "SeizureTypeID", Value = line.SeizureTypeID.ToString(), DataType = BaseCommandItem.enmDataTypes.dtNumeric},
                            new InsertItem{ Field = "ZipCode", Value = Helper.nzStr(line.ZipCode),DataType = BaseCommandItem.enmDataTypes.dtText}, 
                            new InsertItem{ Field = "CityName", Value = Helper.nzStr(line.CityName), DataType = BaseCommandItem.enmDataTypes.dtText},
                            new InsertItem{ Field = "AddressDescription", Value = Helper.nzStr(line.AddressDescription), DataType = BaseCommandItem.enmDataTypes.dtText},
                            new InsertItem{ Field = "PhoneNumber", Value = Helper.nzStr(line.PhoneNumber), DataType = BaseCommandItem.enmDataTypes.dtText}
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
            public Int32 SeizureHolderID { get; set; }
            public Int32 HolderID { get; set; }
            public String HolderDesc { get; set; }
            public Int32 LayAwayCode { get; set; }
            public Int32 IsActive { get; set; }
            public Int32 IsRelevantInThirdPartySeizure { get; set; }
            public Int32 CentralHolderID { get; set; }
            public Int32 SeizureTypeID { get; set; }
            public String ZipCode { get; set; }
            public String CityName { get; set; }
            public String AddressDescription { get; set; }
            public String PhoneNumber { get; set; }
        }
    }
}
