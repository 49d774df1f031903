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
    public class GetSubmissionsByCaseResponseResponseData
    {
        private GetSubmissionsByCaseResponseResponseDataActivities __Activities;

        [XmlElement("Activities", Form=XmlSchemaForm.Qualified)]
        public GetSubmissionsByCaseResponseResponseDataActivities _Activities
        {
            get
            {
                return this.__Activities;
            }
            set
            {
                this.__Activities = value;
            }
        }

        [XmlIgnore]
        public GetSubmissionsByCaseResponseResponseDataActivities Activities
        {
            get
            {
                if (this.__Activities == null)
                {
                    this.__Activities = new GetSubmissionsByCaseResponseResponseDataActivities();
                }
                return this.__Activities;
            }
            set
            {
                this.__Activities = value;
            }
        }

        public virtual string Xml
        {
            get
            {
                return Serializer.ToXml(this, base.GetType());
            }
        }
        public static GetSubmissionsByCaseResponseResponseData FromXml(string Xml)
        {
            return (GetSubmissionsByCaseResponseResponseData) Serializer.FromXml(Xml, typeof(GetSubmissionsByCaseResponseResponseData));
        }
    }
}
