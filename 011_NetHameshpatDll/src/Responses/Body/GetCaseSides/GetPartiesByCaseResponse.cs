namespace NetHameshpatDll.Responses.Body.GetCaseSides {
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class GetPartiesByCaseResponse {
        
        private ResponseHeader __ResponseHeader;
        
        private GetPartiesByCaseResponseResponseData __ResponseData;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("ResponseHeader", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ResponseHeader _ResponseHeader {
            get {
                return this.__ResponseHeader;
            }
            set {
                this.__ResponseHeader = value;
            }
        }
        
        /// <summary>
        ///一个强类型的 ResponseHeader 实例。
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public ResponseHeader ResponseHeader {
            get {
                if ((this.__ResponseHeader == null)) {
                    this.__ResponseHeader = new ResponseHeader();
                }
                return this.__ResponseHeader;
            }
            set {
                this.__ResponseHeader = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("ResponseData", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public GetPartiesByCaseResponseResponseData _ResponseData {
            get {
                return this.__ResponseData;
            }
            set {
                this.__ResponseData = value;
            }
        }
        
        /// <summary>
        ///一个强类型的 ResponseData 实例。
        ///</summary>
        [System.Xml.Serialization.XmlIgnore()]
        public GetPartiesByCaseResponseResponseData ResponseData {
            get {
                if ((this.__ResponseData == null)) {
                    this.__ResponseData = new GetPartiesByCaseResponseResponseData();
                }
                return this.__ResponseData;
            }
            set {
                this.__ResponseData = value;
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
        public static GetPartiesByCaseResponse FromXml(string Xml) {
            return ((GetPartiesByCaseResponse)(NetHameshpatDll.Util.Serializer.FromXml(Xml, typeof(GetPartiesByCaseResponse))));
        }
        
        /// <summary>
        ///架构文档的位置。
        ///</summary>
        [System.Xml.Serialization.XmlAttribute(Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public virtual string noNamespaceSchemaLocation {
            get {
                return "http://www.bware.biz/DotNet/Tools/CodeXS/WebClient/temp/CodeXS/4muinq3h3cw1cufkcvxrbq45/NetHame" +
                    "shpatDllResponsesBodyGetCaseSides.xsd";
            }
            set {
            }
        }
    }
}
