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
    public class GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument
    {
        private int __SubmissionTaskDocumentID;

        private string __SubmissionDocumentDesc;

        private CasePartiesInCaseCasePartyCollection __CasePartiesInCase;

        public int SubmissionTaskDocumentID
        {
            get
            {
                return this.__SubmissionTaskDocumentID;
            }
            set
            {
                this.__SubmissionTaskDocumentID = value;
            }
        }

        public string SubmissionDocumentDesc
        {
            get
            {
                return this.__SubmissionDocumentDesc;
            }
            set
            {
                this.__SubmissionDocumentDesc = value;
            }
        }

        [XmlArray("CasePartiesInCase")]
        [XmlArrayItem("CaseParty", IsNullable=false)]
        public CasePartiesInCaseCaseParty[] _CasePartiesInCase
        {
            get
            {
                return CasePartiesInCaseCasePartyCollection.ToArray(this.__CasePartiesInCase);
            }
            set
            {
                this.__CasePartiesInCase = CasePartiesInCaseCasePartyCollection.FromArray(value);
            }
        }

        [XmlIgnore]
        public CasePartiesInCaseCasePartyCollection CasePartiesInCase
        {
            get
            {
                if (this.__CasePartiesInCase == null)
                {
                    this.__CasePartiesInCase = new CasePartiesInCaseCasePartyCollection();
                }
                return this.__CasePartiesInCase;
            }
            set
            {
                this.__CasePartiesInCase = value;
            }
        }

        public virtual string Xml
        {
            get
            {
                return Serializer.ToXml(this, base.GetType());
            }
        }
        public static GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument FromXml(string Xml)
        {
            return (GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument) Serializer.FromXml(Xml, typeof(GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument));
        }
    }
}
