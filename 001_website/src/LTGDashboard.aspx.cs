using System;

using System.Collections.Generic;

using System.Data;

using System.Linq;

using System.Web;

using System.Web.UI;

using System.Web.UI.WebControls;

using Newtonsoft.Json;



using CitizenPortalLib.BLL;

using CitizenPortalLib;



namespace CitizenPortal.LTGDashboard

{
    public class Dashboard : AdminBasePage

    {

        protected System.Web.UI.HtmlControls.HtmlGenericControl lblTotalGrievance;

        protected System.Web.UI.HtmlControls.HtmlGenericControl lblGrievanceDisposed;

        protected System.Web.UI.HtmlControls.HtmlGenericControl lblGrievanceRejected;

        protected System.Web.UI.HtmlControls.HtmlGenericControl lblGrievanceInProcess;

        protected System.Web.UI.HtmlControls.HtmlGenericControl lblGrievancePercentage;

        protected GridView TP6PD;

        protected GridView BT6PD;

        protected System.Web.UI.HtmlControls.HtmlGenericControl Not4As;

        protected GridView TP5PD;

        protected GridView BT5PD;



        G2GDashboardBLL m_G2GDashboardBll = new G2GDashboardBLL();

        DataTable DataResult;



        protected void Page_Load(object sender, EventArgs e)

        {

            LoginID = Session["LoginID"].ToString();



            if (Session["LoginID"].ToString().Contains("AS."))

            {

                Not4As.Visible = false;

                /*---AS ( Higher Education ) - Start----*/

                DataResult = m_G2GDashboardBll.GetDeptData("13", LoginID, null, null);

                if (DataResult.Rows.Count > 0)

                {

                    lblTotalGrievance.InnerText = DataResult.Rows[0]["Total Applications"].ToString();

                    lblGrievanceInProcess.InnerText = DataResult.Rows[0]["Open Applications"].ToString();

                    lblGrievanceDisposed.InnerText = DataResult.Rows[0]["Close  Applications"].ToString();

                    lblGrievanceRejected.InnerText = DataResult.Rows[0]["Rejected Applications"].ToString();

                    lblGrievancePercentage.InnerText = DataResult.Rows[0]["Disposal Percentage"].ToString() + " %";

                }

                GetData(TP6PD, "11");

                GetData(BT6PD, "12");

                /*---AS ( Higher Education ) - End -----*/

            }

            else

            {

                Not4As.Visible = true;

                DataResult = m_G2GDashboardBll.GetDeptData("0", "", null, null);

                if (DataResult.Rows.Count > 0)

                {

                    lblTotalGrievance.InnerText = DataResult.Rows[0]["Total Applications"].ToString();

                    lblGrievanceInProcess.InnerText = DataResult.Rows[0]["Open Applications"].ToString();

                    lblGrievanceDisposed.InnerText = DataResult.Rows[0]["Close  Applications"].ToString();

                    lblGrievanceRejected.InnerText = DataResult.Rows[0]["Rejected Applications"].ToString();

                    lblGrievancePercentage.InnerText = DataResult.Rows[0]["Disposal Percentage"].ToString() + " %";

                }

                GetData(TP6PD, "2");

                GetData(BT6PD, "3");

                GetData(TP5PD, "5");

                GetData(BT5PD, "6");

            }

        }

        public void GetData(GridView GDID, string Flag)

        {

            if (LoginID.Contains("AS."))

            {

                /*---AS ( Higher Education ) - Start----*/

                DataResult = m_G2GDashboardBll.GetDeptData(Flag, LoginID, null, null);

                /*---AS ( Higher Education ) - End -----*/

            }

            else

            {

                DataResult = m_G2GDashboardBll.GetDeptData(Flag, "", null, null);

            }



            if (DataResult.Rows.Count > 0)

            {

                GDID.DataSource = DataResult;

                GDID.DataBind();

                if (GDID.ClientID == "BT6PD" || GDID.ClientID == "BT5PD")

                {



                    ScriptManager.RegisterStartupScript(this, GetType(), Guid.NewGuid().ToString(), "GetData2('" + GDID.ClientID + "');", true);

                }

                else

                {

                    ScriptManager.RegisterStartupScript(this, GetType(), Guid.NewGuid().ToString(), "GetData('" + GDID.ClientID + "');", true);

                }

            }

        }

