using System;


using System.Data;

using System.Linq;

using System.Web;

using System.Web.UI;

using System.Web.UI.WebControls;

using Newtonsoft.Json;


using System.Drawing;

using CitizenPortal.Security;

using CitizenPortalLib.BLL;

using CitizenPortalLib;



namespace CitizenPortal.LTGDashboard

{
    public class DeptAgePendencyReport : AdminBasePage

    {

        protected GridView DAPR;



        DataTable DataResult;

        protected void Page_Load(object sender, EventArgs e)

        {

            LoginID = Session["LoginID"].ToString();



            if (LoginID.Contains("AS."))

            {

                GetData(DAPR, "15");

            }

            else

            {

                GetData(DAPR, "9");

            }

        }

        public void GetData(GridView GDID, string Flag)

        {

            G2GDashboardBLL objBLL = new G2GDashboardBLL();

            if (LoginID.Contains("AS."))

            {

                /*---AS ( Higher Education ) - Start----*/

                DataResult = objBLL.GetDeptData(Flag, LoginID, null, null);

                /*---AS ( Higher Education ) - End -----*/

            }

            else

            {

                DataResult = objBLL.GetDeptData(Flag, "", null, null);

            }

            if (DataResult.Rows.Count > 0)

            {

                GDID.DataSource = DataResult;

                GDID.DataBind();

                ScriptManager.RegisterStartupScript(this, GetType(), Guid.NewGuid().ToString(), "GetDAPR('" + GDID.ClientID + "');", true);

            }

        }

        protected void DAPR_PreRender(object sender, EventArgs e)

        {

            if (DAPR.Rows.Count > 0)

            {

                DAPR.UseAccessibleHeader = true;

                DAPR.HeaderRow.TableSection = TableRowSection.TableHeader;

                DAPR.FooterRow.TableSection = TableRowSection.TableFooter;

            }



        }



        protected void DAPR_RowDataBound(object sender, GridViewRowEventArgs e)

        {

            int intVal = 0;

            e.Row.Attributes.Add("style", "cursor:help;");

            if (e.Row.RowType == DataControlRowType.DataRow)

            {

                if (LoginID.Contains("AS."))

                {

                    intVal = Convert.ToInt32(e.Row.Cells[7].Text);

                }

                else

                {

                    intVal = Convert.ToInt32(e.Row.Cells[8].Text);

                }

                if (intVal > 100)

                {

                    e.Row.BackColor = Color.FromName("#FB7756");

                }

                else if (intVal <= 100 && intVal >= 50)

                {

                    e.Row.BackColor = Color.FromName("#FACD60");

                }

                else if (intVal < 50 && intVal >= 25)

                {

                    e.Row.BackColor = Color.FromName("#FDFA66");

                }

                else

                {

                    e.Row.BackColor = Color.FromName("#BAE8E8");

                }

            }

        }



        string LoginID = "";



    }

}
