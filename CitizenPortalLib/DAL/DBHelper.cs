using System;
using System.Configuration;
using System.Data;
using MySqlConnector;

namespace CitizenPortalLib.DAL
{
    /// <summary>Calls the stored procedures of the MasterDB database.</summary>
    public static class DBHelper
    {
        /// <param name="parameters">pairs of "@Name", value</param>
        public static DataSet ExecuteDataSet(string procedure, params object[] parameters)
        {
            using (MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["MasterDB"].ConnectionString))
            using (MySqlCommand cmd = new MySqlCommand(procedure, con))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                for (int i = 0; i + 1 < parameters.Length; i += 2)
                {
                    cmd.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
                }
                DataSet ds = new DataSet();
                new MySqlDataAdapter(cmd).Fill(ds);
                return ds;
            }
        }

        public static DataTable ExecuteDataTable(string procedure, params object[] parameters)
        {
            DataSet ds = ExecuteDataSet(procedure, parameters);
            return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
        }

        /// <summary>The "@Column", value pairs of the listed properties of a model object.</summary>
        public static object[] ColumnParameters(object data, string[] columns)
        {
            object[] parameters = new object[columns.Length * 2];
            for (int i = 0; i < columns.Length; i++)
            {
                parameters[2 * i] = "@" + columns[i];
                parameters[2 * i + 1] = data.GetType().GetProperty(columns[i])?.GetValue(data, null);
            }
            return parameters;
        }
    }
}
