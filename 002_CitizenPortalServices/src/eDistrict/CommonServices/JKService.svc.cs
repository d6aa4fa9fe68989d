/*
 * A WCF service that answers a web client with JSON strings. Each lookup method asks a new
 * GrievanceBLL for a DataTable, copies every row into an anonymous Value/Text pair and serializes
 * the list with JavaScriptSerializer. The State, District, Block and Panchayat lookups each take a
 * code that filters the next list down. InsertGrievanceData stores a grievance through the same
 * BLL, then builds a ServiceResult from the returned row and sends an SMS.
 */
using CitizenPortalLib;
using CitizenPortalLib.BLL;
using CitizenPortalLib.DataStructs;
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web.Script.Serialization;
using System.Security.Cryptography;
using CitizenPortal.Services;
namespace CitizenPortal.Services
{
    /// <summary>
    /// Required means the host must run with ASP.NET compatibility mode enabled, or the service
    /// will not activate.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Required)]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple)]
    [GlobalErrorBehavior(typeof(GlobalErrorHandler))]
    public class JKService : ServiceBase, CitizenPortalLib.ServiceInterface.IJKService
    {
        public void DoWork()
        {

        }
        public string GetState()
        {

            System.Data.DataTable lstState = new GrievanceBLL().GetState();

            List<object> iData = new List<object>();
            // The reader walks the table's rows in order and is disposed when the loop ends.
            using (DataTableReader dr = lstState.CreateDataReader())
            {
                while (dr.Read())
                {
                    
                    // The cells stay typed objects, so the serializer writes them with their own
                    // JSON types.
                    iData.Add(   new { Value = dr["StateCode"], Text = dr["StateName"] });
                }
            }
            // An empty table gives "[]"; otherwise the result looks like
            // [{"Value":...,"Text":...}].
            return new JavaScriptSerializer().Serialize(iData);
        }
        public string GetDistrict(string prefix,string StateCode)
        {

            System.Data.DataTable lstDistrict = new GrievanceBLL().GetDistrict(StateCode);
            List<object> iData = new List<object>();
            using (DataTableReader dr = lstDistrict.CreateDataReader())
            {
                while (dr.Read())
                {
                    iData.Add(new { Value = dr["DistrictCode"], Text = dr["DistrictName"] });
                }
            }
            return new JavaScriptSerializer().Serialize(iData);
        }
        public string GetBlock(string prefix, string DistrictCode)
        {

            System.Data.DataTable lstBlock = new GrievanceBLL().GetBlock(DistrictCode);
            List<object> iData = new List<object>();
            using (DataTableReader dr = lstBlock.CreateDataReader())
            {
                while (dr.Read())
                {
                    iData.Add(new { Value = dr["BlockCode"], Text = dr["BlockName"] });
                }
            }
            return new JavaScriptSerializer().Serialize(iData);

        }
        public string GetPanchayat(string prefix, string SubDistrictCode)
        {
            System.Data.DataTable lstPanchayat = new GrievanceBLL().GetPanchayat(SubDistrictCode);
            List<object> iData = new List<object>();
            using (DataTableReader dr = lstPanchayat.CreateDataReader())
            {
                while (dr.Read())
                {
                    iData.Add(new { Value = dr["PanchayatCode"], Text = dr["PanchayatName"] });
                }
            }
            return new JavaScriptSerializer().Serialize(iData);
        }
        public string InsertGrievanceData(Grievance_DT Data)
        {
            // These column names go with Data to InsertGrievance.
            string[] Columns = new string[] { "GrievanceType", "Department", "ApplicantName", "Gender", "MobileNo", "EmailID", "CitizenType", "Address1", "Address2", "Country", "StateCode", "DistrictCode", "Constituency", "Pincode", "LodgedEarlier", "GrievanceDetail", "UploadedFile", "JSONData", "CreatedBy", "CreatedOn" };
            DataTable dtResults = null;
            string AppID = "";
            GrievanceBLL oBLL = new GrievanceBLL();
            // These defaults are what the caller gets if the insert returns no row: Status
            // "Error", intStatus 0 and an empty AppID.
            ServiceResult SR = new ServiceResult();
            SR.AppID = "";
            SR.Status = "Error";
            SR.intStatus = 0;
            // CreatedOn is set before serializing, so the stored JSON snapshot includes the
            // timestamp.
            Data.CreatedOn = DateTime.Now;
            // JSONData is cleared first, so the snapshot serialized next holds an empty JSONData
            // rather than any incoming value.
            Data.JSONData = "";       
             Data.JSONData = new JavaScriptSerializer().Serialize(Data);
            dtResults = oBLL.InsertGrievance(Data, Columns);

            // Only the first returned row is read; it carries the new AppID and the contact
            // details used below.
            if (dtResults.Rows.Count > 0)
            {
             AppID = dtResults.Rows[0]["AppID"].ToString();
             SR.AppID = AppID;
             SR.Status = "Success";
             SR.intStatus = 1;


             // The mobile number and name come from the returned row, not from Data, so the
             // message uses the values as stored.
             SendSMS(dtResults.Rows[0]["Mobile"].ToString(), "Dear " + dtResults.Rows[0]["ApplicantName"].ToString() + " Your Grievance has lodged successfully. Your Grievance ID is " + AppID + ". From ElriVel Govt.");
            }
            return new JavaScriptSerializer().Serialize(SR);
        }
        public string BindDept(string prefix)
        {
            // The method passes an empty string to BindDept in place of its own parameter.
            System.Data.DataTable lstDept = new GrievanceBLL().BindDept("");
            List<object> iData = new List<object>();
            using (DataTableReader dr = lstDept.CreateDataReader())
            {
                while (dr.Read())
                {
                    iData.Add(new { Value = dr["DeptID"], Text = dr["DepartmentName"] });
                }
            }
            return new JavaScriptSerializer().Serialize(iData);
        }
        public string GetGrievanceTypes()
        {
            System.Data.DataTable lstGType = new GrievanceBLL().GetGrievanceTypes();
            List<object> iData = new List<object>();
            using (DataTableReader dr = lstGType.CreateDataReader())
            {
                while (dr.Read())
                {
                    iData.Add(new { Value = dr["GrievanceID"], Text = dr["GrievanceName"] });
                }
            }
            return new JavaScriptSerializer().Serialize(iData);
        }
    }
}
