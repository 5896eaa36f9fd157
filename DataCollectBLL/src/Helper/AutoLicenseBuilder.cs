using DataCollect.DAL;

namespace DataCollect.Helper
{
    /// <summary>Gives the shop a licence key from the stock of unused keys in the License table; it makes none.</summary>
    public static class AutoLicenseBuilder
    {
        /// <summary>A stocked licence key of the product, taken for the order sNumId (handed out once), "" when the stock is empty.</summary>
        public static string Get(int nSoftId, string sNumId) => new LicenseDAL().TakeStockLicense(nSoftId, sNumId)?.sLicense ?? "";
    }
}
