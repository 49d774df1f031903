#pragma warning disable 1591

namespace NetHozlapCommon.Data.SysTableSchema
{
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using NetHozlapCommon.Model;
using NetHozlapCommon.Data;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false, ElementName="Message")]
	public class rt_CheckReturnReason : BaseSysTable
	{
		[System.Xml.Serialization.XmlElement("Table") ]
		public List<MessageTable> Rows { get; set; }

		public rt_CheckReturnReason()
		{
			Rows = new List<MessageTable>();
		}


		public class MessageTable
		{

			public int CheckReturnReasonID { get; set; }

			public int CheckReturnReasonCode { get; set; }

			public string CheckReturnReasonDesc { get; set; }

			public int CheckReturnReasonCategoryID { get; set; }

			public string CheckReturnReasonCategoryDesc { get; set; }
		}
		public override void Persist(RdTables tableName)
		{
			using (var loDa = new DataAccess())
			{
				int cnt = 0;
				LocalRepository.CreateTable(tableName.ToString(), @"CheckReturnReasonID INT NOT NULL PRIMARY KEY, CheckReturnReasonCode INT,
                                                                        CheckReturnReasonDesc nvarchar(300),CheckReturnReasonCategoryID INT,
                                                                        CheckReturnReasonCategoryDesc nvarchar(300)", true);
				
				foreach (var row in Rows)
				{
					cnt++;
					var lcs = new InsertCommand(tableName.ToString())
					{
						Items = {
						new InsertItem(){Field="CheckReturnReasonID",Value=row.CheckReturnReasonID.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric},
						new InsertItem(){Field="CheckReturnReasonCode",Value=row.CheckReturnReasonCode.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric},
						new InsertItem(){Field="CheckReturnReasonDesc",Value=row.CheckReturnReasonDesc ?? string.Empty, DataType= BaseCommandItem.enmDataTypes.dtText},
						new InsertItem(){Field="CheckReturnReasonCategoryID",Value=row.CheckReturnReasonCategoryID.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric},
						new InsertItem(){Field="CheckReturnReasonCategoryDesc",Value=row.CheckReturnReasonCategoryDesc ?? string.Empty, DataType= BaseCommandItem.enmDataTypes.dtText}
						}
					}.ToString();

					Console.Write($"\r{cnt.ToString()}/{Rows.Count.ToString()}\t{tableName.ToString()}");
					loDa.BulkExecute(lcs);
					
				}
				loDa.BulkCommit();
			}
		}
	}
}

#pragma warning restore 1591
