using System.Data;
using CitizenPortalLib.DAL;
using CitizenPortalLib.DataStructs;

namespace CitizenPortalLib.BLL
{
    public class BirthBLL
    {
        /// <summary>Stores a birth registration; the informant (BName, BMobile) is the applicant.</summary>
        public DataTable Insert(Birth_DT Data, string[] Columns)
        {
            return ApplicationDAL.Insert("BirthRegistration", Data, Columns, "BName", "BMobile", null);
        }
    }
}
