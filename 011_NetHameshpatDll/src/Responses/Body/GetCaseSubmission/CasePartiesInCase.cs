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
    public class CasePartiesInCase
    {
        private CasePartiesInCaseCasePartyCollection __CaseParty;

        [XmlElement("CaseParty", Form=XmlSchemaForm.Qualified)]
        public CasePartiesInCaseCaseParty[] _CaseParty
        {
            get
            {
                return CasePartiesInCaseCasePartyCollection.ToArray(this.__CaseParty);
            }
            set
            {
                this.__CaseParty = CasePartiesInCaseCasePartyCollection.FromArray(value);
            }
        }

        [XmlIgnore]
        public CasePartiesInCaseCasePartyCollection CaseParty
        {
            get
            {
                if (this.__CaseParty == null)
                {
                    this.__CaseParty = new CasePartiesInCaseCasePartyCollection();
                }
                return this.__CaseParty;
            }
            set
            {
                this.__CaseParty = value;
            }
        }

        public virtual string Xml
        {
            get
            {
                return Serializer.ToXml(this, base.GetType());
            }
        }
        public static CasePartiesInCase FromXml(string Xml)
        {
            return (CasePartiesInCase) Serializer.FromXml(Xml, typeof(CasePartiesInCase));
        }
        [XmlAttribute(Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public virtual string noNamespaceSchemaLocation
        {
            get
            {
                return "http://www.bware.biz/DotNet/Tools/CodeXS/WebClient/temp/CodeXS/21fni045gznval45ds0klnvn/NetHameshpatDllResponses.xsd";
            }
            set
            {
            }
        }
    }
}
