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
	public class rt_LimitationType : BaseSysTable
	{
		[System.Xml.Serialization.XmlElement("Table") ]
		public List<MessageTable> Rows { get; set; }

		public rt_LimitationType()
		{
			Rows = new List<MessageTable>();
		}


		public class MessageTable
		{

			public int LimitationTypeId { get; set; }

			public string LimitationTypeDesc { get; set; }

			public int IsLimitedDebtorLimitation { get; set; }

			public int IsCaseDebetorLimitation { get; set; }
		}
		public override void Persist(RdTables tableName)
		{
			using (var loDa = new DataAccess())
			{
				int cnt = 0;
				LocalRepository.CreateTable(tableName.ToString(), @"LimitationTypeId INT NOT NULL PRIMARY KEY, LimitationTypeDesc varchar(1000), IsLimitedDebtorLimitation INT, IsCaseDebetorLimitation INT", true);
				foreach (var row in Rows)
				{
					cnt++;
					var lcs = new InsertCommand(tableName.ToString())
					{
						Items = {
						new InsertItem(){Field="LimitationTypeId",Value=row.LimitationTypeId.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric},
						new InsertItem(){Field="LimitationTypeDesc",Value=row.LimitationTypeDesc ?? string.Empty, DataType= BaseCommandItem.enmDataTypes.dtText},
						new InsertItem(){Field="IsLimitedDebtorLimitation",Value=row.IsLimitedDebtorLimitation.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric},
						new InsertItem(){Field="IsCaseDebetorLimitation",Value=row.IsCaseDebetorLimitation.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric}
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
