using System.Data;
using CitizenPortalLib.DAL;

namespace CitizenPortalLib.BLL
{
    public class G2GDashboardBLL
    {
        public DataTable GetDC_SubUserData(string DeptID)
        {
            return DBHelper.ExecuteDataTable("GetDC_SubUserDataSP", "@DeptID", DeptID);
        }

        public DataTable GetGrievnceDeptData()
        {
            return DBHelper.ExecuteDataTable("GetGrievnceDeptDataSP");
        }

        public DataTable countApplicationNo(string LoginID)
        {
            return DBHelper.ExecuteDataTable("CountApplicationNoSP", "@LoginID", LoginID);
        }

        public DataTable SearchGrievanceDataByClerk(string AppID, string FromDate, string ToDate, string LoginID, string Status, string Department)
        {
            return DBHelper.ExecuteDataTable("SearchGrievanceDataByClerkSP", "@AppID", AppID, "@FromDate", FromDate, "@ToDate", ToDate, "@LoginID", LoginID, "@Status", Status, "@Department", Department);
        }

        public DataTable GetDeptData(string Flag, string LoginID, string FromDate, string ToDate)
        {
            return DBHelper.ExecuteDataTable("GetDeptDataSP", "@Flag", Flag, "@LoginID", LoginID, "@FromDate", FromDate, "@ToDate", ToDate);
        }
    }
}
