using DataCollect.DAL;

namespace DataCollect.Helper
{
    /// <summary>Gives the shop a licence key from the stock of unused keys in the License table; it makes none.</summary>
    public static class AutoLicenseBuilder
    {
        /// <summary>An unused licence key of the product, "" when the stock is empty.</summary>
        public static string Get(int nSoftId) => new LicenseDAL().GetUnusedLicense(nSoftId)?.sLicense ?? "";
    }
}
