using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CitizenPortalLib.DAL
{
    /// <summary>Stores the applications of the citizen services, each in its own table.</summary>
    public static class ApplicationDAL
    {
        /// <summary>Stores the listed properties of an application as a row of its table (InsertApplicationSP) and returns the row
        /// the services read: Result, AppID, MobileNo, Name, DateTime, MailID, CCMailID, BCCMailID, Subject, MailText
        /// (Name, MobileNo and MailID are the values of the columns named).</summary>
        public static DataTable Insert(string Table, object Data, string[] Columns, string NameColumn, string MobileColumn, string MailColumn)
        {
            object[] values = DBHelper.ColumnParameters(Data, Columns);
            JObject row = new JObject();
            for (int i = 0; i < Columns.Length; i++)
            {
                row[Columns[i]] = new JValue(values[2 * i + 1]);
            }
            return DBHelper.ExecuteDataTable("InsertApplicationSP", "@TableName", Table, "@Data", row.ToString(Formatting.None),
                "@NameColumn", NameColumn, "@MobileColumn", MobileColumn, "@MailColumn", MailColumn);
        }
    }
}
