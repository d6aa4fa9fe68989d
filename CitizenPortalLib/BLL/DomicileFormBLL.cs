using System.Data;
using CitizenPortalLib.DAL;
using CitizenPortalLib.DataStructs;

namespace CitizenPortalLib.BLL
{
    public class DomicileFormBLL
    {
        public DataTable InsertDomicileData(DomicileForm_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("DomicileForm", Data, Columns, "ApplicantName", "MobileNo", "EmailID");
        }
    }
}
