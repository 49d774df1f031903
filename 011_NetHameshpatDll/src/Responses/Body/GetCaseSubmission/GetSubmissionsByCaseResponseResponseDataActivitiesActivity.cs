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
    public class GetSubmissionsByCaseResponseResponseDataActivitiesActivity
    {
        private CaseIdentification __CaseIdentification;

        private int __SubmissionTaskID;

        private DateTime __SubmissionTaskTargetDate;

        private string __SubmissionTaskDesc;

        private GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocuments __Documents;

        [XmlElement("CaseIdentification", Form=XmlSchemaForm.Qualified)]
        public CaseIdentification _CaseIdentification
        {
            get
            {
                return this.__CaseIdentification;
            }
            set
            {
                this.__CaseIdentification = value;
            }
        }

        [XmlIgnore]
        public CaseIdentification CaseIdentification
        {
            get
            {
                if (this.__CaseIdentification == null)
                {
                    this.__CaseIdentification = new CaseIdentification();
                }
                return this.__CaseIdentification;
            }
            set
            {
                this.__CaseIdentification = value;
            }
        }

        public int SubmissionTaskID
        {
            get
            {
                return this.__SubmissionTaskID;
            }
            set
            {
                this.__SubmissionTaskID = value;
            }
        }

        public DateTime SubmissionTaskTargetDate
        {
            get
            {
                return this.__SubmissionTaskTargetDate;
            }
            set
            {
                this.__SubmissionTaskTargetDate = value;
            }
        }

        public string SubmissionTaskDesc
        {
            get
            {
                return this.__SubmissionTaskDesc;
            }
            set
            {
                this.__SubmissionTaskDesc = value;
            }
        }

        [XmlElement("Documents", Form=XmlSchemaForm.Qualified)]
        public GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocuments _Documents
        {
            get
            {
                return this.__Documents;
            }
            set
            {
                this.__Documents = value;
            }
        }

        [XmlIgnore]
        public GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocuments Documents
        {
            get
            {
                if (this.__Documents == null)
                {
                    this.__Documents = new GetSubmissionsByCaseResponseResponseDataActivitiesActivityDocuments();
                }
                return this.__Documents;
            }
            set
            {
                this.__Documents = value;
            }
        }

        public virtual string Xml
        {
            get
            {
                return Serializer.ToXml(this, base.GetType());
            }
        }
        public static GetSubmissionsByCaseResponseResponseDataActivitiesActivity FromXml(string Xml)
        {
            return (GetSubmissionsByCaseResponseResponseDataActivitiesActivity) Serializer.FromXml(Xml, typeof(GetSubmissionsByCaseResponseResponseDataActivitiesActivity));
        }
    }
}
