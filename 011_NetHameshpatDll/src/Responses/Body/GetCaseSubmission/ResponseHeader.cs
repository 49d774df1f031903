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
    public class ResponseHeader
    {
        private int __RequestId;

        private string __MessageId;

        private string __MessageDesc;

        public int RequestId
        {
            get
            {
                return this.__RequestId;
            }
            set
            {
                this.__RequestId = value;
            }
        }

        public string MessageId
        {
            get
            {
                return this.__MessageId;
            }
            set
            {
                this.__MessageId = value;
            }
        }

        public string MessageDesc
        {
            get
            {
                return this.__MessageDesc;
            }
            set
            {
                this.__MessageDesc = value;
            }
        }

        public virtual string Xml
        {
            get
            {
                return Serializer.ToXml(this, base.GetType());
            }
        }
        public static ResponseHeader FromXml(string Xml)
        {
            return (ResponseHeader) Serializer.FromXml(Xml, typeof(ResponseHeader));
        }
    }
}
