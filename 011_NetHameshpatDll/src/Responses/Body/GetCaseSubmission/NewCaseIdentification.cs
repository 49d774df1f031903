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
    public class NewCaseIdentification
    {
        private int __NumeratorGroupID;

        private int __CaseNumber;

        private int __CaseMonth;

        private int __CaseYear;

        public int NumeratorGroupID
        {
            get
            {
                return this.__NumeratorGroupID;
            }
            set
            {
                this.__NumeratorGroupID = value;
            }
        }

        public int CaseNumber
        {
            get
            {
                return this.__CaseNumber;
            }
            set
            {
                this.__CaseNumber = value;
            }
        }

        public int CaseMonth
        {
            get
            {
                return this.__CaseMonth;
            }
            set
            {
                this.__CaseMonth = value;
            }
        }

        public int CaseYear
        {
            get
            {
                return this.__CaseYear;
            }
            set
            {
                this.__CaseYear = value;
            }
        }

        public virtual string Xml
        {
            get
            {
                return Serializer.ToXml(this, base.GetType());
            }
        }
        public static NewCaseIdentification FromXml(string Xml)
        {
            return (NewCaseIdentification) Serializer.FromXml(Xml, typeof(NewCaseIdentification));
        }
    }
}
