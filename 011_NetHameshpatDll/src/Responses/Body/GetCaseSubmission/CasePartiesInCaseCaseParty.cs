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

    [Serializable]
    [GeneratedCode("Director", "0.0.57.0"), XmlType(AnonymousType=true), DebuggerStepThrough, DesignerCategory("code")]
    public class CasePartiesInCaseCaseParty
    {
        private int __CasePartyID;

        public int CasePartyID
        {
            get
            {
                return this.__CasePartyID;
            }
            set
            {
                this.__CasePartyID = value;
            }
        }

        public virtual string Xml
        {
            get
            {
                return Serializer.ToXml(this, base.GetType());
            }
        }
        public static CasePartiesInCaseCaseParty FromXml(string Xml)
        {
            return (CasePartiesInCaseCaseParty) Serializer.FromXml(Xml, typeof(CasePartiesInCaseCaseParty));
        }
    }
}
