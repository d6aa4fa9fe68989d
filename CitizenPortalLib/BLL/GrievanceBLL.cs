using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using CitizenPortalLib.DataStructs;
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

        /// <summary>Stores the listed columns of the grievance (the others stay empty); returns Result "1", AppID, Mobile, ApplicantName.</summary>
        public DataTable InsertGrievance(Grievance_DT Data, string[] Columns)
        {
            List<object> parameters = new List<object>(DBHelper.ColumnParameters(Data, Columns));
            foreach (PropertyInfo property in typeof(Grievance_DT).GetProperties())
            {
                if (Array.IndexOf(Columns, property.Name) < 0) parameters.AddRange(new object[] { "@" + property.Name, null });
            }
            return DBHelper.ExecuteDataTable("InsertGrievanceSP", parameters.ToArray());
        }

        public DataTable GetGrievanceTypes()
        {
            return DBHelper.ExecuteDataTable("GetGrievanceTypesSP");
        }

        /// <summary>The departments whose name holds the prefix.</summary>
        public DataTable BindDept(string Prefix)
        {
            return DBHelper.ExecuteDataTable("BindDeptSP", "@Prefix", Prefix);
        }

        /// <summary>One row: the DistrictCode of a G2G user ("" when the user is no DC).</summary>
        public DataTable GetDeptUserDistrictCode(string LoginID)
        {
            return DBHelper.ExecuteDataTable("GetDeptUserDistrictCodeSP", "@LoginID", LoginID);
        }

        public DataTable GetConstituency()
        {
            return DBHelper.ExecuteDataTable("GetConstituencySP");
        }

        public DataTable GetState()
        {
            return DBHelper.ExecuteDataTable("GetStateSP");
        }

        public DataTable GetDistrict(string StateCode)
        {
            return DBHelper.ExecuteDataTable("GetDistrictSP", "@StateCode", StateCode);
        }

        public DataTable GetBlock(string DistrictCode)
        {
            return DBHelper.ExecuteDataTable("GetBlockSP", "@DistrictCode", DistrictCode);
        }

        public DataTable GetPanchayat(string SubDistrictCode)
        {
            return DBHelper.ExecuteDataTable("GetPanchayatSP", "@SubDistrictCode", SubDistrictCode);
        }
    }
}
