namespace NetHameshpatDll.Responses.Body.GetCaseSides {
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class NewCaseIdentification {
        
        private int __NumeratorGroupID;
        
        private int __CaseNumber;
        
        private int __CaseMonth;
        
        private int __CaseYear;

        /// <remarks/>
        public int NumeratorGroupID {
            get {
                return this.__NumeratorGroupID;
            }
            set {
                this.__NumeratorGroupID = value;
            }
        }
        
        /// <remarks/>
        public int CaseNumber {
            get {
                return this.__CaseNumber;
            }
            set {
                this.__CaseNumber = value;
            }
        }
        
        /// <remarks/>
        public int CaseMonth {
            get {
                return this.__CaseMonth;
            }
            set {
                this.__CaseMonth = value;
            }
        }
        
        /// <remarks/>
        public int CaseYear {
            get {
                return this.__CaseYear;
            }
            set {
                this.__CaseYear = value;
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
        public static NewCaseIdentification FromXml(string Xml) {
            return ((NewCaseIdentification)(NetHameshpatDll.Util.Serializer.FromXml(Xml, typeof(NewCaseIdentification))));
        }
    }
}
