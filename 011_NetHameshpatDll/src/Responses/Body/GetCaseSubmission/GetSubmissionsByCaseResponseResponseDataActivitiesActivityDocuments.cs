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
    public class GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocuments
    {
        private GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocumentCollection __Document;

        [XmlElement("Document", Form=XmlSchemaForm.Qualified)]
        public GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocument[] _Document
        {
            get
            {
                return GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocumentCollection.ToArray(this.__Document);
            }
            set
            {
                this.__Document = GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocumentCollection.FromArray(value);
            }
        }

        [XmlIgnore]
        public GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocumentCollection Document
        {
            get
            {
                if (this.__Document == null)
                {
                    this.__Document = new GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocumentsDocumentCollection();
                }
                return this.__Document;
            }
            set
            {
                this.__Document = value;
            }
        }

        public virtual string Xml
        {
            get
            {
                return Serializer.ToXml(this, base.GetType());
            }
        }
        public static GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocuments FromXml(string Xml)
        {
            return (GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocuments) Serializer.FromXml(Xml, typeof(GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocuments));
        }
    }
}
