using System.Data;
using CitizenPortalLib.DAL;
using CitizenPortalLib.DataStructs;

namespace CitizenPortalLib.BLL
{
    public class ForestBLL
    {
        public DataTable GetDivisionList()
        {
            return DBHelper.ExecuteDataTable("GetDivisionListSP");
        }

        public DataTable InsertAnglingData(AnglingForm_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("AnglingForm", Data, Columns, "FullName", "MobileNo", "EmailID");
        }

        public DataTable InsertTrackingData(TrackingForm_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("TrackingForm", Data, Columns, "FullName", "MobileNo", "EmailID");
        }

        public DataTable InsertUttrajiviCertificateData(UttrajiviCertificate_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("UttrajiviCertificate", Data, Columns, "ApplicantName", "MobileNo", "EmailID");
        }
    }
}
