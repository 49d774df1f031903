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
    public class GetSubmissionsByCaseResponseResponseDataActivities
    {
        private GetSubmissionsByCaseResponseResponseDataActivitiesActivityCollection __Activity;

        [XmlElement("Activity", Form=XmlSchemaForm.Qualified)]
        public GetSubmissionsByCaseResponseResponseDataActivitiesActivity[] _Activity
        {
            get
            {
                return GetSubmissionsByCaseResponseResponseDataActivitiesActivityCollection.ToArray(this.__Activity);
            }
            set
            {
                this.__Activity = GetSubmissionsByCaseResponseResponseDataActivitiesActivityCollection.FromArray(value);
            }
        }

        [XmlIgnore]
        public GetSubmissionsByCaseResponseResponseDataActivitiesActivityCollection Activity
        {
            get
            {
                if (this.__Activity == null)
                {
                    this.__Activity = new GetSubmissionsByCaseResponseResponseDataActivitiesActivityCollection();
                }
                return this.__Activity;
            }
            set
            {
                this.__Activity = value;
            }
        }

        public virtual string Xml
        {
            get
            {
                return Serializer.ToXml(this, base.GetType());
            }
        }
        public static GetSubmissionsByCaseResponseResponseDataActivities FromXml(string Xml)
        {
            return (GetSubmissionsByCaseResponseResponseDataActivities) Serializer.FromXml(Xml, typeof(GetSubmissionsByCaseResponseResponseDataActivities));
        }
    }
}
