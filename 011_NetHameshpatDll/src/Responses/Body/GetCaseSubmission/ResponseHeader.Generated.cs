namespace NetHameshpatDll.Responses.Body.GetCaseSubmission {
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class ResponseHeader {
        
        private int __RequestId;
        
        private string __MessageId;
        
        private string __MessageDesc;

        /// <remarks/>
        public int RequestId {
            get {
                return this.__RequestId;
            }
            set {
                this.__RequestId = value;
            }
        }
        
        /// <remarks/>
        public string MessageId {
            get {
                return this.__MessageId;
            }
            set {
                this.__MessageId = value;
            }
        }
        
        /// <remarks/>
        public string MessageDesc {
            get {
                return this.__MessageDesc;
            }
            set {
                this.__MessageDesc = value;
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
        public static ResponseHeader FromXml(string Xml) {
            return ((ResponseHeader)(NetHameshpatDll.Util.Serializer.FromXml(Xml, typeof(ResponseHeader))));
        }
    }
}