        protected void TP6PD_PreRender(object sender, EventArgs e)

        {

            if (TP6PD.Rows.Count > 0)

            {

                TP6PD.UseAccessibleHeader = true;

                TP6PD.HeaderRow.TableSection = TableRowSection.TableHeader;

                TP6PD.FooterRow.TableSection = TableRowSection.TableFooter;

            }



        }



        protected void BT6PD_PreRender(object sender, EventArgs e)

        {

            if (BT6PD.Rows.Count > 0)

            {

                BT6PD.UseAccessibleHeader = true;

                BT6PD.HeaderRow.TableSection = TableRowSection.TableHeader;

                BT6PD.FooterRow.TableSection = TableRowSection.TableFooter;

            }



        }

        protected void TP5PD_PreRender(object sender, EventArgs e)

        {

            if (TP5PD.Rows.Count > 0)

            {

                TP5PD.UseAccessibleHeader = true;

                TP5PD.HeaderRow.TableSection = TableRowSection.TableHeader;

                TP5PD.FooterRow.TableSection = TableRowSection.TableFooter;

            }



        }



        protected void BT5PD_PreRender(object sender, EventArgs e)

        {

            if (BT5PD.Rows.Count > 0)

            {

                BT5PD.UseAccessibleHeader = true;

                BT5PD.HeaderRow.TableSection = TableRowSection.TableHeader;

                BT5PD.FooterRow.TableSection = TableRowSection.TableFooter;

            }



        }



        [System.Web.Services.WebMethod]

        public static string YearReport()

        {



            DTResult = new G2GDashboardBLL().GetDeptData("8", "", null, null);

            var l = new List<object>();

            if (DTResult.Rows.Count > 0)

            {

                foreach (DataRow dr in DTResult.Rows)

                {

                    l.Add(new { name = dr["GrievanceMonth"].ToString() + " - " + dr["GrievanceYear"].ToString(), y = Convert.ToInt32(dr["Total Grievances"].ToString()) });



                }

            }

            return JsonConvert.SerializeObject(l, Formatting.Indented);

        }



        [System.Web.Services.WebMethod]

        public static BarChartData YearWiseGrievances()

        {

            DTResult = new G2GDashboardBLL().GetDeptData("7", "", null, null);



            var l = new List<SeriesItem>();

            List<int> ary = null;



            for (int i = 0; i < DTResult.Columns.Count; i++)

            {

                if (DTResult.Columns[i].ColumnName == "Total Grievances" || DTResult.Columns[i].ColumnName == "Disposed" || DTResult.Columns[i].ColumnName == "Grievance Reverted" || DTResult.Columns[i].ColumnName == "Pending")

                {

                    var SI = new SeriesItem();

                    SI.name = DTResult.Columns[i].ColumnName;

                    ary = new List<int>();

                    for (int j = 0; j < DTResult.Rows.Count; j++)

                    {

                        ary.Add(Convert.ToInt32(DTResult.Rows[j][DTResult.Columns[i].ColumnName]));

                    }

                    SI.data = ary.ToArray();

                    l.Add(SI);

                }

            }

            xAxis XA = new xAxis();



            XA.crosshair = true;

            string[] catArry = new string[DTResult.Rows.Count];

            for (int i = 0; i < DTResult.Rows.Count; i++)

            {

                catArry[i] = DTResult.Rows[i]["GrievanceYear"].ToString();

            }

            XA.categories = catArry;



            BarChartData BCD = new BarChartData(l.ToArray(), XA);



            return BCD;



        }



        [System.Web.Services.WebMethod(EnableSession = true)]

        public static string PieChart1()

