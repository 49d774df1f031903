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
    public class GetSubmissionsByCaseResponse
    {
        private ResponseHeader __ResponseHeader;

        private GetSubmissionsByCaseResponseResponseData __ResponseData;

        [XmlElement("ResponseHeader", Form=XmlSchemaForm.Qualified)]
        public ResponseHeader _ResponseHeader
        {
            get
            {
                return this.__ResponseHeader;
            }
            set
            {
                this.__ResponseHeader = value;
            }
        }

        [XmlIgnore]
        public ResponseHeader ResponseHeader
        {
            get
            {
                if (this.__ResponseHeader == null)
                {
                    this.__ResponseHeader = new ResponseHeader();
                }
                return this.__ResponseHeader;
            }
            set
            {
                this.__ResponseHeader = value;
            }
        }

        [XmlElement("ResponseData", Form=XmlSchemaForm.Qualified)]
        public GetSubmissionsByCaseResponseResponseData _ResponseData
        {
            get
            {
                return this.__ResponseData;
            }
            set
            {
                this.__ResponseData = value;
            }
        }

        [XmlIgnore]
        public GetSubmissionsByCaseResponseResponseData ResponseData
        {
            get
            {
                if (this.__ResponseData == null)
                {
                    this.__ResponseData = new GetSubmissionsByCaseResponseResponseData();
                }
                return this.__ResponseData;
            }
            set
            {
                this.__ResponseData = value;
            }
        }

        public virtual string Xml
        {
            get
            {
                return Serializer.ToXml(this, base.GetType());
            }
        }
        public static GetSubmissionsByCaseResponse FromXml(string Xml)
        {
            return (GetSubmissionsByCaseResponse) Serializer.FromXml(Xml, typeof(GetSubmissionsByCaseResponse));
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
