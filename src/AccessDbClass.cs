using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Common
{
    /// <summary>
    /// The program's database. The provider and the connection string come from the connection
    /// setting "caltadex" in the config file: System.Data.OleDb opens an Access file, and where no
    /// Access engine exists Mono.Data.Sqlite opens the same tables in SQLite.
    /// </summary>
    public class AccessDbClass
    {
        private DbConnection conn;

        public AccessDbClass()
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["caltadex"];
            conn = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection();
            conn.ConnectionString = setting.ConnectionString;
            conn.Open();
        }

        /// <summary>
        /// Runs a select and returns its rows, columns in the order the query gives them.
        /// </summary>
        public DataTable SelectToDataTable(string SQL)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = SQL;
            DataTable myTable = new DataTable();
            using (DbDataReader reader = cmd.ExecuteReader())
            {
                myTable.Load(reader);
            }
            return myTable;
        }

        public void Close()
        {
            conn.Close();
        }
    }
}
