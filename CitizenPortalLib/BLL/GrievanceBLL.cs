using System.Data;
using CitizenPortalLib.DAL;

namespace CitizenPortalLib.BLL
{
    public class GrievanceBLL
    {
        /// <summary>Tables[0]: the departments; Tables[1]: the user's region (RegionCode).</summary>
        public DataSet BindDept_DCUser(string LoginID)
        {
            return DBHelper.ExecuteDataSet("BindDept_DCUserSP", "@LoginID", LoginID);
        }

        public DataTable GetJKDistrict(string RegionCode)
        {
            return DBHelper.ExecuteDataTable("GetJKDistrictSP", "@RegionCode", RegionCode);
        }
    }
}
