namespace NetHameshpatDll.Responses.Body.GetCaseSides {
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class GetPartiesByCaseResponseResponseDataRequestedData {
        
        private GetPartiesByCaseResponseResponseDataRequestedDataCaseIdentification __CaseIdentification;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("CaseIdentification", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public GetPartiesByCaseResponseResponseDataRequestedDataCaseIdentification _CaseIdentification {
            get {
                return this.__CaseIdentification;
            }
            set {
                this.__CaseIdentification = value;
            }
        }
        
        /// <summary>
        ///一个强类型的 CaseIdentification 实例。
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public GetPartiesByCaseResponseResponseDataRequestedDataCaseIdentification CaseIdentification {
            get {
                if ((this.__CaseIdentification == null)) {
                    this.__CaseIdentification = new GetPartiesByCaseResponseResponseDataRequestedDataCaseIdentification();
                }
                return this.__CaseIdentification;
            }
            set {
                this.__CaseIdentification = value;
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
        public static GetPartiesByCaseResponseResponseDataRequestedData FromXml(string Xml) {
            return ((GetPartiesByCaseResponseResponseDataRequestedData)(NetHameshpatDll.Util.Serializer.FromXml(Xml, typeof(GetPartiesByCaseResponseResponseDataRequestedData))));
        }
    }
}
