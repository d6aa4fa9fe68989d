using System;


using System.Data;

using System.Linq;

using System.Web;

using System.Web.UI;

using System.Web.UI.WebControls;

using CitizenPortal.Security;

using CitizenPortalLib.BLL;

using CitizenPortalLib.DAL;

using CitizenPortalLib;



namespace CitizenPortal

{
    public class WebForm1 : System.Web.UI.Page

    {

        protected System.Web.UI.HtmlControls.HtmlForm form1;



        protected void Page_Load(object sender, EventArgs e)

        {

            string PKey = "", Id = "";

            PKey = System.Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["PKey"]);



            if (Request.QueryString["Mode"] != null && Request.QueryString["Mode"].ToString() == "Test")

            {

                if (Request.QueryString["PKey"] != null && System.Convert.ToString(Request.QueryString["PKey"]).Equals(PKey)

                   && Request.QueryString["Id"] != null && Request.QueryString["Id"].ToString() != "")

                {

                    Id = Request.QueryString["Id"].ToString();



                    string HomePage = "";

                    DataSet ds = new DataSet();

                    /*** The following method will verify the user and returns user details  **/

                    /*** for authentication to Admin portal only.                            **/

                    ds = new LoginBLL().GetUserData(Id, "G2G");



                    DataTable dt = ds.Tables[0];

                    DataTable dt1 = ds.Tables[1];

                    if (dt.Rows.Count == 0)

                    {

                        return;

                    }



                    CustomPrincipalSerializeModel serializeModel = new CustomPrincipalSerializeModel();

                    serializeModel.UserID = dt.Rows[0]["UserID"].ToString();

                    serializeModel.LoginID = dt.Rows[0]["Username"].ToString();

                    serializeModel.FirstName = dt.Rows[0]["FirstName"].ToString();

                    serializeModel.LastName = dt.Rows[0]["LastName"].ToString();



                    serializeModel.roles = dt1.Rows[0]["Roles"].ToString().Split(',');



                    HomePage = dt.Rows[0]["HomePage"].ToString();



                    string userData = Newtonsoft.Json.JsonConvert.SerializeObject(serializeModel);



                    string authTicket = System.Web.Security.FormsAuthentication.Encrypt

                        (new System.Web.Security.FormsAuthenticationTicket(

                        1,

                        dt.Rows[0]["Email"].ToString(),

                        DateTime.Now,

                        DateTime.Now.AddMinutes(15),

                        false,

                        userData));



                    HttpCookie faCookie = new HttpCookie(System.Web.Security.FormsAuthentication.FormsCookieName, authTicket);



                    Response.Cookies.Add(faCookie);



                    //Populate session variables required for Admin Portal.



                    string Token = Guid.NewGuid().ToString();

                    Session["AuthToken"] = Token;

                    Response.Cookies.Add(new HttpCookie("AuthToken", Token));



                    Id = dt.Rows[0]["UserID"].ToString();

                    if (Id.ToUpper() == "SUPERADMIN")

                    {

                        Session["AppUserType"] = "SUPERADMIN";

                    }

                    else

                    {

                        Session["AppUserType"] = "CLERK";

                    }





                    if (serializeModel.roles.Contains("Admin"))

                    {

                        return;

                    }

                    else if (serializeModel.roles.Contains("User"))

                    {

                        return;

                    }

                    else if (serializeModel.roles.Contains("Citizen"))

                    {



                    }

                    else if (serializeModel.roles.Contains("Desk1") || serializeModel.roles.Contains("Desk2") || serializeModel.roles.Contains("Desk3")

                        || serializeModel.roles.Contains("Desk4") || serializeModel.roles.Contains("Desk5"))

                    {

                        AssignSessionValuesG2G(Id);

                    }



                    Session["HomePage"] = HomePage;

                    Response.Redirect(HomePage);

                }

            }

        }



        private void AssignSessionValuesG2G(string LoginID)

        {

            DataTable dt = new LoginBLL().GetG2GDetail(LoginID);



            Session["G2GID"] = dt.Rows[0]["LoginID"].ToString();

            Session["LoginID"] = dt.Rows[0]["LoginID"].ToString();

            Session["FullName"] = dt.Rows[0]["FullName"].ToString();

            Session["Role"] = dt.Rows[0]["Role"].ToString();

            Session["CurrentCulture"] = "en-GB";







            Session["__SessionHelper__"] = "";

            Session["sRole"] = dt.Rows[0]["Role"].ToString();



            Session["UserType"] = "G2G";



            Session["Department"] = dt.Rows[0]["Department"].ToString();

            Session["DeskType"] = dt.Rows[0]["DeskType"].ToString();

        }



    }

}
