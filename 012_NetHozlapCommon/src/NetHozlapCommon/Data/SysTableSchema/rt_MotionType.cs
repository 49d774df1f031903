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
	public class rt_MotionType : BaseSysTable
	{
		[System.Xml.Serialization.XmlElement("Table") ]
		public List<MessageTable> Rows { get; set; }

		public rt_MotionType()
		{
			Rows = new List<MessageTable>();
		}


		public class MessageTable
		{
			public int MotionTypeID { get; set; }

			public string MotionTypeName { get; set; }

			public int IsDescMust { get; set; }

			public int IsMotionInProcces { get; set; }

			public int IsSoftWareHouceRemoteMotionProcess { get; set; }

			public int IsProceedingFeeRequire { get; set; }

			public int IsShortPathMotion { get; set; }

			public int IsNormalPathMotion { get; set; }

			public int IsMotionProcessPart { get; set; }

			public int IsOneCaseFromUnificationEnable { get; set; }

			public int IsCanBeSubmitBeforeWarning { get; set; }

			public int IsExecutionProceedingMotion { get; set; }

			public int IsInformationOrder { get; set; }

			public string Column1 { get; set; }
		}
		public override void Persist(RdTables tableName)
		{
			using (var loDa = new DataAccess())
			{
				int cnt = 0;
				LocalRepository.CreateTable(tableName.ToString(), @"MotionTypeID INT, MotionTypeName varchar(1000), IsDescMust INT
                    , IsMotionInProcces INT, IsSoftWareHouceRemoteMotionProcess INT, IsProceedingFeeRequire INT, IsShortPathMotion INT, IsNormalPathMotion INT
                    , IsMotionProcessPart INT, IsOneCaseFromUnificationEnable INT, IsCanBeSubmitBeforeWarning INT
                    , IsExecutionProceedingMotion INT, IsInformationOrder INT, Column1 varchar(10)", true);
				foreach (var row in Rows)
				{
					cnt++;
					var lcs = new InsertCommand(tableName.ToString())
					{
						Items = {
						new InsertItem(){Field="MotionTypeID",Value=row.MotionTypeID.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric},
						new InsertItem(){Field="MotionTypeName",Value=row.MotionTypeName ?? string.Empty, DataType= BaseCommandItem.enmDataTypes.dtText},
						new InsertItem(){Field="IsDescMust",Value=row.IsDescMust.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric}
						,new InsertItem(){Field="IsMotionInProcces",Value=row.IsMotionInProcces.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric}
						,new InsertItem(){Field="IsSoftWareHouceRemoteMotionProcess",Value=row.IsSoftWareHouceRemoteMotionProcess.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric}
						,new InsertItem(){Field="IsProceedingFeeRequire",Value=row.IsProceedingFeeRequire.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric}
						,new InsertItem(){Field="IsShortPathMotion",Value=row.IsShortPathMotion.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric}
						,new InsertItem(){Field="IsNormalPathMotion",Value=row.IsNormalPathMotion.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric}
						,new InsertItem(){Field="IsMotionProcessPart",Value=row.IsMotionProcessPart.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric}
						,new InsertItem(){Field="IsOneCaseFromUnificationEnable",Value=row.IsOneCaseFromUnificationEnable.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric}
						,new InsertItem(){Field="IsCanBeSubmitBeforeWarning",Value=row.IsCanBeSubmitBeforeWarning.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric}
						,new InsertItem(){Field="IsExecutionProceedingMotion",Value=row.IsExecutionProceedingMotion.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric}
						,new InsertItem(){Field="IsInformationOrder",Value=row.IsInformationOrder.ToString(), DataType= BaseCommandItem.enmDataTypes.dtNumeric}
						,new InsertItem(){Field="Column1",Value=row.Column1 ?? string.Empty, DataType= BaseCommandItem.enmDataTypes.dtText}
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
