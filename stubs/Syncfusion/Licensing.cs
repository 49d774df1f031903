// Stand-in for Syncfusion.Licensing (paid library's licence check): keeps the check in force and always refuses;
// no key is made or accepted.
namespace Syncfusion.Licensing
{
    public enum Platform { FileFormats, WindowsForms }

    public static class SyncfusionLicenseProvider
    {
        public static bool ValidateLicense(Platform platform) => false;
    }
}
