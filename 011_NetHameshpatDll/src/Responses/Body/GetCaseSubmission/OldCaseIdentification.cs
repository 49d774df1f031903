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
    public class OldCaseIdentification
    {
        private int __PreviousCourtID;

        private int __PreviousCaseTypeID;

        private int __PreviousCaseYear;

        private int __PreviousCaseNumber;

        public int PreviousCourtID
        {
            get
            {
                return this.__PreviousCourtID;
            }
            set
            {
                this.__PreviousCourtID = value;
            }
        }

        public int PreviousCaseTypeID
        {
            get
            {
                return this.__PreviousCaseTypeID;
            }
            set
            {
                this.__PreviousCaseTypeID = value;
            }
        }

        public int PreviousCaseYear
        {
            get
            {
                return this.__PreviousCaseYear;
            }
            set
            {
                this.__PreviousCaseYear = value;
            }
        }

        public int PreviousCaseNumber
        {
            get
            {
                return this.__PreviousCaseNumber;
            }
            set
            {
                this.__PreviousCaseNumber = value;
            }
        }

        public virtual string Xml
        {
            get
            {
                return Serializer.ToXml(this, base.GetType());
            }
        }
        public static OldCaseIdentification FromXml(string Xml)
        {
            return (OldCaseIdentification) Serializer.FromXml(Xml, typeof(OldCaseIdentification));
        }
    }
}
