namespace NetHozlapCommon.TaskHelper
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false, ElementName = "DistributedEvent")]
    public class BasicEvent
    {       
        private string _partIdField;
        private int _eventTypeField;
        private System.DateTime _eventDateField;
        private string _descriptionField;
        private string _eventDataListField;
        private int _unitIdField;
        private string _caseDisplayIdentifier;

        [System.Xml.Serialization.XmlElementAttribute("PartId")]
        public string PartId
        {
            get
            {
                return _partIdField;
            }
            set
            {
                _partIdField = value;
            }
        }

        [XmlElement("CaseDisplayIdentifier")]
        public string CaseDisplayIdentifier
        {
            get
            {
                return _caseDisplayIdentifier;
            }
            set
            {
                _caseDisplayIdentifier = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("EventType")]
        public int EventType
        {
            get
            {
                return this._eventTypeField;
            }
            set
            {
                this._eventTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("EventDate")]
        public System.DateTime EventDate
        {
            get
            {
                return this._eventDateField;
            }
            set
            {
                this._eventDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Description")]
        public string Description
        {
            get
            {
                return this._descriptionField;
            }
            set
            {
                this._descriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("UnitId")]
        public int UnitId
        {
            get
            {
                return this._unitIdField;
            }
            set
            {
                this._unitIdField = value;
            }
        }
       
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string EventDataListContent
        {
            get
            {
                return (this._eventDataListField);
            }
            set
            {
                this._eventDataListField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("EventDataList")]
        public System.Xml.XmlNode[] EventDataList
        {
            get
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();                
                System.Xml.XmlNode[] nodes = new System.Xml.XmlNode[1] { doc.CreateCDataSection(EventDataListContent) };
                return nodes;
            }
            set
            {
                if ((value == null))
                {
                    this._eventDataListField = "";
                    return;
                }
                if ((value.Length != 1))
                {
                    throw new System.InvalidOperationException(string.Format("Invalid array length {0}", value.Length));
                }
                if ((value[0] == null))
                {
                    this._eventDataListField = "";
                    return;
                }
                this._eventDataListField = (value[0].Value ?? "");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("EntityCount")]
        public int EntityCount
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("DateCreated")]
        public System.DateTime DateCreated
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("RowID")]
        public int RowID
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("CaseNumber")]
        public string CaseNumber
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime DateDownloaded
        {
            get;
            set;
        }        
        /// <summary>
        /// Persist the event in the db. The rowID would be generated here.
        /// </summary>
        public int PersistSafe(string licenseNumber, int fileRowID, DateTime? dateCreated = null)
        {
            try
            {
                if (!dateCreated.HasValue)
                {
                    dateCreated = DateTime.Today;
                }
                
                return this.Persist(licenseNumber, fileRowID, dateCreated.Value);
            }
            catch (Exception ex)
            {
                NetHozlapCommon.Shared.Helper.ErrLog(ex);
                return 0;
            }
        }

        /// <summary>
        /// Persist the event in the db. The rowID would be generated here.
        /// </summary>
        public int Persist(string licenseNumber, int fileRowID, DateTime dateCreated)
        {
            using (Data.DataAccess da = new Data.DataAccess())
            {
                string tableName = "Events";
                //
                // Determine a rowID by retreiving the current in LocalRepository
                //
                int evtRowID = Shared.Helper.nzInt(Data.LocalRepository.GetValue(Data.LocalRepository.RepositoryKey.EventNum));
                evtRowID++;
                //
                // Determine the number of information elements in the event. This
                // would be handy later.
                //
                int entityCount = this.GetNumberOfEntitiesInEvent();
                //
                // Build the command
                //
                Data.InsertCommand ic = new Data.InsertCommand(tableName.ToString());
                ic.Items.Add(new Data.InsertItem() { Field = "RowID", Value = evtRowID.ToString(), DataType = Data.BaseCommandItem.enmDataTypes.dbNumeric});
                ic.Items.Add(new Data.InsertItem() { Field = "LicenseNumber", Value = licenseNumber, DataType = Data.BaseCommandItem.enmDataTypes.dbString });                
                ic.Items.Add(new Data.InsertItem() { Field = "StatusID", Value = "0", DataType = Data.BaseCommandItem.enmDataTypes.dbNumeric });
                ic.Items.Add(new Data.InsertItem() { Field = "FileRowID", Value = fileRowID.ToString(), DataType = Data.BaseCommandItem.enmDataTypes.dbNumeric });
                ic.Items.Add(new Data.InsertItem() { Field = "CaseNumber", Value = CaseDisplayIdentifier ?? "", DataType = Data.BaseCommandItem.enmDataTypes.dbString });
                ic.Items.Add(new Data.InsertItem() { Field = "EventType", Value = Shared.Helper.nzInt(EventType).ToString(), DataType = Data.BaseCommandItem.enmDataTypes.dbNumeric });
                ic.Items.Add(new Data.InsertItem() { Field = "EventDate", Value = this.EventDate.ToString(), DataType = Data.BaseCommandItem.enmDataTypes.dbDateTime});            
                ic.Items.Add(new Data.InsertItem() { Field = "Description", Value = this.Description ?? "", DataType = Data.BaseCommandItem.enmDataTypes.dbString });
                ic.Items.Add(new Data.InsertItem() { Field = "UnitId", Value = Shared.Helper.nzInt(this.UnitId).ToString(), DataType = Data.BaseCommandItem.enmDataTypes.dbNumeric});               
                ic.Items.Add(new Data.InsertItem() { Field = "EntityCount", Value = entityCount.ToString(), DataType = Data.BaseCommandItem.enmDataTypes.dbString });
                ic.Items.Add(new Data.InsertItem() { Field = "DateCreated", Value = NetHozlapCommon.Shared.Helper.ToMsSqlDateTime(dateCreated), DataType = Data.BaseCommandItem.enmDataTypes.dbDate });                                                                
                ic.Items.Add(new Data.InsertItem() { Field = "PartId", Value = this.PartId ?? "" , DataType = Data.BaseCommandItem.enmDataTypes.dbString});                                 
                //
                // Execute
                //
                string strSql = ic.ToString();
                da.ExecuteNonQuery(strSql);
                //
                // Set the new rowID
                //
                Data.LocalRepository.SetValue(Data.LocalRepository.RepositoryKey.EventNum, evtRowID.ToString());
                //
                // All set - set the rowID number to the return value
                //
                return evtRowID;
            }            
        }

        /// <summary>
        /// Gets the count of EventData in an event
        /// </summary>
        private int GetNumberOfEntitiesInEvent()
        {
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(new NameTable());
            nsmgr.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            XmlParserContext context = new XmlParserContext(null, nsmgr, null, XmlSpace.None);
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            XmlReader reader = XmlReader.Create(new System.IO.StringReader("<root>" + this.EventDataListContent + "</root>"), settings, context);

            int num = 0;
            while ((reader.Read()))
            {

                if (((reader.NodeType == XmlNodeType.Element) && (reader.Name == "EventData")))
                {
                    num++;
                }
            } 


            return num;
        }

        /// <summary>
        /// Removes an event add all the entities in it from the DB.
        /// </summary>
        public static void Remove(int rowID)
        {            
            using (Data.DataAccess da = new Data.DataAccess())
            {
                da.ExecuteNonQuery(string.Format("DELETE FROM EntityItems WHERE EventRowID = {0}", rowID.ToString()));
                da.ExecuteNonQuery(string.Format("DELETE FROM EntityDB WHERE EventRowID = {0}", rowID.ToString()));
                da.ExecuteNonQuery(string.Format("DELETE FROM Events WHERE RowID = {0}", rowID.ToString()));
            }            
        }


        /// <summary>
        /// add <![CDATA[ around EventDataList node.
        /// remove DistributedEvent declaration. this could caus
        /// problems reading back the file.
        /// </summary>
        public static string FixEventContent(string content)
        {
            if (string.IsNullOrEmpty(content)){
                return content;
            }
            if (content.Length < 1){
                return content;
            }
            int firstEnd = content.IndexOf('>');
            return "<DistributedEvent>" + content.Substring(firstEnd + 1).Replace("<EventDataList>", "<EventDataList><![CDATA[").Replace("</EventDataList>", "]]></EventDataList>");
        }
    }

}
