namespace NetHameshpatDll.Responses.Body.GetCaseSides {
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class OldCaseIdentification {
        
        private int __PreviousCourtID;
        
        private int __PreviousCaseTypeID;
        
        private int __PreviousCaseYear;
        
        private int __PreviousCaseNumber;

        /// <remarks/>
        public int PreviousCourtID {
            get {
                return this.__PreviousCourtID;
            }
            set {
                this.__PreviousCourtID = value;
            }
        }
        
        /// <remarks/>
        public int PreviousCaseTypeID {
            get {
                return this.__PreviousCaseTypeID;
            }
            set {
                this.__PreviousCaseTypeID = value;
            }
        }
        
        /// <remarks/>
        public int PreviousCaseYear {
            get {
                return this.__PreviousCaseYear;
            }
            set {
                this.__PreviousCaseYear = value;
            }
        }
        
        /// <remarks/>
        public int PreviousCaseNumber {
            get {
                return this.__PreviousCaseNumber;
            }
            set {
                this.__PreviousCaseNumber = value;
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
        public static OldCaseIdentification FromXml(string Xml) {
            return ((OldCaseIdentification)(NetHameshpatDll.Util.Serializer.FromXml(Xml, typeof(OldCaseIdentification))));
        }
    }
}
