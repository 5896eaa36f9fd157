using alvonor;
using Cross.Models;
using DataCollect.Models;
using ixnotia.Util;
using MySql.Data.MySqlClient;

namespace DataCollect.DAL
{
    /// <summary>
    /// Reads ProductInfo in the default database. Product2024DAL runs the same queries against the
    /// Cross database.
    /// </summary>
    public class ProductDAL : MySql_BaseDAL<ProductModel>
    {
        public bool ExistProduct(int nSoftId)
            => Exist("nSoftId=@nSoftId", new[] { new MySqlParameter("@nSoftId", nSoftId) });

        /// <summary>
        /// Callers treat a null result as an unknown product.
        /// </summary>
        public ProductModel GetProduct(int nSoftId)
            => GetModel(ColListHelper.GetSelectCols<ProductModel>(), "nSoftId=@nSoftId", new[] { new MySqlParameter("@nSoftId", nSoftId) });
    }

    /// <summary>Product2024 lives in the Cross database, as Product2024BLL reads it.</summary>
    public class Product2024DAL : MySql_BaseDAL<Product2024Model>
    {
        public bool ExistProduct(int nSoftId)
            => Exist("nSoftId=@nSoftId", new[] { new MySqlParameter("@nSoftId", nSoftId) }, EDataQueryType.Cross);

        public Product2024Model GetProduct(int nSoftId)
            => GetModel(ColListHelper.GetSelectCols<Product2024Model>(), "nSoftId=@nSoftId", new[] { new MySqlParameter("@nSoftId", nSoftId) }, EDataQueryType.Cross);
    }
}
