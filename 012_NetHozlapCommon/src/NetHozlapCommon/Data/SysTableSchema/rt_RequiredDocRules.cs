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
	public class rt_RequiredDocRules : BaseSysTable
	{
		[System.Xml.Serialization.XmlElement("Table") ]
		public List<MessageTable> Rows { get; set; }

		public rt_RequiredDocRules()
		{
			Rows = new List<MessageTable>();
		}


		public class MessageTable
		{

			public int RulesId { get; set; }

			public string RulesDesc { get; set; }

			public string RuleCheckProgram { get; set; }
		}
		public override void Persist(RdTables tableName)
		{
			using (var loDa = new DataAccess())
			{
				int cnt = 0;
				LocalRepository.CreateTable(tableName.ToString(), @"RulesId INT NOT NULL PRIMARY KEY, RulesDesc varchar(1000), RuleCheckProgram varchar(1000)", true);
				foreach (var row in Rows)
				{
					cnt++;
					var lcs = new InsertCommand(tableName.ToString())
					{
						Items = {
						new InsertItem(){Field="RulesId",Value=row.RulesId.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric},
						new InsertItem(){Field="RulesDesc",Value=row.RulesDesc ?? string.Empty, DataType= BaseCommandItem.enmDataTypes.dtText},
						new InsertItem(){Field="RuleCheckProgram",Value=row.RuleCheckProgram ?? string.Empty, DataType= BaseCommandItem.enmDataTypes.dtText}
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
