/*
 * Holds a department grievance dashboard whose Page_Load redirects every request to the
 * DeptDashboard page under G2GV2. Its other members bind grievance rows from LoginBLL and
 * G2GDashboardBLL into grdView and decorate each row with links and status colours. They also
 * search by application ID, dates, status and department, export the result as CSV, and redirect
 * to related department pages. The session's LoginID selects whose data is fetched.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CitizenPortalLib;
using CitizenPortalLib.BLL;
using System.Data.SqlClient;
using System.Web.Services;
using Newtonsoft.Json;
using System.Data;
using log4net;
using log4net.Repository.Hierarchy;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Web.Security;
using System.Data.OleDb;

namespace CitizenPortal.WebApp.G2G
{
    public partial class G2GDeptDashboard : BasePage
    {
        private LoginBLL m_LoginBLL = new LoginBLL();
        private G2GDashboardBLL m_G2GDashboardBll = new G2GDashboardBLL();
        protected void Page_Load(object sender, EventArgs e)
        {
            // Passing true ends the response at once, so nothing later in the page lifecycle runs
            // for this request.
            Response.Redirect("/WebApp/G2GV2/DeptDashboard.aspx", true);
        }

        protected void GetDeptDetail()
        {
            DataTable dt = null;

            // Fills the detail labels from the first row, and shows the panel only when a row
            // exists.
            dt = m_LoginBLL.GetDeptDetails(Session["LoginID"].ToString());

            if (dt.Rows.Count > 0)
            {
                lblHODName.Text = dt.Rows[0]["HODName"].ToString();
                lblMobileNo.Text = dt.Rows[0]["MobileNo"].ToString();
                lblNodalOfficerName.Text = dt.Rows[0]["NodalOfficerName"].ToString();
                lblContactInfo.Text = dt.Rows[0]["ContactInfo"].ToString();
                lblEmailID.Text = dt.Rows[0]["EmailID"].ToString();
                dvDeptDetails.Visible = true;
            }
            else
            {
                dvDeptDetails.Visible = false;
            }

        }

        protected void grdView_PreRender(object sender, EventArgs e)
        {
            if (grdView.Rows.Count > 0)
            {
                grdView.UseAccessibleHeader = true;
                grdView.HeaderRow.TableSection = TableRowSection.TableHeader;
                grdView.FooterRow.TableSection = TableRowSection.TableFooter;
            }
        }

        protected void CountApplications()
        {
            G2GDashboardBLL objG2GDashboardBll = new G2GDashboardBLL();
            DataTable dt = null;
            dt = objG2GDashboardBll.countApplicationNo(Session["LoginID"].ToString());
            // Reads the first row, so the table must have one; the column names must match
            // exactly, including the double space in Close  Applications.
            lblTotalApplications.Text = dt.Rows[0]["Total Applications"].ToString();
            lblOpenApplications.Text = dt.Rows[0]["Open Applications"].ToString();
            lblCloseApplications.Text = dt.Rows[0]["Close  Applications"].ToString();
            lblRejectedApplications.Text = dt.Rows[0]["Rejected Applications"].ToString();
        }

        private void BindGrid(string LoginID, int Department)
        {
            // Both date boxes are reset to today in dd/MM/yyyy form each time the grid is bound.
            txtToDate.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
            txtFromDate.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
            DataTable dtdynamicData = null;

            dtdynamicData = m_LoginBLL.GetG2GDashboard(LoginID, Department);

            grdView.DataSource = dtdynamicData;
            grdView.DataBind();
        }
        protected void GetGrievnceDeptData()
        {
            G2GDashboardBLL objG2GDashboardBll = new G2GDashboardBLL();
            DataTable dt = null;
            dt = objG2GDashboardBll.GetGrievnceDeptData();
            ddlDepartment.DataValueField = "DeptID";
            ddlDepartment.DataTextField = "DepartmentName";
            ddlDepartment.DataSource = dt;
            ddlDepartment.DataBind();
        }
        protected void grdView_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The grid is paged by rebinding: the new index is set first, then the search reruns
            // to supply data for that page.
            grdView.PageIndex = e.NewPageIndex;
            btnSearch_Click(sender, e);
        }

        /// <summary>
        /// Matches a cell by the text its field's ToString returns, and returns null when no field
        /// matches.
        /// </summary>
        private DataControlFieldCell GetCellByName(GridViewRow Row, string CellName)
        {
            foreach (DataControlFieldCell dc in Row.Cells)
            {
                if (dc.ContainingField.ToString() == CellName)
                {
                    return dc;
                }
            }
            return null;
        }
        protected void grdView_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                string nFilledBy = "";
                string UserId = HttpContext.Current.Session["LoginID"].ToString();
                HtmlAnchor anchor = null;
                // A View link is added only when the row has a field named Document; its click
                // passes the fixed value 701 and the text of column 1 to the ViewDoc script.
                TableCell nTargetCell = GetCellByName(e.Row, "Document");
                if (nTargetCell != null)
                {
                    anchor = new HtmlAnchor();
                    anchor.ID = "ViewDocument_" + e.Row.RowIndex;
                    anchor.InnerHtml = "View";
                    anchor.Attributes.Add("onclick", "ViewDoc('" + "" + "', '" + 701 + "', '" + e.Row.Cells[1].Text + "')");
                    anchor.Attributes.Add("style", "cursor:pointer;font-size:10pt;font-family:Arial;color:Firebrick;text-decoration:none;");
                    nTargetCell.Controls.Add(anchor);
                    nTargetCell.Attributes.Add("Title", "View");
                    nTargetCell.Style.Add(HtmlTextWriterStyle.Cursor, "Pointer");
                    anchor = null;
                }
                anchor = new HtmlAnchor();
                anchor.ID = "TakeAction_" + e.Row.RowIndex;
                if (UserId.Contains(nFilledBy))
                {
                    anchor.Attributes.Add("onclick", "TakeAction('" + "" + "', '" + 701 + "', '" + e.Row.Cells[1].Text + "','Action')");
                }
                else
                {
                    anchor.Attributes.Add("onclick", "TakeAction('" + "" + "', '" + 701 + "', '" + e.Row.Cells[1].Text + "','Action')");

                }

                // Column 5 holds the status text, and each known status gets its own colour; a
                // cell equal to today's date in dd/MM/yyyy form gets light yellow.
                if (e.Row.Cells[5].Text == "Grievance Rejected")
                {
                    e.Row.BackColor = System.Drawing.Color.DarkOrange;
                }
                if (e.Row.Cells[5].Text == "Grievance Sent back to CHT")
                {
                    e.Row.BackColor = System.Drawing.Color.LightSteelBlue;
                }
                if (e.Row.Cells[5].Text == "Grievance Submitted")
                {
                    e.Row.BackColor = System.Drawing.Color.LightGreen;
                }
                if (e.Row.Cells[5].Text == "Grievance Disposed")
                {
                    e.Row.BackColor = System.Drawing.Color.LightBlue;
                }
                if (e.Row.Cells[5].Text == "Grievance Forwarded to Admin1")
                {
                    e.Row.BackColor = System.Drawing.Color.LightSkyBlue;
                }
                if (e.Row.Cells[5].Text == System.DateTime.Now.ToString("dd/MM/yyyy"))
                {
                    e.Row.BackColor = System.Drawing.Color.LightYellow;
                }

                anchor = null;

                #region Ack TakeAction for Clerk only
                int ncol = 0;
                HtmlAnchor btnAnchor = new HtmlAnchor();
                // The acknowledgement link goes into the cell eleven from the end; for a row of 13
                // cells that is index 2. Its text is the column 1 value, and clicking it calls
                // TakeAck with that value.
                ncol = e.Row.Cells.Count - 11;
                btnAnchor.ID = "TakeAction_" + e.Row.RowIndex;
                btnAnchor.InnerHtml = e.Row.Cells[1].Text;
                btnAnchor.Attributes.Add("onclick", "TakeAck('" + "" + "', '" + 701 + "', '" + e.Row.Cells[1].Text + "')");
                btnAnchor.Attributes.Add("style", "cursor:pointer;font-size:10pt;font-family:Arial;text-decoration:none;");
                e.Row.Cells[ncol].Controls.Add(btnAnchor);
                e.Row.Cells[ncol].Attributes.Add("Title", "Ack");
                e.Row.Cells[ncol].Style.Add(HtmlTextWriterStyle.Cursor, "Pointer");
                ncol++;

                anchor = null;
                #endregion End Ack TakeAction for Clerk only
            }

            // Column 0 is hidden with display:none in data, header and footer rows, so it stays in
            // the markup but is not shown.
            if (e.Row.RowType == DataControlRowType.DataRow || e.Row.RowType == DataControlRowType.Header || e.Row.RowType == DataControlRowType.Footer)
                e.Row.Cells[0].Attributes.Add("style", "display:none");
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            string FromDate = "";
            string ToDate = "";
            string Status = "";
            string Department = "";

            if (txtFromDate.Text != "" && txtToDate.Text != "")
            {
                // Convert.ToDateTime parses with the server culture and throws on text it cannot
                // parse.
                FromDate = Convert.ToDateTime(txtFromDate.Text).ToString("yyyy-MM-dd");
                ToDate = Convert.ToDateTime(txtToDate.Text).ToString("yyyy-MM-dd");
            }
            if (ddlStatus.SelectedIndex > 0)
            {
                Status = ddlStatus.SelectedValue;
            }
            if (ddlDepartment.SelectedIndex > 0)
            {
                Department = ddlDepartment.SelectedValue;
            }
            // For any login other than Clerk, the department is taken even at index 0, so the
            // placeholder's value is sent.
            if (Session["LoginID"].ToString() != "Clerk")
            {
                Department = ddlDepartment.SelectedValue;
            }

            // The application ID text is passed as typed; unused filters go as empty strings.
            DataTable dtdynamicData = m_G2GDashboardBll.SearchGrievanceDataByClerk(txtAppID.Text, FromDate, ToDate, Session["LoginID"].ToString(), Status, Department);
            grdView.DataSource = dtdynamicData;
            grdView.DataBind();
        }

        [WebMethod]
        public static string GetDataFromDB()
        {
            string LoginId = HttpContext.Current.Session["LoginID"].ToString();
            // Session must hold Department as integer text; otherwise Convert.ToInt32 throws.
            int Department = Convert.ToInt32(HttpContext.Current.Session["Department"].ToString());

            LoginBLL objLoginBll = new LoginBLL();

            return JsonConvert.SerializeObject(objLoginBll.GetG2GDashboard(LoginId, Department), Formatting.Indented);
        }

        protected void ExportToExcel(object sender, EventArgs e)
        {
            DataTable gvDT = null;
            // When every filter is at its default text or blank, the unfiltered dashboard for
            // department 0 is exported; otherwise the same filters as a search are applied.
            if (ddlDepartment.SelectedItem.Text == "--Select--" && ddlStatus.SelectedItem.Text == "--Select--" && txtFromDate.Text =="" && txtToDate.Text =="" && txtAppID.Text=="")
            {
                gvDT = m_LoginBLL.GetG2GDashboard(Session["LoginID"].ToString(), 0);
                // Each removal shifts later columns left: removing index 0 twice drops the first
                // two columns, and index 9 then drops what was column 11.
                gvDT.Columns.RemoveAt(0);
                gvDT.Columns.RemoveAt(0);
                gvDT.Columns.RemoveAt(9);
            }
            else
            {

                string FromDate = "";
                string ToDate = "";
                string Status = "";
                string Department = "";

                if (txtFromDate.Text != "" && txtToDate.Text != "")
                {
                    DateTime FromDateTime = Convert.ToDateTime(txtFromDate.Text);
                    FromDate = FromDateTime.ToString("yyyy-MM-dd");
                    DateTime ToDateTime = Convert.ToDateTime(txtToDate.Text);
                    ToDate = ToDateTime.ToString("yyyy-MM-dd");
                    
                }
                if (ddlStatus.SelectedIndex > 0)
                {
                    Status = ddlStatus.SelectedValue;
                }
                if (ddlDepartment.SelectedIndex > 0)
                {
                    Department = ddlDepartment.SelectedValue;
                }

                gvDT = m_G2GDashboardBll.SearchGrievanceDataByClerk(txtAppID.Text, FromDate, ToDate, Session["LoginID"].ToString(), Status, Department);

                // Here index 0 goes first, then index 10, which was column 11 before the shift.
                gvDT.Columns.RemoveAt(0);
                gvDT.Columns.RemoveAt(10);

            }

            Response.Clear();
            Response.Buffer = true;
            // The file name carries the current time down to the second, as Report_ followed by 14
            // digits.
            Response.AddHeader("content-disposition", "attachment;filename=Report_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv");
            Response.Charset = "";
            Response.ContentType = "application/text";

            StringBuilder sb = new StringBuilder();
            // Header line: each column name is quoted by CleanCSVString, with commas between
            // names.
            for (int k = 0; k < gvDT.Columns.Count; k++)
            {
                //add separator
                if (k > 0)
                {
                    sb.Append(",");
                }

                //add the column
                DataColumn column = gvDT.Columns[k];
                string cleanString = CleanCSVString(column.ColumnName);
                sb.Append(cleanString);
            }
            sb.Append(Environment.NewLine);

            foreach (GridViewRow gvrow in grdView.Rows)
            {
                foreach (TableCell gvrcell in gvrow.Cells)
                {
                    gvrcell.Attributes.CssStyle["color"] = "red";
                }
            }
            //append rows
            foreach (DataRow dr in gvDT.Rows)
            {
                StringBuilder sbrow = new StringBuilder();
                for (int i = 0; i < gvDT.Columns.Count; i++)
                {
                    if (i != 0)
                    {
                        sbrow.Append(",");
                    }
                    object value = dr[i];
                    // A database null arrives as DBNull, not null, so it takes the else branch and
                    // becomes an empty quoted field "".
                    if (value == null)
                    {
                        sbrow.Append("");
                    }
                    else
                    {
                        string coldata = value.ToString();
                        string cleanstr = CleanCSVString(coldata);
                        // A string value without a comma becomes ="...", which spreadsheet
                        // programs read as a formula giving the text, so a value like 00123 keeps
                        // its leading zeros. Strings containing commas and all non-string values
                        // stay plainly quoted.
                        if (value.GetType() == typeof(string) && !coldata.Contains(","))
                        {
                            cleanstr = "=" + cleanstr;
                        }
                        sbrow.Append(cleanstr);
                    }
                }
                sb.AppendLine(sbrow.ToString());
            }
            Response.Output.Write(sb.ToString());
            Response.Flush();
            // Response.End stops the page once the CSV is flushed, so no page markup follows it.
            Response.End();

        }
        /// <summary>
        /// Doubles embedded quotes, turns CRLF and lone CR into a space, drops lone LF and wraps
        /// the result in quotes; for example, a"b becomes "a""b".
        /// </summary>
        protected string CleanCSVString(string input)
        {
            string output = "\"" + input.Replace("\"", "\"\"").Replace("\r\n", " ").Replace("\r", " ").Replace("\n", "") + "\"";
            return output;
        }

        protected void lnkDeptReg_Click(object sender, EventArgs e)
        {
            DataTable dt = null;
            dt = m_LoginBLL.GetDeptDetails(Session["LoginID"].ToString());
            if (dt.Rows.Count > 0)
            {
                // When details exist, the current label values are URL-encoded into the query
                // string of the registration page.
                Response.Redirect("/WebApp/G2G/DeptRegistration.aspx?HODName=" + HttpUtility.UrlEncode(lblHODName.Text) + "&MobileNo=" + HttpUtility.UrlEncode(lblMobileNo.Text) + "&NodalOfficerName=" + HttpUtility.UrlEncode(lblNodalOfficerName.Text) + "&ContactInfo=" + HttpUtility.UrlEncode(lblContactInfo.Text) + "&EmailID=" + HttpUtility.UrlEncode(lblEmailID.Text) + "");
            }
            else
            {
                Response.Redirect("/WebApp/G2G/DeptRegistration.aspx");
            }
        }

        protected void lnkDeptProfileData_Click(object sender, EventArgs e)
        {
            Response.Redirect("/WebApp/G2G/DepartmentProfileData.aspx");
        }

        protected void lnkPostGrievance_Click(object sender, EventArgs e)
        {
            Response.Redirect("/WebApp/Kiosk/Grievance/GrievanceForm.aspx");
        }
    }
}
