using System;
using System.Data.SqlClient;
namespace alvonor
{
    /// <summary>
    /// Provides the ability to quickly generate data source connection strings.
    /// </summary>
    [Serializable]
    public class SqlConnectBuilder
    {

        private string m_ServerName;
        private string _DefaultDBName;
        private bool m_IntegratedSecurity;
        private string m_User;
        private string _Password;

        /// <summary>
        /// Runs once, before the first use of the type.
        /// </summary>
        static SqlConnectBuilder()
        {
            alvonor.Attributes.Specification.PrintSetter();
            alvonor.Attributes.Specification.FindSetter();
            NewClass();
            ReflectClass();
        }

        /// <summary>
        /// Returns or sets the sql server name to connect to.
        /// </summary>
        public string ServerName
        {
            get { return this.m_ServerName; }
            set { this.m_ServerName = value; }

        }

        /// <summary>
        /// Returns or sets the name of the database to which the database connection is opened by default.
        /// </summary>
        public string DefaultDBName
        {
            get { return this._DefaultDBName; }
            set { this._DefaultDBName = value; }
        }

        /// <summary>
        /// Windows whether to use integrated security to login sql server.
        /// </summary>
        public bool IntegratedSecurity
        {
            get { return this.m_IntegratedSecurity; }
            set { this.m_IntegratedSecurity = value; }
        }

        /// <summary>
        /// Returns or sets the user id used when connecting to Sql Server.
        /// </summary>
        public string User
        {
            get { return this.m_User; }
            set { this.m_User = value; }
        }

        /// <summary>
        /// Returns or sets the password used when connecting to SQL Server.
        /// </summary>
        public string Password
        {
            get { return this._Password; }
            set { this._Password = value; }
        }


        /// <summary>
        /// Get database connection string.
        /// </summary>
        /// <returns>The current DbConnection string used to connect to the database.</returns>
        public string GetConnectString()
        {
            // Returns the same text as ToString, built fresh from the current property values on
            // each call.
            return this.ToString();
        }

        /// <summary>
        /// Returns the current setting DbConnection string
        /// </summary>
        /// <returns>Returns the DbConnection string of the current setting</returns>
        public string ToString()
        {
            // Builds the string through SqlConnectionStringBuilder so values containing ';' or '='
            // are quoted, not split into extra keywords.
            var obj = new SqlConnectionStringBuilder();

            obj.DataSource = ServerName;
            // IntegratedSecurity is always written, even when User and Password are also set; the
            // flag decides which credentials the server uses.
            obj.IntegratedSecurity = IntegratedSecurity;

            // Empty user, password or database is left out of the string instead of being written
            // as an empty value, so the driver defaults apply.
            if (!String.IsNullOrEmpty(User))
            {
                obj.UserID = User;
            }

            if (!String.IsNullOrEmpty(Password))
            {
                obj.Password = Password;
            }

            if (!String.IsNullOrEmpty(DefaultDBName))
            {
                obj.InitialCatalog = DefaultDBName;
            }

            string connectionStr = obj.ConnectionString;
            return connectionStr;
        }

        internal static SqlConnectBuilder WriteClass;
        internal static bool ChangeClass()
        {
            return true;
        }

        internal static SqlConnectBuilder UpdateClass()
        {
            return null;
        }

        internal static object InitClass(int index)
        {
            return null;
        }

        internal static void CallClass()
        {
        }
        
        internal static void NewClass()
        {
        }

        internal static void ReflectClass()
        {
        }
    }
}
