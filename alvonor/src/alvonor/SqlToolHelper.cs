using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
namespace alvonor
{
    /// <summary>
    ///   Provides many shortcut methods for the Sql database.
    /// </summary>
    public class SqlToolHelper
    {
        internal static SqlToolHelper SearchClass;
        
        /// <summary>
        /// Sql server database query gets a field value of the first record in the result
        /// </summary>
        /// <param name="sql">Query Sql statement or storage process</param>
        /// <param name="connectionString">database connection string</param>
        /// <param name="commandType">Query type</param>
        /// <param name="parameters">Query parameters</param>
        /// <returns>Returns the value of a data type based on the actual return type</returns>
        public static string GetStringValue(string sql, string connectionString, CommandType commandType, SqlParameter[] parameters)
        {

            using (var my_conn = new SqlConnection(connectionString))
            {
                using (var cmd = my_conn.CreateCommand())
                {
                    cmd.CommandType = commandType;
                    // 4000 * 60 = 240000 seconds, about 66.7 hours; every query method in this
                    // class uses the same timeout.
                    cmd.CommandTimeout = 4000 * 60;
                    cmd.CommandText = sql;

                    // Parameters must be attached before the command runs; how a null array is
                    // handled is up to SqlHelper.AttachParameters.
                    SqlHelper.AttachParameters(cmd, parameters);
                    my_conn.Open();

                    var re = cmd.ExecuteScalar();

#pragma warning disable S1905 // Redundant casts should be removed
                    // Both no rows (null) and a SQL NULL (DBNull) give null; a value of another
                    // type throws InvalidCastException.
                    return re == null || re == DBNull.Value ? null : (string)re;
#pragma warning restore S1905 // Redundant casts should be removed
                }
            }

        }

        /// <summary>
        ///   Sql Serverdatabase query gets an int type from the first field of the first record in the result Field value
        /// </summary>
        /// <param name="sql">Query Sql statement or storage process</param>
        /// <param name="connectionString">database connection string</param>
        /// <param name="commandType">Query type</param>
        /// <param name="parameters">Query parameters</param>
        /// <returns>The first field value of the first record in the result of the query</returns>
        public static int GetInt32Value(string sql, string connectionString, CommandType commandType, SqlParameter[] parameters)
        {

            using (var my_conn = new SqlConnection(connectionString))
            {
                using (var cmd = my_conn.CreateCommand())
                {
                    cmd.CommandType = commandType;
                    cmd.CommandTimeout = 4000 * 60;
                    cmd.CommandText = sql;

                    SqlHelper.AttachParameters(cmd, parameters);
                    my_conn.Open();

                    var re = cmd.ExecuteScalar();

                    // Unboxing needs an exact int: no rows, NULL, bigint or decimal results all
                    // throw here.
                    return (int)re;

                }
            }


        }

        /// <summary>
        ///   Sql Serverdatabase query gets a collection of a field in all records in the result
        /// </summary>
        /// <param name="sql">Query Sql statement or storage process</param>
        /// <param name="connectionString">database connection string</param>
        /// <param name="commandType">Query type</param>
        /// <param name="parameters">Query parameters</param>
        /// <returns>Value collection of a field in all records of the query result</returns>
        public static List<string> GetStringValueList(string sql, string connectionString, CommandType commandType, SqlParameter[] parameters)
        {
            // Returns an empty list when the query yields no rows.
            var list = new List<string>();
            using (var my_conn = new SqlConnection(connectionString))
            {
                using (var cmd = my_conn.CreateCommand())
                {
                    cmd.CommandType = commandType;
                    cmd.CommandTimeout = 4000 * 60;
                    cmd.CommandText = sql;

                    SqlHelper.AttachParameters(cmd, parameters);
                    my_conn.Open();

                    // The reader is closed explicitly below, but if a row throws, closing the
                    // connection at the end of the using block ends it.
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // Only the first column is read; a NULL or non-string value throws
                        // InvalidCastException and the partial list is lost.
                        list.Add((string)reader.GetValue(0));
                    }
                    reader.Close();
                }
            }

            return list;
        }

        /// <summary>
        /// Sql Serverdatabase query obtains a collection of one of the fields in all records in the result
        /// </summary>
        /// <param name="sql">Query Sql statement or storage process</param>
        /// <param name="connectionString">database connection string</param>
        /// <param name="commandType">Query type</param>
        /// <param name="parameters">Query parameters</param>
        /// <returns>Value collection of a field in all records of the query result</returns>
        public static List<int> GetInt32ValueList(string sql, string connectionString, CommandType commandType, SqlParameter[] parameters)
        {
            var list = new List<int>();
            using (var my_conn = new SqlConnection(connectionString))
            {
                using (var cmd = my_conn.CreateCommand())
                {
                    cmd.CommandType = commandType;
                    cmd.CommandTimeout = 4000 * 60;
                    cmd.CommandText = sql;

                    SqlHelper.AttachParameters(cmd, parameters);
                    my_conn.Open();

                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // The value must unbox to int exactly; NULL or another numeric type
                        // throws.
                        list.Add((int)reader.GetValue(0));
                    }
                    reader.Close();
                }
            }

