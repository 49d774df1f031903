/*
 * Declares an internal helper class in LegalPdf.Helper with no members.
 */
namespace LegalPdf.Helper
{
    internal class RegExHelper
    {
    }
}
