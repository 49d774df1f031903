// HelperTorsaRa: turns a signed document (the DocumentEnvelope XML that SignerNetHozlap.Sign returns) into the open-case
// model's DocumentEnvelope (written here: in no file of the tree; BaseInsertXmlFile calls it for each attached document).
using NetHozlapCommon.Model.OpenCase;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon
{
    public class HelperTorsaRa
    {
        public BaseDocumentEnvelope GetDocumentModel(string signedDocumentXml) => Helper.Desrialize<BaseDocumentEnvelope>(signedDocumentXml);
    }
}