            return list;
        }

        /// <summary>
        /// Sql Serverdatabase query gets the collection of all records in the result
        /// </summary>
        /// <typeparam name="T">object type</typeparam>
        /// <param name="sql">Query Sql statement or storage process</param>
        /// <param name="connectionString">database connection string</param>
        /// <param name="commandType">Query type</param>
        /// <param name="parameters">Query parameters</param>
        /// <param name="cacheKey">Cache key name used for cache</param>
        /// <returns>Collections of all records in the query results</returns>
        public static List<T> GetModelListBySql<T>(string sql, string connectionString, CommandType commandType, SqlParameter[] parameters, string cacheKey)
        {
            
            var list = new List<T>();

            using (var my_conn = new SqlConnection(connectionString))
            {
                using (var cmd = my_conn.CreateCommand())
                {
                    cmd.CommandType = commandType;
                    cmd.CommandTimeout = 4000 * 60;
                    cmd.CommandText = sql;

                    SqlHelper.AttachParameters(cmd, parameters);
                    my_conn.Open();

                    var reader = cmd.ExecuteReader();
                    // Column names are read once, before the loop, and passed to the mapper for
                    // every row.
                    var columns = SqlToolHelper.GetReaderColumns(reader);
                    while (reader.Read())
                    {
                        // The cast to T throws if MapValue returns an object of another type.
                        var temp = (T)SqlEntityMapper.MapValue(typeof(T), reader, columns, cacheKey);
                        list.Add(temp);
                    }
                    reader.Close();
                }
            }

            return list;

        }

        /// <summary>
        /// Sql Serverdatabase query gets the collection of all records in the result
        /// </summary>
        /// <typeparam name="T">object type</typeparam>
        /// <param name="sql">Query Sql statement or storage process</param>
        /// <param name="connectionString">database connection string</param>
        /// <param name="commandType">Query type</param>
        /// <param name="parameters">Query parameters</param>
        /// <param name="cacheKey">Cache key name used for cache</param>
        /// <returns>Collections of all records in the query results</returns>
        public static List<T> GetModelListByProc<T>(string sql, string connectionString, CommandType commandType, SqlParameter[] parameters, string cacheKey)
        {
            
            // This method does the same as GetModelListBySql; commandType alone decides whether
            // sql is run as text or as a stored procedure.
            var list = new List<T>();

            using (var my_conn = new SqlConnection(connectionString))
            {
                using (var cmd = my_conn.CreateCommand())
                {
                    cmd.CommandType = commandType;
                    cmd.CommandTimeout = 4000 * 60;
                    cmd.CommandText = sql;

                    SqlHelper.AttachParameters(cmd, parameters);
                    my_conn.Open();

                    var reader = cmd.ExecuteReader();
                    var columns = SqlToolHelper.GetReaderColumns(reader);
                    while (reader.Read())
                    {
                        var temp = (T)SqlEntityMapper.MapValue(typeof(T), reader, columns, cacheKey);
                        list.Add(temp);
                    }
                    reader.Close();
                }

                return list;
            }

        }

        /// <summary>
        /// Sql Serverdatabase query gets the first record in the result
        /// </summary>
        /// <typeparam name="T">object type</typeparam>
        /// <param name="sql">Query Sql statement or storage process</param>
        /// <param name="connectionString">database connection string</param>
        /// <param name="commandType">Query type</param>
        /// <param name="parameters">Query parameters</param>
        /// <param name="cacheKey">Cache key name used for cache</param>
        /// <returns>The first record in the query result</returns>
        public static T GetModelBySql<T>(string sql, string connectionString, CommandType commandType, SqlParameter[] parameters, string cacheKey)
        {
            using (var my_conn = new SqlConnection(connectionString))
            {
                using (var cmd = my_conn.CreateCommand())
                {
                    cmd.CommandType = commandType;
                    cmd.CommandTimeout = 4000 * 60;
                    cmd.CommandText = sql;

                    SqlHelper.AttachParameters(cmd, parameters);
                    my_conn.Open();

                    var reader = cmd.ExecuteReader();
                    var columns = SqlToolHelper.GetReaderColumns(reader);
                    // Only the first row is mapped; any further rows are ignored.
                    if (reader.Read())
                    {
                        var temp = (T)SqlEntityMapper.MapValue(typeof(T), reader, columns, cacheKey);
                        reader.Close();
                        return temp;
                    }
                    reader.Close();
                    // No rows gives default(T): null for classes, the zero value for structs.
                    return default(T);
                }
            }

        }

        /// <summary>
        /// Sql Serverdatabase get Sql statement or storage process query SqlDataReader all field names of the results
        /// </summary>
        /// <param name="reader">Sql statement or Query result data collector</param>
        /// <returns>All field name string collection in SqlDataReader</returns>
        public static List<string> GetReaderColumns(SqlDataReader reader)
        {
            var list = new List<string>();
            // Names come in column order; duplicate names are kept as they are.
            for (int ix = 0; ix < reader.FieldCount; ++ix)
            {
                list.Add(reader.GetName(ix));
            }

            return list;
        }

        /// <summary>
        /// Sql Serverdatabase query gets the collection of all records in the result
        /// </summary>
        /// <typeparam name="T">object type</typeparam>
        /// <param name="sql">Query Sql statement or storage process</param>
        /// <param name="connectionString">database connection string</param>
        /// <param name="commandType">Query type</param>
        /// <param name="parameters">Query parameters</param>
        /// <param name="cacheKey">Cache key name used for cache</param>
        /// <param name="columnNames">This returned value is used to record all field names in the executed SqlDataReader</param>
        /// <returns>Collections of all records in the query results</returns>

        public static List<T> GetModelListBySql<T>(string sql, string connectionString, CommandType commandType, SqlParameter[] parameters, string cacheKey, out List<string> columnNames)
        {
            var list = new List<T>();

            using (var my_conn = new SqlConnection(connectionString))
            {
                using (var cmd = my_conn.CreateCommand())
                {
                    cmd.CommandType = commandType;
                    cmd.CommandTimeout = 4000 * 60;
                    cmd.CommandText = sql;

                    SqlHelper.AttachParameters(cmd, parameters);
                    my_conn.Open();

                    var reader = cmd.ExecuteReader();
                    var columns = SqlToolHelper.GetReaderColumns(reader);
                    while (reader.Read())
                    {
                        var temp = (T)SqlEntityMapper.MapValue(typeof(T), reader, columns, cacheKey);
                        list.Add(temp);
                    }

                    reader.Close();
                    // columnNames is assigned only after reading finishes, so if an exception
                    // leaves the method the out value is never seen.
                    columnNames = columns;
                }
            }

            return list;

        }

        /// <summary>
        ///  Sql Serverdatabase query obtains the collection of all records in the result, and the query results SqlDataReader can be returned outside
        /// </summary>
        /// <typeparam name="T">object type</typeparam>
        /// <param name="sql">Query Sql statement or storage process</param>
        /// <param name="connectionString">database connection string</param>
        /// <param name="commandType">Query type</param>
        /// <param name="parameters">Query parameters</param>
        /// <param name="cacheKey">Cache key name used for cache</param>
        /// <param name="columnNames">This returned value is used to record all field names in the executed SqlDataReader</param>
        /// <returns>Collections of all records in the query results</returns>
        public static List<T> GetModelListByProc<T>(string sql, string connectionString, CommandType commandType, SqlParameter[] parameters, string cacheKey, out List<string> columnNames)
        {

            var list = new List<T>();

            using (var my_conn = new SqlConnection(connectionString))
            {
                using (var cmd = my_conn.CreateCommand())
                {
                    cmd.CommandType = commandType;
                    cmd.CommandTimeout = 4000 * 60;
                    cmd.CommandText = sql;

                    SqlHelper.AttachParameters(cmd, parameters);
                    my_conn.Open();

                    var reader = cmd.ExecuteReader();
                    var columns = SqlToolHelper.GetReaderColumns(reader);
                    while (reader.Read())
                    {
                        var temp = (T)SqlEntityMapper.MapValue(typeof(T), reader, columns, cacheKey);
                        list.Add(temp);
                    }
                    reader.Close();
                    columnNames = columns;
                }

                return list;

            }

        }

        /// <summary>
        /// Sql Serverdatabase query gets the first record in the result, and the SqlDataReader of the query result can be returned as output
        /// </summary>
        /// <typeparam name="T">object type</typeparam>
        /// <param name="sql">Query Sql statement or storage process</param>
        /// <param name="connectionString">database connection string</param>
        /// <param name="commandType">Query type</param>
        /// <param name="parameters">Query parameters</param>
        /// <param name="cacheKey">Cache key name used for cache</param>
        /// <param name="columnNames">This returned value is used to record all field names in the executed SqlDataReader</param>
        /// <returns>The first record in the query result</returns>

        public static T GetModelBySql<T>(string sql, string connectionString, CommandType commandType, SqlParameter[] parameters, string cacheKey, out List<string> columnNames)
        {
            using (var my_conn = new SqlConnection(connectionString))
            {
                using (var cmd = my_conn.CreateCommand())
                {
                    cmd.CommandType = commandType;
                    cmd.CommandTimeout = 4000 * 60;
                    cmd.CommandText = sql;

                    SqlHelper.AttachParameters(cmd, parameters);
                    my_conn.Open();

                    var reader = cmd.ExecuteReader();
                    var columns = SqlToolHelper.GetReaderColumns(reader);

                    // Starts at default(T) so the same return path serves both the empty and the
                    // found case.
                    T temp = default(T);
                    if (reader.Read())
                    {
                        temp = (T)SqlEntityMapper.MapValue(typeof(T), reader, columns, cacheKey);

                    }
                    reader.Close();
                    columnNames = columns;
                    return temp;

                }
            }

        }

        internal static bool SortClass()
        {
            return true;
        }

        internal static SqlToolHelper TestClass()
        {
            return null;
        }

        internal static void IncludeClass()
        {
        }
        
        internal static void InsertClass()
        {
        }

        internal static void PopClass()
        {
        }
        
        internal static void CountClass()
        {
        }
    }
}
