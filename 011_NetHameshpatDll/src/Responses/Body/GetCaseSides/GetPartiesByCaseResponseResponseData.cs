namespace NetHameshpatDll.Responses.Body.GetCaseSides {
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class GetPartiesByCaseResponseResponseData {
        
        private GetPartiesByCaseResponseResponseDataRequestedData __RequestedData;
        
        private GetPartiesByCaseResponseResponseDataDataCollection __Data;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("RequestedData", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public GetPartiesByCaseResponseResponseDataRequestedData _RequestedData {
            get {
                return this.__RequestedData;
            }
            set {
                this.__RequestedData = value;
            }
        }
        
        /// <summary>
        ///一个强类型的 RequestedData 实例。
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public GetPartiesByCaseResponseResponseDataRequestedData RequestedData {
            get {
                if ((this.__RequestedData == null)) {
                    this.__RequestedData = new GetPartiesByCaseResponseResponseDataRequestedData();
                }
                return this.__RequestedData;
            }
            set {
                this.__RequestedData = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Data", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public GetPartiesByCaseResponseResponseDataData[] _Data {
            get {
                return GetPartiesByCaseResponseResponseDataDataCollection.ToArray(this.__Data);
            }
            set {
                this.__Data = GetPartiesByCaseResponseResponseDataDataCollection.FromArray(value);
            }
        }
        
        /// <summary>
        ///一个强类型的 Data 实例。
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public GetPartiesByCaseResponseResponseDataDataCollection Data {
            get {
                if ((this.__Data == null)) {
                    this.__Data = new GetPartiesByCaseResponseResponseDataDataCollection();
                }
                return this.__Data;
            }
            set {
                this.__Data = value;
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
        public static GetPartiesByCaseResponseResponseData FromXml(string Xml) {
            return ((GetPartiesByCaseResponseResponseData)(NetHameshpatDll.Util.Serializer.FromXml(Xml, typeof(GetPartiesByCaseResponseResponseData))));
        }
    }
}
