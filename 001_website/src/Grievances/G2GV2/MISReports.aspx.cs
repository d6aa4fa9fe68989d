/*
 * Builds a report page. On the first request it fills a report list from a stored procedure keyed
 * by the session's role and login, and it fills a district list. On a postback flagged by
 * HiddenField1 it checks the date range and renders the chosen report. Rendering reads the
 * report's master row and loads its data into m_ReportData, either through SQL text or through a
 * stored procedure. It then walks the report's layout rows and emits HTML tables of grid and
 * bar-chart sections that all bind to that one data set. A date handler turns one picked date into
 * a period range, and export code writes files whose GUIDs travel in hidden fields to a download
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CitizenPortalLib.BLL;
using System.IO;
using System.Configuration;
using MySqlConnector;
using DevExpress.Web;
using DevExpress.XtraCharts;

namespace CitizenPortal.WebApp.G2GV2
{
    public partial class MISReports : CitizenPortalLib.BasePage
    {
        /// <summary>
        /// Data of the report being rendered in this request. CreateGraphV2 fills it before
        /// building any section, and chart sections and grid DataBinding both read it, so it must
        /// be set before CreateControl runs. As an instance field it starts empty on every new
        /// request.
        /// </summary>
        private DataSet m_ReportData;

        /// <summary>
        /// This and ConnStringReportMIS read the same MasterDB entry, so the IsRealTime switch in
        /// the report query methods yields the same connection string either way.
        /// </summary>
        private String ConnString = System.Configuration.ConfigurationManager.ConnectionStrings["MasterDB"].ConnectionString;

        private String ConnStringReportMIS = System.Configuration.ConfigurationManager.ConnectionStrings["MasterDB"].ConnectionString;
        
        /// <summary>
        /// Set from session in Page_Load together with m_LoginID, and passed to GetMISReportIDSP by
        /// BindReports, so both must be assigned before BindReports runs.
        /// </summary>
        private string m_Role;

        private string m_LoginID;

        protected void Page_Load(object sender, EventArgs e)
        {

            // These visibility settings are applied again on every request, so the export buttons
            // and option checkboxes start each request hidden.
            divDate.Visible = true;

            btnExportXLS.Visible = false;

            btnExportCSV.Visible = false;

            hFModeCheckBox.Visible = false;

            chbShowLabels.Visible = false;

            // ToString on a missing session entry throws, so the page needs Role and LoginID in
            // session before any load.
            m_Role = Session["Role"].ToString();

            m_LoginID = Session["LoginID"].ToString();

            // The lists are bound only on the first request; postbacks use the items the controls
            // already carry.
            if (!IsPostBack)
            {
                BindReports();
                BindDistrict();
            }

            string SelectedChartID = null;

            // An export request returns here before the report is rebuilt.
            if (HFExport.Value == "Y")
            {
                return;
            }

            // HiddenField1 set to Y marks a request to render the report; without it the postback
            // leaves the report panel unbuilt.
            if (HiddenField1.Value == "Y")
            {
                // Index 0 is the -Select- placeholder that BindReports inserts, and -1 means no
                // item is chosen.
                if (ASPxComboBox1.SelectedIndex == 0 || ASPxComboBox1.SelectedIndex == -1)
                {
                    ScriptManager.RegisterClientScriptBlock(Page, GetType(), "Message", "alert('Please Select Report to continue!');", true);
                    return;
                }

                if (txtfrmdate.Text == "")
                {
                    ScriptManager.RegisterClientScriptBlock(Page, GetType(), "Message", "alert('Please Enter From Date!');", true);
                    return;
                }
                if (txttodate.Text == "")
                {
                    ScriptManager.RegisterClientScriptBlock(Page, GetType(), "Message", "alert('Please Enter To Date!');", true);
                    return;
                }
                // Convert.ToDateTime throws on text that does not parse as a date, so malformed
                // input ends in an exception, not an alert.
                DateTime fromDate = Convert.ToDateTime(txtfrmdate.Text);
                DateTime toDate = Convert.ToDateTime(txttodate.Text);

                // Equal dates pass, so a one-day range is accepted; only a from date later than
                // the to date is rejected.
                if (fromDate.CompareTo(toDate) > 0)
                {
                    ScriptManager.RegisterClientScriptBlock(Page, GetType(), "Message", "alert('From date must be less than equal to ToDate!');", true);
                    return;
                }

                // The item value is the ReportID from GetMISReportIDSP's result.
                SelectedChartID = ASPxComboBox1.SelectedItem.Value.ToString();

                CreateGraphV2(SelectedChartID);
            }

            hFModeCheckBox.Visible = false;
        }
               
        /// <summary>
        /// Lists districts with the name as text and the code as value, then puts -All- with value
        /// 0 first. CreateGraphV2 sends the chosen value as the District parameter of
        /// stored-procedure reports. With no rows the combo is left as it was.
        /// </summary>
        private void BindDistrict()
        {
            GrievanceBLL _grievanceBLL = new GrievanceBLL();
            DataTable dtdistrict = _grievanceBLL.GetJKDistrict("");
            if (dtdistrict != null && dtdistrict.Rows.Count > 0)
            {
                // Clearing first keeps a repeated bind from duplicating entries.
                ASPxComboBoxDistrict.Items.Clear();
                for (int i = 0; i < dtdistrict.Rows.Count; i++)
                {
                    ASPxComboBoxDistrict.Items.Add(new ListEditItem(dtdistrict.Rows[i]["DISTRICTNAME"].ToString(), dtdistrict.Rows[i]["DISTRICTCODE"].ToString()));
                }
                ASPxComboBoxDistrict.Items.Insert(0, new ListEditItem("-All-", "0"));
            }
        }
        protected void Page_PreRender(object sender, EventArgs e)
        {
         
        }

        /// <summary>
        /// Lists the reports returned for the current role and login by name, with ReportID as the
        /// value, behind a -Select- placeholder with value 0 that Page_Load treats as no choice.
        /// </summary>
        private void BindReports()
        {
            DataSet ds = new DataSet();
            ds = ExecuteQueryForReports(m_Role, m_LoginID); 

            // A result with no tables leaves the combo untouched; an empty first table still
            // yields the placeholder alone.
            if (ds != null && ds.Tables.Count > 0)
            {
                ASPxComboBox1.Items.Clear();
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    ASPxComboBox1.Items.Add(new ListEditItem(ds.Tables[0].Rows[i]["ReportName"].ToString(), ds.Tables[0].Rows[i]["ReportID"].ToString()));
                }
                ASPxComboBox1.Items.Insert(0, new ListEditItem("-Select-", "0"));
            }
        }

        /// <summary>
        /// Removes from the report combo each entry whose value is not an OptionID in
        /// vwMISReportOptions. The placeholder at index 0 is never checked, and item values must
        /// convert to integers or Convert.ToInt32 throws.
        /// </summary>
        private void GetDropDownItems()
        {
            string YSql = null;
            DataSet ds = new DataSet();
            List<int> AvlblOptionIDs = new List<int>();
            List<string> OptionItemToRemove = new List<string>();

            YSql = "Select * From vwMISReportOptions";

            ds = ExecuteQuery(YSql);

            AvlblOptionIDs = new List<int>();
            OptionItemToRemove = new List<string>();

            if (ds == null)
            {
                return;
            }
            if ((ds.Tables[0].Rows.Count == 0))
            {
                return;
            }
            for (int i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
            {
                AvlblOptionIDs.Add(Convert.ToInt32(ds.Tables[0].Rows[i]["OptionID"]));
            }
            // Starts at 1 to skip the placeholder. Texts are collected here and removed in a
            // second loop, because removing inside this indexed loop would shift later items so
            // that some are skipped.
            for (int i = 1; i <= ASPxComboBox1.Items.Count - 1; i++)
            {
                if (!AvlblOptionIDs.Contains(Convert.ToInt32(ASPxComboBox1.Items[i].Value)))
                {
                    OptionItemToRemove.Add(ASPxComboBox1.Items[i].Text);
                }
            }
            for (int i = 0; i <= OptionItemToRemove.Count - 1; i++)
            {
                // Items are removed by display text, so matching is by name rather than by value.
                ASPxComboBox1.Items.Remove(ASPxComboBox1.Items.FindByText(OptionItemToRemove[i]));
            }
        }

        /// <summary>
        /// Runs parameterized SQL text on the ConnString connection and returns every result set as
        /// a table of a new DataSet. The adapter opens and closes the connection itself during
        /// Fill, and the timeout is 3000 seconds. The bare throw passes exceptions to the caller
        /// with their stack trace intact.
        /// </summary>
        private System.Data.DataSet ExecuteQuery(string SqlQuery, params MySqlParameter[] Parameters)
        {
            String Conn = ConnString;


            DataSet ds = new DataSet();

            using (MySqlConnection Con = new MySqlConnection(Conn))
            {
                try
                {
                    MySqlDataAdapter rptDataAdapter = new MySqlDataAdapter(SqlQuery, Con);

                    rptDataAdapter.SelectCommand.CommandTimeout = 3000;

                    // With no parameters given, the params array is empty and nothing is added.
                    rptDataAdapter.SelectCommand.Parameters.AddRange(Parameters);

                    rptDataAdapter.Fill(ds);

                    return ds;
                }
                catch (Exception ex)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Runs a finished SQL string with no parameters, so any values must already be embedded in
        /// it, as GetReportQuery does. Only the exact text True in IsRealTime selects ConnString;
        /// any other value, empty included, keeps ConnStringReportMIS.
        /// </summary>
        private System.Data.DataSet ExecuteReportQuery(string SqlQuery, string IsRealTime)
        {
            String Conn = ConnStringReportMIS;

            if (IsRealTime == "True")
            {
                Conn = ConnString;
            }


            DataSet ds = new DataSet();

            using (MySqlConnection Con = new MySqlConnection(Conn))
            {
                try
                {
                    MySqlDataAdapter rptDataAdapter = new MySqlDataAdapter(SqlQuery, Con);

                    rptDataAdapter.SelectCommand.CommandTimeout = 3000;

                    rptDataAdapter.Fill(ds);

                    return ds;
                }
                catch (Exception ex)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Calls the stored procedure named by SqlQuery with the date range as yyyy-MM-dd text, the
        /// creator, the report ID and the district code, and returns all of its result sets.
        /// CreateGraphV2 passes the report's SourceView as the procedure name and an empty
        /// CreatedBy.
        /// </summary>
        private System.Data.DataSet ExecuteReportQueryV2(string SqlQuery, string IsRealTime, string FromDate, string ToDate, String CreatedBy, String ReportID, String District)
        {
            String Conn = ConnStringReportMIS;

            if (IsRealTime == "True")
            {
                Conn = ConnString;
            }
            
            DataSet ds = new DataSet();
            MySqlCommand CMD = new MySqlCommand();

            using (MySqlConnection Con = new MySqlConnection(Conn))
            {
                try
                {

                    CMD = new MySqlCommand(SqlQuery, Con);

                    MySqlDataAdapter Adap = new MySqlDataAdapter();

                    // With CommandType StoredProcedure the command text is taken as a procedure
                    // name, and the parameters below are bound to its arguments by name.
                    CMD.CommandType = CommandType.StoredProcedure;
                    CMD.Parameters.Add(new MySqlParameter("@FromDate", FromDate));
                    CMD.Parameters.Add(new MySqlParameter("@ToDate", ToDate));
                    CMD.Parameters.Add(new MySqlParameter("@CreatedBy", CreatedBy));
                    CMD.Parameters.Add(new MySqlParameter("@ReportID", ReportID));
                    CMD.Parameters.Add(new MySqlParameter("@District", District));


                    Adap.SelectCommand = CMD;
                    Adap.SelectCommand.CommandTimeout = 3000;
                    Adap.Fill(ds);

                    return ds;
                }
                catch (Exception ex)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Calls GetMISReportIDSP with the role and login. BindReports expects the first result
        /// table to hold ReportName and ReportID columns.
        /// </summary>
        private System.Data.DataSet ExecuteQueryForReports(string Role, string LoginID)
        {
            String Conn = ConnStringReportMIS;
                        
            String SQLQueryProcedureName = "GetMISReportIDSP";

            DataSet ds = new DataSet();
            MySqlCommand CMD = new MySqlCommand();

            using (MySqlConnection Con = new MySqlConnection(Conn))
            {
                try
                {

                    CMD = new MySqlCommand(SQLQueryProcedureName, Con);

                    MySqlDataAdapter Adap = new MySqlDataAdapter();

                    CMD.CommandType = CommandType.StoredProcedure;
                    CMD.Parameters.Add(new MySqlParameter("@Role", Role));
                    CMD.Parameters.Add(new MySqlParameter("@LoginID", LoginID));
                    Adap.SelectCommand = CMD;
                    Adap.SelectCommand.CommandTimeout = 3000;
                    Adap.Fill(ds);

                    return ds;
                }
                catch (Exception ex)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Writes the grid exporter's output twice, once as xlsx and once as csv, into ~/MIS/Temp
        /// under fresh GUID names, creating the folder when it is absent. Each GUID is put into a
        /// hidden field so a later request can find its file; btnExportXLS_Click reads HFGUID.
        /// </summary>
        void ExportReportData()
        {
            string ReportGUID = null;

            ReportGUID = Guid.NewGuid().ToString();

            string CSVGUID = null;

            CSVGUID = Guid.NewGuid().ToString();

            if (!Directory.Exists(Server.MapPath("~\\MIS\\Temp\\")))
            {
                Directory.CreateDirectory(Server.MapPath("~\\MIS\\Temp\\"));
            }

            FileStream Report = new FileStream(Server.MapPath("~\\MIS\\Temp\\")  + ReportGUID + ".xlsx", FileMode.OpenOrCreate);

            ASPxGridViewExporter1.WriteXlsx(Report);

            Report.Close();

            HFGUID.Value = ReportGUID;

            FileStream FSCSV = new FileStream(Server.MapPath("~\\MIS\\Temp\\") + CSVGUID + ".csv", FileMode.OpenOrCreate);

            ASPxGridViewExporter1.WriteCsv(FSCSV);

            FSCSV.Close();

            HFCSV.Value = CSVGUID;
        }

        /// <summary>
        /// Renders one report into pnlCharts. It reads the active ReportMasterTb row and builds the
        /// SQL text. It loads m_ReportData through the stored procedure named by SourceView when
        /// IsStoredProcedure is 1, and through that SQL text otherwise. Each active layout row then
        /// becomes an HTML table of up to five sections built by CreateControl. An unknown or
        /// inactive ReportID returns before any label or panel changes.
        /// </summary>
        private void CreateGraphV2(String ReportID)
        {
            string YSql = "";

            DataSet dsReport = new DataSet();

            string ReportName = "";

            string SourceView = "";

            string DateFilterCol = "";

            DataSet dsReportDetails = new DataSet();

            DataSet dsCharts = new DataSet();

            DataSet dsGrid = new DataSet();

            int ChartHeight;

            int ChartWidth;


            String SectionID = "";

            String AdditionalTitle = "";

            String IsFunction = "";

            String Dist = "";

            String IsRealTime = "";

            Panel pTargetPlaceholder = new Panel();

            YSql = "Select * from ReportMasterTb where IsActive = 1 And ReportID=@ReportID";

            dsReport = ExecuteQuery(YSql, new MySqlParameter("@ReportID", ReportID));

            if ((dsReport == null))
            {
                return;
            }
            if ((dsReport.Tables[0].Rows.Count == 0))
            {
                return;
            }

            ReportName = dsReport.Tables[0].Rows[0]["ReportName"].ToString();

            SourceView = dsReport.Tables[0].Rows[0]["SourceView"].ToString();

            DateFilterCol = dsReport.Tables[0].Rows[0]["DateFilterColumn"].ToString();

            AdditionalTitle = dsReport.Tables[0].Rows[0]["AdditionalHeading"].ToString();

            IsFunction = dsReport.Tables[0].Rows[0]["IsFunction"].ToString();

            IsRealTime = dsReport.Tables[0].Rows[0]["IsRealTime"].ToString();

            string IsStoredProcedure = dsReport.Tables[0].Rows[0]["IsStoredProcedure"].ToString();

            lblTitle.Text = ReportName;

            if (!String.IsNullOrEmpty(DateFilterCol))
            {
                divDate.Visible = true;
            }

            // The SQL text is built even when the stored-procedure path is taken below, and
            // building it also runs the ReportFilterTb lookup.
            YSql = GetReportQuery(ReportID, SourceView, DateFilterCol, IsFunction);

            if (IsStoredProcedure == "1")
            {
                // The value is the chosen district's code, or 0 for -All-. When nothing is
                // selected SelectedItem is null, and reading its Value throws.
                Dist = ASPxComboBoxDistrict.SelectedItem.Value.ToString();

                // Both dates are reformatted to yyyy-MM-dd, so the procedure receives one fixed
                // text form whatever format the date boxes show.
                m_ReportData = ExecuteReportQueryV2(SourceView, IsRealTime, Convert.ToDateTime(txtfrmdate.Text).ToString("yyyy-MM-dd"), Convert.ToDateTime(txttodate.Text).ToString("yyyy-MM-dd"), "", ReportID, Dist);
            }
            else
            {
                m_ReportData = ExecuteReportQuery(YSql, IsRealTime);
            }

            if (m_ReportData != null)
            {
                if (m_ReportData.Tables[0].Rows.Count > 0)
                {
                    for (int i = 1; i <= 15; i++)
                    {
                        if (String.IsNullOrEmpty(dsReport.Tables[0].Rows[0]["Value" + i.ToString()].ToString()))
                        {
                        }
                    }
                }
            }

            if (!String.IsNullOrEmpty(AdditionalTitle))
            {
                lblAddTitle.Text = AdditionalTitle;
            }

            YSql = "Select * from ReportLayoutTb where IsActive = 1 And ReportID=@ReportID";

            dsReportDetails = ExecuteQuery(YSql, new MySqlParameter("@ReportID", ReportID));

            // The height comes from the first layout row only and applies to every section of
            // every row. This read needs at least one active layout row for the report.
            ChartHeight = Convert.ToInt32(dsReportDetails.Tables[0].Rows[0]["Height"].ToString());

            YSql = "Select * from ReportSectionMastertb where IsActive = 1 And ReportID=@ReportID";

            dsCharts = ExecuteQuery(YSql, new MySqlParameter("@ReportID", ReportID));

            pTargetPlaceholder = pnlCharts;

            // Clearing the panel makes each render replace the earlier content instead of adding
            // to it.
            pTargetPlaceholder.Controls.Clear();

            // Each layout row becomes its own HTML table with one tr. Section1 to Section5 are
            // checked in order, and each non-empty slot adds a td through CreateControl using that
            // slot's SectionWidth. Empty slots add nothing, so a row with only Section1 and
            // Section3 set produces two cells.
            for (int i = 0; i <= dsReportDetails.Tables[0].Rows.Count - 1; i++)
            {
                pTargetPlaceholder.Controls.Add(new LiteralControl("<table width='100%' cellpadding='0' cellspacing='0' style='margin:0 auto; height:100%;'><tr>"));


                if (!String.IsNullOrEmpty(dsReportDetails.Tables[0].Rows[i]["Section1"].ToString()))
                {
                    SectionID = dsReportDetails.Tables[0].Rows[i]["Section1"].ToString();

                    // SectionWidth must hold an integer whenever its section is set, or
                    // Convert.ToInt32 throws.
                    ChartWidth = Convert.ToInt32(dsReportDetails.Tables[0].Rows[i]["SectionWidth1"].ToString());

                    CreateControl(ref pTargetPlaceholder, ReportID, SectionID, ChartWidth, ChartHeight);
                }

                if (!String.IsNullOrEmpty(dsReportDetails.Tables[0].Rows[i]["Section2"].ToString()))
                {
                    SectionID = dsReportDetails.Tables[0].Rows[i]["Section2"].ToString();

                    ChartWidth = Convert.ToInt32(dsReportDetails.Tables[0].Rows[i]["SectionWidth2"].ToString());

                    CreateControl(ref pTargetPlaceholder, ReportID, SectionID, ChartWidth, ChartHeight);
                }

                if (!String.IsNullOrEmpty(dsReportDetails.Tables[0].Rows[i]["Section3"].ToString()))
                {
                    SectionID = dsReportDetails.Tables[0].Rows[i]["Section3"].ToString();

                    ChartWidth = Convert.ToInt32(dsReportDetails.Tables[0].Rows[i]["SectionWidth3"].ToString());

                    CreateControl(ref pTargetPlaceholder, ReportID, SectionID, ChartWidth, ChartHeight);
                }

                if (!String.IsNullOrEmpty(dsReportDetails.Tables[0].Rows[i]["Section4"].ToString()))
                {
                    SectionID = dsReportDetails.Tables[0].Rows[i]["Section4"].ToString();

                    ChartWidth = Convert.ToInt32(dsReportDetails.Tables[0].Rows[i]["SectionWidth4"].ToString());

                    CreateControl(ref pTargetPlaceholder, ReportID, SectionID, ChartWidth, ChartHeight);
                }

                if (!String.IsNullOrEmpty(dsReportDetails.Tables[0].Rows[i]["Section5"].ToString()))
                {
                    SectionID = dsReportDetails.Tables[0].Rows[i]["Section5"].ToString();

                    ChartWidth = Convert.ToInt32(dsReportDetails.Tables[0].Rows[i]["SectionWidth5"].ToString());

                    CreateControl(ref pTargetPlaceholder, ReportID, SectionID, ChartWidth, ChartHeight);
                }

                pTargetPlaceholder.Controls.Add(new LiteralControl("</tr></table>"));
            }
        }

        /// <summary>
        /// Follows the same rendering path as CreateGraphV2, but it always fetches data through the
        /// built SQL text, never a stored procedure. Each row table has a 20px left margin instead
        /// of being centred at full height.
        /// </summary>
        private void CreateGraph(String ReportID)
        {
            string YSql = "";

            DataSet dsReport = new DataSet();

            string ReportName = null;

            string SourceView = null;

            string DateFilterCol = null;

            DataSet dsReportDetails = new DataSet();

            DataSet dsCharts = new DataSet();

            DataSet dsGrid = new DataSet();

            int ChartHeight;

            int ChartWidth;


            String SectionID = null;

            String AdditionalTitle = null;

            String IsFunction = null;

            String IsRealTime = null;

            Panel pTargetPlaceholder = new Panel();

            YSql = "Select * from ReportMasterTB where IsActive = 1 And ReportID=@ReportID";

            dsReport = ExecuteQuery(YSql, new MySqlParameter("@ReportID", ReportID));

            if ((dsReport == null))
            {
                return;
            }
            if ((dsReport.Tables[0].Rows.Count == 0))
            {
                return;
            }

            ReportName = dsReport.Tables[0].Rows[0]["ReportName"].ToString();

            SourceView = dsReport.Tables[0].Rows[0]["SourceView"].ToString();

            DateFilterCol = dsReport.Tables[0].Rows[0]["DateFilterColumn"].ToString();

            AdditionalTitle = dsReport.Tables[0].Rows[0]["AdditionalHeading"].ToString();

            IsFunction = dsReport.Tables[0].Rows[0]["IsFunction"].ToString();

            IsRealTime = dsReport.Tables[0].Rows[0]["IsRealTime"].ToString();

            lblTitle.Text = ReportName;

            if (!String.IsNullOrEmpty(DateFilterCol))
            {
                divDate.Visible = true;
            }

            YSql = GetReportQuery(ReportID, SourceView, DateFilterCol, IsFunction);

            m_ReportData = ExecuteReportQuery(YSql, IsRealTime);


            if (m_ReportData != null)
            {
                if (m_ReportData.Tables[0].Rows.Count > 0)
                {
                    for (int i = 1; i <= 15; i++)
                    {
                        if (String.IsNullOrEmpty(dsReport.Tables[0].Rows[0]["Value" + i.ToString()].ToString()))
                        {
                        }
                    }
                }
            }

            if (!String.IsNullOrEmpty(AdditionalTitle))
            {
                lblAddTitle.Text = AdditionalTitle;
            }

            YSql = "Select * from ReportLayoutTb where IsActive = 1 And ReportID=@ReportID";

            dsReportDetails = ExecuteQuery(YSql, new MySqlParameter("@ReportID", ReportID));

            ChartHeight = Convert.ToInt32(dsReportDetails.Tables[0].Rows[0]["Height"].ToString());

            YSql = "Select * from ReportSectionMasterTb where IsActive = 1 And ReportID=@ReportID";

            dsCharts = ExecuteQuery(YSql, new MySqlParameter("@ReportID", ReportID));

            pTargetPlaceholder = pnlCharts;

            pTargetPlaceholder.Controls.Clear();

            for (int i = 0; i <= dsReportDetails.Tables[0].Rows.Count - 1; i++)
            {
                pTargetPlaceholder.Controls.Add(new LiteralControl("<table width='100%' cellpadding='0' cellspacing='0' style='margin:0 auto 0 20px'><tr>"));


                if (!String.IsNullOrEmpty(dsReportDetails.Tables[0].Rows[i]["Section1"].ToString()))
                {
                    SectionID = dsReportDetails.Tables[0].Rows[i]["Section1"].ToString();

                    ChartWidth = Convert.ToInt32(dsReportDetails.Tables[0].Rows[i]["SectionWidth1"].ToString());

                    CreateControl(ref pTargetPlaceholder, ReportID, SectionID, ChartWidth, ChartHeight);
                }

                if (!String.IsNullOrEmpty(dsReportDetails.Tables[0].Rows[i]["Section2"].ToString()))
                {
                    SectionID = dsReportDetails.Tables[0].Rows[i]["Section2"].ToString();

                    ChartWidth = Convert.ToInt32(dsReportDetails.Tables[0].Rows[i]["SectionWidth2"].ToString());

                    CreateControl(ref pTargetPlaceholder, ReportID, SectionID, ChartWidth, ChartHeight);
                }

                if (!String.IsNullOrEmpty(dsReportDetails.Tables[0].Rows[i]["Section3"].ToString()))
                {
                    SectionID = dsReportDetails.Tables[0].Rows[i]["Section3"].ToString();

                    ChartWidth = Convert.ToInt32(dsReportDetails.Tables[0].Rows[i]["SectionWidth3"].ToString());

                    CreateControl(ref pTargetPlaceholder, ReportID, SectionID, ChartWidth, ChartHeight);
                }

                if (!String.IsNullOrEmpty(dsReportDetails.Tables[0].Rows[i]["Section4"].ToString()))
                {
                    SectionID = dsReportDetails.Tables[0].Rows[i]["Section4"].ToString();

                    ChartWidth = Convert.ToInt32(dsReportDetails.Tables[0].Rows[i]["SectionWidth4"].ToString());

                    CreateControl(ref pTargetPlaceholder, ReportID, SectionID, ChartWidth, ChartHeight);
                }

                if (!String.IsNullOrEmpty(dsReportDetails.Tables[0].Rows[i]["Section5"].ToString()))
                {
                    SectionID = dsReportDetails.Tables[0].Rows[i]["Section5"].ToString();

                    ChartWidth = Convert.ToInt32(dsReportDetails.Tables[0].Rows[i]["SectionWidth5"].ToString());

                    CreateControl(ref pTargetPlaceholder, ReportID, SectionID, ChartWidth, ChartHeight);
                }

                pTargetPlaceholder.Controls.Add(new LiteralControl("</tr></table>"));
            }
        }

        /// <summary>Adds to the panel, in a cell of the given width and height, the section's grid or chart of the report's data.</summary>
        private void CreateControl(ref Panel pTargetPlaceholder, String ReportID, String SectionID, int Width, int Height)
        {
            // Only the first matching section row is used, and at least one active row must exist
            // for this report and section, or Rows[0] throws.
            DataRow Section = ExecuteQuery("Select * from ReportSectionMastertb where IsActive = 1 And ReportID=@ReportID And SectionID=@SectionID",
                new MySqlParameter("@ReportID", ReportID), new MySqlParameter("@SectionID", SectionID)).Tables[0].Rows[0];

            // The section name is HTML-encoded before it goes into the markup, so characters such
            // as < or & in it display as text instead of breaking the cell.
            pTargetPlaceholder.Controls.Add(new LiteralControl("<td style='width:" + Width + "px; height:" + Height + "px; vertical-align:top'><h4>" + HttpUtility.HtmlEncode(Section["SectionName"].ToString()) + "</h4>"));

            if (Section["SectionType"].ToString() == "Grid")
            {
                ASPxGridView grid = new ASPxGridView();
                // IDs are built from SectionID, so each section's control gets a distinct ID as
                // long as section IDs differ within the report. The same ID is produced again when
                // the panel is rebuilt on a later request.
                grid.ID = "grid" + SectionID;
                // The grid's data comes from the DataBinding handler, which returns m_ReportData,
                // so that field must already be filled when DataBind runs two lines below.
                grid.DataBinding += grid_DataBinding;
                grid.CustomCallback += grid_CustomCallback;
                pTargetPlaceholder.Controls.Add(grid);
                grid.DataBind();
            }
            else
            {
                DevExpress.XtraCharts.Web.WebChartControl chart = new DevExpress.XtraCharts.Web.WebChartControl();
                chart.ID = "chart" + SectionID;
                chart.Width = Width;
                chart.Height = Height;
                // Each chart section draws a single bar series, with arguments from the column
                // named in ArgumentColumn and values from the column named in ValueColumn, both
                // looked up in the report data.
                Series series = new Series(Section["SectionName"].ToString(), ViewType.Bar);
                series.ArgumentDataMember = Section["ArgumentColumn"].ToString();
                series.ValueDataMembers.AddRange(new string[] { Section["ValueColumn"].ToString() });
                chart.Series.Add(series);
                // Charts bind to the first table only, while grids receive the whole DataSet.
                chart.DataSource = m_ReportData.Tables[0];
                pTargetPlaceholder.Controls.Add(chart);
            }

            pTargetPlaceholder.Controls.Add(new LiteralControl("</td>"));
        }

        /// <summary>
        /// Gives each dynamic grid the shared m_ReportData; it runs whenever a grid binds,
        /// including the rebind in grid_CustomCallback.
        /// </summary>
        protected void grid_DataBinding(object sender, EventArgs e)
        {
            (sender as ASPxGridView).DataSource = GetDataSource();
        }

        /// <summary>
        /// On a client callback the grid drops its columns and regenerates them from the data
        /// source when it rebinds, so the columns follow the fields the data has at that moment.
        /// </summary>
        protected void grid_CustomCallback(object sender, ASPxGridViewCustomCallbackEventArgs e)
        {
            ASPxGridView grid = sender as ASPxGridView;
            grid.Columns.Clear();
            grid.AutoGenerateColumns = true;
            grid.DataBind();
        }

        DataSet GetDataSource()
        {
            return m_ReportData;
        }

        /// <summary>
        /// Builds the SQL text for a report. A function source is called with the from date, the to
        /// date and Null as arguments. Any other source is selected from, with a between filter on
        /// DateFilterCol when both dates are filled. Where 1 = 1 lets every later condition be
        /// joined with And, for example Select * from V Where 1 = 1 And D between two quoted dates,
        /// where V is the source and D the column.
        /// </summary>
        private String GetReportQuery(String ReportID, string SourceView, string DateFilterCol, string IsFunction)
        {

            string YSql = null;

            string FromDate = null;

            string ToDate = null;

            string FilterCondition = null;

            // Only when both boxes are empty do the bounds become the SQL keyword Null; otherwise
            // both texts are converted and quoted as yyyy-MM-dd.
            if (String.IsNullOrEmpty(txtfrmdate.Text) && String.IsNullOrEmpty(txttodate.Text))
            {
                FromDate = "Null";
                ToDate = "Null";
            }
            else
            {
                FromDate = "'" + Convert.ToDateTime(txtfrmdate.Text).ToString("yyyy-MM-dd") + "'";
                ToDate = "'" + Convert.ToDateTime(txttodate.Text).ToString("yyyy-MM-dd") + "'";
            }

            FilterCondition = "";

            // Only the exact value Y selects the function form; any other value, empty included,
            // uses the plain select.
            if (!String.IsNullOrEmpty(IsFunction) && IsFunction == "Y")
            {
                YSql = "Select * From " + SourceView + "(" + FromDate + ", " + ToDate + ", Null) Where 1 = 1 ";
            }
            else
            {
                YSql = "Select * from " + SourceView + " Where 1 = 1 ";

                if (!String.IsNullOrEmpty(txtfrmdate.Text) && !String.IsNullOrEmpty(txttodate.Text))
                {
                    YSql = YSql + " And " + DateFilterCol + " between " + FromDate + " and " + ToDate ?? "";
                }
            }

            // The lookup uses an empty UserID, and FilterCondition, still empty here, as MenuID.
            // It therefore matches ReportFilterTb rows stored with an empty UserID and MenuID for
            // this report.
            FilterCondition = GetReportFilter("", FilterCondition, ReportID);

            // A found condition is added as raw SQL after And; a stored text X > 0 gives Where 1 =
            // 1 And X > 0.
            if (!String.IsNullOrEmpty(FilterCondition))
            {
                YSql = YSql + " And " + FilterCondition;
            }

            return YSql;
        }

        /// <summary>
        /// Selects all columns of SourceView and adds a between filter on DateFilterCol only when
        /// both date boxes are filled. Unlike GetReportQuery it has no function form and no stored
        /// filter.
        /// </summary>
        private String GetChartQuery(string SourceView, string DateFilterCol)
        {

            string YSql = null;

            YSql = "Select * from " + SourceView;

            if (!String.IsNullOrEmpty(txtfrmdate.Text) && !String.IsNullOrEmpty(txttodate.Text))
            {
                YSql = YSql + " Where " + DateFilterCol + " between '" + Convert.ToDateTime(txtfrmdate.Text).ToString("yyyy-MM-dd") + "' and '" + Convert.ToDateTime(txttodate.Text).ToString("yyyy-MM-dd") + "'";
            }

            return YSql;
        }

        /// <summary>
        /// Like GetChartQuery, but selects only the columns in GridCols, which is inserted as it is
        /// between Select and from.
        /// </summary>
        private String GetGridQuery(string SourceView, string DateFilterCol, string GridCols)
        {

            string YSql = null;

            YSql = "Select " + GridCols + " from " + SourceView;

            if (!String.IsNullOrEmpty(txtfrmdate.Text) && !String.IsNullOrEmpty(txttodate.Text))
            {
                YSql = YSql + " Where " + DateFilterCol + " between '" + Convert.ToDateTime(txtfrmdate.Text).ToString("yyyy-MM-dd") + "' and '" + Convert.ToDateTime(txttodate.Text).ToString("yyyy-MM-dd") + "'";
            }

            return YSql;
        }

        protected void btnExportXLS_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Turns the single date picked in ASPxDateEdit1 into a from/to range whose span depends on
        /// ASPxComboBox1's value, 1 to 7; other values leave both boxes unchanged. Value 1 copies
        /// the picked date into both boxes, and every other branch clears both boxes before setting
        /// their dates.
        /// </summary>
        protected void ASPxDateEdit1_DateChanged(Object sender, EventArgs e)
        {
            if (Convert.ToString(ASPxComboBox1.Value) == "1")
            {
                txtfrmdate.Text = ASPxDateEdit1.Text;
                txttodate.Text = ASPxDateEdit1.Text;
            }
            else if (Convert.ToString(ASPxComboBox1.Value) == "2")
            {
                txtfrmdate.Text = "";
                txttodate.Text = "";

                // DayOfWeek counts Sunday as 0; adding 6 modulo 7 renumbers the days so Monday is
                // 0 and Sunday is 6. A picked Wednesday gives 3, then 2, so the week starts two
                // days earlier on Monday and ends six days later on Sunday.
                int dayweek = (int)Convert.ToDateTime(ASPxDateEdit1.Text).DayOfWeek;
                dayweek = (dayweek + 6) % 7;

                DateTime startOfWeek = Convert.ToDateTime(ASPxDateEdit1.Text).AddDays(-dayweek);
                DateTime endOfWeek = startOfWeek.AddDays(6);

                txtfrmdate.Date = startOfWeek;
                txttodate.Date = endOfWeek;
            }
            else if (Convert.ToString(ASPxComboBox1.Value) == "3")
            {
                txtfrmdate.Text = "";
                txttodate.Text = "";

                DateTime resSFromDate;
                DateTime resSToDate;
                int month = 0;

                // Days 1 to 15 give the first half of the month. A day from 16 on gives day 16 to
                // the month's last day, found as the first of the next month minus one day; day 20
                // of a 30-day month gives 16 to 30.
                if (Convert.ToDateTime(ASPxDateEdit1.Text).Day <= 15)
                {
                    resSFromDate = new DateTime(Convert.ToDateTime(ASPxDateEdit1.Text).Year, Convert.ToDateTime(ASPxDateEdit1.Text).Month, 1);
                    resSToDate = new DateTime(Convert.ToDateTime(ASPxDateEdit1.Text).Year, Convert.ToDateTime(ASPxDateEdit1.Text).Month, 15);
                }
                else
                {
                    resSFromDate = new DateTime(Convert.ToDateTime(ASPxDateEdit1.Text).Year, Convert.ToDateTime(ASPxDateEdit1.Text).Month, 16);

                    month = Convert.ToDateTime(ASPxDateEdit1.Text).Month;

                    resSToDate = new DateTime(Convert.ToDateTime(ASPxDateEdit1.Text).Year, month, 1).AddMonths(1);

                    resSToDate = resSToDate.AddDays(-1);
                }

                txtfrmdate.Date = resSFromDate;
                txttodate.Date = resSToDate;
            }
            else if (Convert.ToString(ASPxComboBox1.Value) == "4")
            {
                txtfrmdate.Text = "";
                txttodate.Text = "";

                var startOfMonth = new DateTime(Convert.ToDateTime(ASPxDateEdit1.Text).Year, Convert.ToDateTime(ASPxDateEdit1.Text).Month, 1);
                var endOfMonth = startOfMonth.AddMonths(1).AddDays(-1);

                txtfrmdate.Date = startOfMonth;
                txttodate.Date = endOfMonth;
            }
            else if (Convert.ToString(ASPxComboBox1.Value) == "5")
            {
                txtfrmdate.Text = "";
                txttodate.Text = "";

                // Dividing by 3m keeps the fraction, so Math.Ceiling rounds up. Month 8 gives
                // 2.67, which is quarter 3 and start month 7, and the end is three months later
                // minus one day, the last day of month 9.
                var quarterNumber = Convert.ToInt32(Math.Ceiling(Convert.ToDateTime(ASPxDateEdit1.Text).Month / 3m));

                DateTime startOfQuarter = new DateTime(Convert.ToDateTime(ASPxDateEdit1.Text).Year, ((quarterNumber - 1) * 3) + 1, 1);
                DateTime endOfQuarter = startOfQuarter.AddMonths(3).AddDays(-1);

                txtfrmdate.Date = startOfQuarter;
                txttodate.Date = endOfQuarter;
            }
            else if (Convert.ToString(ASPxComboBox1.Value) == "6")
            {
                txtfrmdate.Text = "";
                txttodate.Text = "";

                // Same pattern with halves of six months: month 8 gives ceiling(1.33) = 2, so the
                // range runs from month 7 to the last day of month 12, while months 1 to 6 give
                // half 1.
                var halfNumber = Convert.ToInt32(Math.Ceiling(Convert.ToDateTime(ASPxDateEdit1.Text).Month / 6m));

                DateTime startOfHalf = new DateTime(Convert.ToDateTime(ASPxDateEdit1.Text).Year, ((halfNumber - 1) * 6) + 1, 1);
                DateTime endOfHalf = startOfHalf.AddMonths(6).AddDays(-1);

                txtfrmdate.Date = startOfHalf;
                txttodate.Date = endOfHalf;
            }
            else if (Convert.ToString(ASPxComboBox1.Value) == "7")
            {

                txtfrmdate.Text = "";
                txttodate.Text = "";

                // The year runs from the first day of month 4 to the last day of month 3 the next
                // year. Going back three months picks the start year: a date in month 2 lands in
                // the previous calendar year, so the range starts in month 4 of that year, while a
                // date in month 5 keeps its own year.
                var startOfYear = new DateTime(Convert.ToDateTime(ASPxDateEdit1.Text).AddMonths(-3).Year, 4, 1);

                var endOfYear = startOfYear.AddYears(1).AddDays(-1);


                txtfrmdate.Date = startOfYear;
                txttodate.Date = endOfYear;
            }
        }

        protected void ASPxComboBox1_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Value 8 enables both bound boxes for direct entry and hides the single-date picker.
            // Nothing here shows the picker again for other values.
            if (Convert.ToString(ASPxComboBox1.Value) == "8")
            {
                txtfrmdate.Enabled = true;
                txttodate.Enabled = true;

                ASPxDateEdit1.Visible = false;
            }
        }

        /// <summary>
        /// Returns the FilterCondition text of the first active ReportFilterTb row that matches
        /// user, menu and report, or an empty string when no row matches or the text is empty.
        /// </summary>
        private String GetReportFilter(String UserID, String MenuID, String ReportID)
        {
            string YSql = null;

            string Condition = null;

            Condition = "";

            YSql = "Select * from ReportFilterTb where IsActive = 1 And UserID=@UserID and MenuID=@MenuID and ReportID=@ReportID";

            DataTable dt = new DataTable();

            dt = ExecuteQuery(YSql, new MySqlParameter("@UserID", UserID), new MySqlParameter("@MenuID", MenuID), new MySqlParameter("@ReportID", ReportID)).Tables[0];

            if (dt != null && dt.Rows.Count > 0)
            {
                if (!String.IsNullOrEmpty(dt.Rows[0]["FilterCondition"].ToString()))
                {
                    Condition = dt.Rows[0]["FilterCondition"].ToString();
                }
            }
            return Condition;
        }


        /// <summary>
        /// Sends the xlsx file named by HFGUID as a download. The file must already exist, because
        /// reading its Length throws when it does not; ExportReportData is the code that writes the
        /// file and sets HFGUID.
        /// </summary>
        protected void btnExportXLS_Click(object sender, ImageClickEventArgs e)
        {
            string tempFolder = Path.GetFullPath(Server.MapPath("~\\MIS\\Temp\\"));
            // The trailing separator makes the prefix check below match only paths inside the
            // folder; without it, a sibling folder such as Temp2 would also start with the same
            // text.
            if (!tempFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                tempFolder += Path.DirectorySeparatorChar;
            }
            // GetFullPath resolves any .. segments in the hidden-field value before the check, so
            // a name that climbs above the temp folder fails the StartsWith test and the handler
            // returns with no output.
            var file = new FileInfo(Path.GetFullPath(Path.Combine(tempFolder, HFGUID.Value + ".xlsx")));
            if (!file.FullName.StartsWith(tempFolder, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            // Clearing HFExport means the next postback no longer takes Page_Load's early return.
            HFExport.Value = "";
            // Clearing headers and content first keeps page output out of the file body.
            // Content-Length tells the client the file size, and Response.End stops any page
            // rendering after the file.
            Response.Clear();
            Response.ClearHeaders();
            Response.ClearContent();
            Response.AddHeader("Content-Disposition", "attachment; filename=" + file.Name);
            Response.AddHeader("Content-Length", file.Length.ToString());
            Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
            Response.Flush();
            Response.TransmitFile(file.FullName);
            Response.End();
        }

        protected void btnFilter_Click(object sender, EventArgs e)
        {

        }
    }
}
