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
	public class rt_ProgressiveInterest : BaseSysTable
	{
		[System.Xml.Serialization.XmlElement("Table") ]
		public List<MessageTable> Rows { get; set; }

		public rt_ProgressiveInterest()
		{
			Rows = new List<MessageTable>();
		}


		public class MessageTable
		{

			public int ProgressiveInterestID { get; set; }

			public int ProgressiveInterestTableNumber { get; set; }

			public int SequenceNumber { get; set; }

			public int OperationType { get; set; }

			public float Percent { get; set; }

			public float Months { get; set; }
		}
		public override void Persist(RdTables tableName)
		{
			using (var loDa = new DataAccess())
			{
				int cnt = 0;
				LocalRepository.CreateTable(tableName.ToString(), @"ProgressiveInterestID INT NOT NULL PRIMARY KEY,ProgressiveInterestTableNumber INT,SequenceNumber INT,OperationType INT,
                                                                         [Percent] FLOAT,Months INT", true);
				foreach (var row in Rows)
				{
					cnt++;
					var lcs = new InsertCommand(tableName.ToString())
					{
						Items = {
						new InsertItem(){Field="ProgressiveInterestID",Value=row.ProgressiveInterestID.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric},
						new InsertItem(){Field="ProgressiveInterestTableNumber",Value=row.ProgressiveInterestTableNumber.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric},
						new InsertItem(){Field="SequenceNumber",Value=row.SequenceNumber.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric},
						new InsertItem(){Field="OperationType",Value=row.OperationType.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric},
						new InsertItem(){Field="[Percent]",Value=row.Percent.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric},
						new InsertItem(){Field="Months",Value=row.Months.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric}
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
