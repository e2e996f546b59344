/*
 * Runs SQL text against the database named by the "Lyyenroll" connection string. The provider is
 * chosen by that setting's ProviderName. Each call opens its own connection and disposes it before
 * returning.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace brivatro
{
    public class MYSQL
    {
        /// <summary>
        /// Set by Program from the first command-line argument.
        /// </summary>
        public static string Admin;

        /// <summary>
        /// The caller owns the open connection and must dispose it.
        /// </summary>
        private static DbConnection Open()
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["Lyyenroll"];
            DbConnection conn = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection();
            conn.ConnectionString = setting.ConnectionString;
            conn.Open();
            return conn;
        }

        /// <summary>
        /// Loads every row before the reader and connection are disposed, so the table stays usable
        /// after the call.
        /// </summary>
        public static DataTable dt(string sql)
        {
            using (DbConnection conn = Open())
            using (DbCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                DataTable table = new DataTable();
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    table.Load(reader);
                }
                return table;
            }
        }

        public static string Scalar(string sql)
        {
            using (DbConnection conn = Open())
            using (DbCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                // No row or a NULL first cell both come back as "" through Convert.ToString.
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }

        public static int NonQuery(string sql)
        {
            using (DbConnection conn = Open())
            using (DbCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
