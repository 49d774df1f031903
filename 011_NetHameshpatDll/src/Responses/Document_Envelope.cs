namespace NetHameshpatDll.Responses
{
    /// <summary>One signed document of a DocumentSI reply, as DocumentRequest reads it.</summary>
    public class Document_Envelope
    {
        public string SignaturePackage, Signature, SignedInfo, SignatureValue, KeyInfo, Object;
        public string DocumentOriginName, DocumentExtension, DocumentCreationDate, DocumentContent;
        public string Certificate, Subject, Issuer, CertBase64;
    }
}
