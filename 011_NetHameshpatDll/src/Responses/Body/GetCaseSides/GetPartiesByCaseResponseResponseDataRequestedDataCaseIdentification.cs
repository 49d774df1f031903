namespace NetHameshpatDll.Responses.Body.GetCaseSides {
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class GetPartiesByCaseResponseResponseDataRequestedDataCaseIdentification {
        
        private int __CaseID;
        
        private NewCaseIdentification __NewCaseIdentification;
        
        private OldCaseIdentification __OldCaseIdentification;

        /// <remarks/>
        public int CaseID {
            get {
                return this.__CaseID;
            }
            set {
                this.__CaseID = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("NewCaseIdentification", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public NewCaseIdentification _NewCaseIdentification {
            get {
                return this.__NewCaseIdentification;
            }
            set {
                this.__NewCaseIdentification = value;
            }
        }
        
        /// <summary>
        ///一个强类型的 NewCaseIdentification 实例。
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public NewCaseIdentification NewCaseIdentification {
            get {
                if ((this.__NewCaseIdentification == null)) {
                    this.__NewCaseIdentification = new NewCaseIdentification();
                }
                return this.__NewCaseIdentification;
            }
            set {
                this.__NewCaseIdentification = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("OldCaseIdentification", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public OldCaseIdentification _OldCaseIdentification {
            get {
                return this.__OldCaseIdentification;
            }
            set {
                this.__OldCaseIdentification = value;
            }
        }
        
        /// <summary>
        ///一个强类型的 OldCaseIdentification 实例。
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public OldCaseIdentification OldCaseIdentification {
            get {
                if ((this.__OldCaseIdentification == null)) {
                    this.__OldCaseIdentification = new OldCaseIdentification();
                }
                return this.__OldCaseIdentification;
            }
            set {
                this.__OldCaseIdentification = value;
            }
        }
        
        /// <summary>
        ///当前的 Xml 字符串
        ///</summary>
        public virtual string Xml {
            get {
                return NetHameshpatDll.Util.Serializer.ToXml(this, this.GetType());
            }
        }
        
        /// <summary>
        ///当前的 Xml 字符串
        ///</summary>
        public static GetPartiesByCaseResponseResponseDataRequestedDataCaseIdentification FromXml(string Xml) {
            return ((GetPartiesByCaseResponseResponseDataRequestedDataCaseIdentification)(NetHameshpatDll.Util.Serializer.FromXml(Xml, typeof(GetPartiesByCaseResponseResponseDataRequestedDataCaseIdentification))));
        }
    }
}
