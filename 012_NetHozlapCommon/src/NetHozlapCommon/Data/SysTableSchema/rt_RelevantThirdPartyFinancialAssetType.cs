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
	public class rt_RelevantThirdPartyFinancialAssetType : BaseSysTable
	{
		[System.Xml.Serialization.XmlElement("Table") ]
		public List<MessageTable> Rows { get; set; }

		public rt_RelevantThirdPartyFinancialAssetType()
		{
			Rows = new List<MessageTable>();
		}


		public class MessageTable
		{

			public string RowKey { get; set; }

			public string Value { get; set; }
		}
		public override void Persist(RdTables tableName)
		{
			using (var loDa = new DataAccess())
			{
				int cnt = 0;
				LocalRepository.CreateTable(tableName.ToString(), @"RowKey varchar(10) NOT NULL, VALUE varchar(1000)", true);
				foreach (var row in Rows)
				{
					cnt++;
					var lcs = new InsertCommand(tableName.ToString())
					{
						Items = {
						new InsertItem(){Field="RowKey",Value=row.RowKey ?? string.Empty, DataType= BaseCommandItem.enmDataTypes.dtText},
						new InsertItem(){Field="Value",Value=row.Value==null?"":row.Value.ToString(), DataType= BaseCommandItem.enmDataTypes.dtText}										
						}
					}.ToString();

					Console.Write($"\r{cnt.ToString()}/{Rows.Count.ToString()}\t{tableName.ToString()}");
					loDa.BulkExecute(lcs);
					
				}
				if (Rows.Count > 0)
				{
					loDa.BulkCommit();
				}
				else
				{
					Console.Write($"\rEmpty table\t{tableName.ToString()}");
				}
			}
		}
	}
}

#pragma warning restore 1591
