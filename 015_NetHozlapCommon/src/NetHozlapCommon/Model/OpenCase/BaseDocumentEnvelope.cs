/*
 * Holds a document with its XML digital signature, in a tree shaped after the XML-DSig Signature
 * element. The tree has SignedInfo with the canonicalization, signature and digest methods plus
 * the digest value, the SignatureValue, an RSA KeyInfo, an Object carrying the document content,
 * and a separate certificate dataset. Each constructor creates its child nodes, so a new
 * BaseDocumentEnvelope already holds the full tree down to the leaves and serializes every element
 * even before values are set. The classes only hold strings; nothing here computes, encodes or
 * checks a digest, key or signature.
 */
namespace NetHozlapCommon.Model.OpenCase
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Xml;
    using System.Xml.Serialization;

    [XmlType("DocumentEnvelope")]
    public class BaseDocumentEnvelope
    {
        public BaseDocumentEnvelope()
        {
            Signatures = new SignaturesNode();
        }

        public SignaturesNode Signatures { get; set; }

        public class SignaturesNode
        {
                    public SignaturesNode()
                    {
                        SignaturePackage = new SignaturePackageNode();
                    }
            public  SignaturePackageNode SignaturePackage { get; set; }

            /// <summary>
            /// XmlRoot only affects this type when it is serialized as the root; when it is reached
            /// through SignaturesNode, the member's own attributes decide the element's namespace.
            /// </summary>
            [XmlRoot(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
            public class SignaturePackageNode
            {
                public SignaturePackageNode()
                {
                    Signature = new SignatureNode();
                    cc = new CertificateDatasetNode();
                }
                public SignatureNode Signature { get; set; }

                /// <summary>
                /// The property is named cc, but the element is CertificateDataset in the empty
                /// namespace, so renaming the property does not change the XML.
                /// </summary>
                [XmlElement(ElementName = "CertificateDataset", Namespace = "")]
                public CertificateDatasetNode cc { get; set; }

                public class CertificateDatasetNode
                {
                    public CertificateDatasetNode()
                    {
                            Certificate = new CertificateNode();
                    }
                    public CertificateNode Certificate { get; set; }

                    public class CertificateNode
                    {
                        public string Subject { get; set; }

                        public string Issuer { get; set; }

                        public string CertBase64 { get; set; }
                    }
                }


                /// <summary>
                /// Holds the document itself: its name, extension, creation time and content, all
                /// strings with no format enforced here.
                /// </summary>
                [XmlRoot(Namespace = "")]
                public class ObjectNode
                {
                    /// <summary>
                    /// Id defaults to an empty string, so an Id attribute is written even when
                    /// unset. In XML-DSig, a Reference URI made of # followed by this Id points at
                    /// this Object.
                    /// </summary>
                    [XmlAttribute("Id")]
                    public string Id = "";

                    public string DocumentOriginName { get; set; }

                    public string DocumentExtension { get; set; }

                    public string DocumentCreationDate { get; set; }

                    public string DocumentContent { get; set; }
                }

                public class KeyInfoNode
                {
                    public KeyInfoNode()
                    {
                        KeyValue = new KeyValueNode();
                    }

                    public KeyValueNode KeyValue { get; set; }

                    [XmlRoot(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
                    public class KeyValueNode
                    {
                        public KeyValueNode()
                        {
                            RSAKeyValue = new RSAKeyValueNode();
                        }

                        public RSAKeyValueNode RSAKeyValue { get; set; }

                        public class RSAKeyValueNode
                        {
                            //Base64Binary
                            public string Modulus { get; set; }
                            //Base64Binary
                            public string Exponent { get; set; }
                        }
                    }
                }

    /// <summary>
    /// Signature root: the constructor creates SignedInfo, KeyInfo and Object so all three are
    /// present, while SignatureValue stays null and is left out until set.
    /// </summary>
    public class SignatureNode
                {
                            public SignatureNode()
                            {
                                    SignedInfo = new SignedInfoNode();
                                    KeyInfo = new KeyInfoNode();
                                    Object = new ObjectNode();
                            }
                    [XmlAttribute("xmlns")]
                    public string xmlns = "http://www.w3.org/2000/09/xmldsig#";

                    public SignedInfoNode SignedInfo { get; set; }

                    public string SignatureValue { get; set; }

                    public KeyInfoNode KeyInfo { get; set; }

                    public ObjectNode Object { get; set; }

                    public class SignedInfoNode
                    {
                        public SignedInfoNode()
                        {
                            Reference = new ReferenceNode();
                            CanonicalizationMethod = new CanonicalizationMethodNode();
                            SignatureMethod = new SignatureMethodNode();
                        }

                        public CanonicalizationMethodNode CanonicalizationMethod { get; set; }

                        public SignatureMethodNode SignatureMethod { get; set; }

                        public ReferenceNode Reference { get; set; }

                        public class ReferenceNode
                        {
                            /// <summary>
                            /// URI defaults to an empty string, so it is written as an empty
                            /// attribute until a value naming what the digest covers is assigned.
                            /// </summary>
                            [XmlAttribute("URI")]
                            public string URI = "";

                            public ReferenceNode()
                            {
                                DigestMethod = new DigestMethodNode();
                            }

                            public DigestMethodNode DigestMethod { get; set; }

                            public string DigestValue { get; set; }

                            public class DigestMethodNode
                            {
                                /// <summary>
                                /// Algorithm fields here and in the two classes below default to
                                /// empty strings, so each method element carries an empty Algorithm
                                /// attribute until a value is assigned.
                                /// </summary>
                                [XmlAttribute("Algorithm")]
                                public string Algorithm = "";
                            }
                        }

                        public class CanonicalizationMethodNode
                        {
                            [XmlAttribute("Algorithm")]
                            public string Algorithm = "";
                        }

                        public class SignatureMethodNode
                        {
                            [XmlAttribute("Algorithm")]
                            public string Algorithm = "";
                        }
                    }
                }
            }
        }
    }
}
