namespace NetHameshpatDll.Responses.Body.GetCaseSubmission
{
    using NetHameshpatDll;
    using NetHameshpatDll.Util;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [XmlRoot(Namespace="", IsNullable=false)]
    [Serializable]
    [GeneratedCode("Director", "0.0.57.0"), XmlType(AnonymousType=true), DebuggerStepThrough, DesignerCategory("code")]
    public class CaseIdentification
    {
        private int __CaseID;

        private NewCaseIdentification __NewCaseIdentification;

        private OldCaseIdentification __OldCaseIdentification;

        public int CaseID
        {
            get
            {
                return this.__CaseID;
            }
            set
            {
                this.__CaseID = value;
            }
        }

        [XmlElement("NewCaseIdentification", Form=XmlSchemaForm.Qualified)]
        public NewCaseIdentification _NewCaseIdentification
        {
            get
            {
                return this.__NewCaseIdentification;
            }
            set
            {
                this.__NewCaseIdentification = value;
            }
        }

        [XmlIgnore]
        public NewCaseIdentification NewCaseIdentification
        {
            get
            {
                if (this.__NewCaseIdentification == null)
                {
                    this.__NewCaseIdentification = new NewCaseIdentification();
                }
                return this.__NewCaseIdentification;
            }
            set
            {
                this.__NewCaseIdentification = value;
            }
        }

        [XmlElement("OldCaseIdentification", Form=XmlSchemaForm.Qualified)]
        public OldCaseIdentification _OldCaseIdentification
        {
            get
            {
                return this.__OldCaseIdentification;
            }
            set
            {
                this.__OldCaseIdentification = value;
            }
        }

        [XmlIgnore]
        public OldCaseIdentification OldCaseIdentification
        {
            get
            {
                if (this.__OldCaseIdentification == null)
                {
                    this.__OldCaseIdentification = new OldCaseIdentification();
                }
                return this.__OldCaseIdentification;
            }
            set
            {
                this.__OldCaseIdentification = value;
            }
        }

        public virtual string Xml
        {
            get
            {
                return Serializer.ToXml(this, base.GetType());
            }
        }
        public static CaseIdentification FromXml(string Xml)
        {
            return (CaseIdentification) Serializer.FromXml(Xml, typeof(CaseIdentification));
        }
    }
}
