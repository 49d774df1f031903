using System;
using System.Xml.Serialization;
namespace NetHozlapCommon.Model.Common
    {
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("RequestHeader", Namespace = "", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18034")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class RequestHeaderWS
    {

        public RequestHeaderWS()
        {
            this.RequestId = 1;
            this.UserType = "תז";
        }

        [System.Xml.Serialization.XmlElementAttribute("RequestId", Order = 0)]
        public int RequestId { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("UserType", Order = 1)]
        public string UserType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("UserId", Order = 2)]
        public string UserId { get; set; }
    }
    }
