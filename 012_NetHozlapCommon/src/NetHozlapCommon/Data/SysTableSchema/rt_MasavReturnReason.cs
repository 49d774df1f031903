#pragma warning disable 1591

namespace NetHozlapCommon.Data.SysTableSchema
{
using System;
using NetHozlapCommon.Model;
using NetHozlapCommon.Data;
using System.Collections.Generic;
using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false, ElementName="Message")]
	public class rt_MasavReturnReason : BaseSysTable
	{
		[System.Xml.Serialization.XmlElement("Table") ]
		public List<MessageTable> Rows { get; set; }

		public rt_MasavReturnReason()
		{
			Rows = new List<MessageTable>();
		}


		public class MessageTable
		{

			public int SAPPaymentReceiptStatusID { get; set; }

			public string MasavReturnReasonID { get; set; }

			public string MasavReturnReasonDesc { get; set; }
		}
		public override void Persist(RdTables tableName)
		{
			using (var loDa = new DataAccess())
			{
				
				int cnt = 0;
				LocalRepository.CreateTable(tableName.ToString(), @"SAPPaymentReceiptStatusID INT, MasavReturnReasonID varchar(10), MasavReturnReasonDesc varchar(1000)", true);

				foreach (var row in Rows)
				{
					cnt++;
				    var lcs = new InsertCommand(tableName.ToString())
				    {
				        Items =
				        {
				            new InsertItem() {Field = "SAPPaymentReceiptStatusID", Value = row.SAPPaymentReceiptStatusID.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric},
				            new InsertItem() {Field = "MasavReturnReasonID", Value = row.MasavReturnReasonID ?? string.Empty, DataType= BaseCommandItem.enmDataTypes.dtText},
				            new InsertItem() {Field = "MasavReturnReasonDesc", Value = row.MasavReturnReasonDesc ?? string.Empty, DataType= BaseCommandItem.enmDataTypes.dtText},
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
