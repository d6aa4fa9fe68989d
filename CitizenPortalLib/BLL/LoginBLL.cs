using System.Data;
using CitizenPortalLib.DAL;

namespace CitizenPortalLib.BLL
{
    public class LoginBLL
    {
        /// <summary>Tables[0]: the user row; Tables[1]: the user's roles.</summary>
        public DataSet GetUserData(string UserID, string UserType)
        {
            return DBHelper.ExecuteDataSet("GetUserDataSP", "@UserID", UserID, "@UserType", UserType);
        }

        public DataTable GetG2GDetail(string LoginID)
        {
            return DBHelper.ExecuteDataTable("GetG2GDetailSP", "@LoginID", LoginID);
        }

        public DataTable GetDeptProfileData()
        {
            return DBHelper.ExecuteDataTable("GetDeptProfileDataSP");
        }

        public DataTable GetDeptGrievanceSummary(string LoginID, string FromDate, string ToDate, string Department)
        {
            return DBHelper.ExecuteDataTable("GetDeptGrievanceSummarySP", "@LoginID", LoginID, "@FromDate", FromDate, "@ToDate", ToDate, "@Department", Department);
        }

        public DataTable GetDeptSummaryDataBasedOnDeptName(string Department, string Status)
        {
            return DBHelper.ExecuteDataTable("GetDeptSummaryDataBasedOnDeptNameSP", "@Department", Department, "@Status", Status);
        }

        public DataTable GetDeptDetails(string LoginID)
        {
            return DBHelper.ExecuteDataTable("GetDeptDetailsSP", "@LoginID", LoginID);
        }

        public DataTable GetG2GDashboard(string LoginID, int Department)
        {
            return DBHelper.ExecuteDataTable("GetG2GDashboardSP", "@LoginID", LoginID, "@Department", Department);
        }
    }
}
