// Stand-in for LegalCypherLib.Crypto, the maker's cipher for licence and office-identity values (not in the tree).
// It decodes nothing and encodes nothing: both calls give an empty string, so no such value is ever read or stored.
namespace LegalCypherLib
{
    public class Crypto
    {
        public string Encrypt(string value) { return string.Empty; }

        public string Decrypt(string value) { return string.Empty; }
    }
}