        {

            G2GDashboardBLL objBLL = new G2GDashboardBLL();

            string LoginID = HttpContext.Current.Session["LoginID"].ToString();

            if (LoginID.Contains("AS."))

            {

                DTResult = objBLL.GetDeptData("11", LoginID, null, null);

            }

            else

            {

                DTResult = objBLL.GetDeptData("2", "", null, null);

            }

            var l = new List<object>();

            if (DTResult.Rows.Count > 0)

            {

                foreach (DataRow dr in DTResult.Rows)

                {

                    l.Add(new { name = dr["Department"].ToString(), y = Convert.ToDouble(dr["Pendency %"].ToString()) });



                }

            }

            return JsonConvert.SerializeObject(l, Formatting.Indented);

        }

        [System.Web.Services.WebMethod(EnableSession = true)]

        public static string PieChart2()

        {

            G2GDashboardBLL objBLL = new G2GDashboardBLL();

            string LoginID = HttpContext.Current.Session["LoginID"].ToString();

            if (LoginID.Contains("AS."))

            {

                DTResult = objBLL.GetDeptData("12", LoginID, null, null);

            }

            else

            {

                DTResult = objBLL.GetDeptData("3", "", null, null);

            }

            var l = new List<object>();

            if (DTResult.Rows.Count > 0)

            {

                foreach (DataRow dr in DTResult.Rows)

                {

                    l.Add(new { name = dr["Department"].ToString(), y = Convert.ToDouble(dr["Pendency %"].ToString()) });

                }

            }

            return JsonConvert.SerializeObject(l, Formatting.Indented);

        }



        [System.Web.Services.WebMethod]

        public static string PieChart3()

        {

            DTResult = new G2GDashboardBLL().GetDeptData("5", "", null, null);

            var l = new List<object>();

            if (DTResult.Rows.Count > 0)

            {

                foreach (DataRow dr in DTResult.Rows)

                {

                    l.Add(new { name = dr["District"].ToString(), y = Convert.ToDouble(dr["Pendency %"].ToString()) });



                }

            }

            return JsonConvert.SerializeObject(l, Formatting.Indented);

        }



        [System.Web.Services.WebMethod]

        public static string PieChart4()

        {

            DTResult = new G2GDashboardBLL().GetDeptData("6", "", null, null);

            var l = new List<object>();

            if (DTResult.Rows.Count > 0)

            {

                foreach (DataRow dr in DTResult.Rows)

                {

                    l.Add(new { name = dr["District"].ToString(), y = Convert.ToDouble(dr["Pendency %"].ToString()) });



                }

            }

            return JsonConvert.SerializeObject(l, Formatting.Indented);

        }



        [System.Web.Services.WebMethod]

        public static string BCGOPieChart()

        {

            DTResult = new G2GDashboardBLL().GetDeptData("16", "", null, null);

            var l = new List<object>();

            if (DTResult.Rows.Count > 0)

            {

                foreach (DataRow dr in DTResult.Rows)

                {

                    l.Add(new { name = dr["GrievanceName"].ToString(), y = Convert.ToDouble(dr["Complaint %"].ToString()) });



                }

            }

            return JsonConvert.SerializeObject(l, Formatting.Indented);

        }

        [System.Web.Services.WebMethod]

        public static string OverAllGrievances()

        {

            DTResult = new G2GDashboardBLL().GetDeptData("17", "", null, null);

            var l = new List<object>();

            if (DTResult.Rows.Count > 0)

            {

                foreach (DataRow dr in DTResult.Rows)

                {

                    l.Add(new { name = dr["GrievanceType"].ToString(), y = Convert.ToDouble(dr["TotalGrievances"].ToString()) });



                }

            }

            return JsonConvert.SerializeObject(l, Formatting.Indented);

        }

        string LoginID = "";



        public class SeriesItem

        {

            public string name { get; set; }

            public int[] data { get; set; }

        }

        public class BarChartData

        {

            public SeriesItem[] series { get; set; }

            public xAxis xAxis { get; set; }

            public BarChartData()

            {

            }

            public BarChartData(SeriesItem[] Series, xAxis XAxis)

            {

                this.series = Series;

                this.xAxis = XAxis;

            }

        }

        public class xAxis

        {

            public string[] categories { get; set; }

            public bool crosshair { get; set; }

        }



        [ThreadStatic]
        static DataTable DTResult = null;

    }

}
