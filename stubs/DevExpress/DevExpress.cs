// Stand-in for DevExpress ASP.NET controls (ASPxComboBox, ASPxDateEdit, ASPxCheckBox, ASPxButton, ASPxGridView,
// ASPxGridViewExporter, WebChartControl), which no registry here serves. Only the types and members MISReports.aspx
// calls, as plain Web Forms controls that render ordinary HTML and keep their value across a postback.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    public class ListEditItem
    {
        public ListEditItem(string text, object value) { Text = text; Value = value; }
        public string Text { get; set; }
        public object Value { get; set; }
    }

    public class ListEditItemCollection : List<ListEditItem>
    {
        public ListEditItem FindByText(string text) => Find(i => i.Text == text);
    }

    /// <summary>A drop-down list (&lt;select&gt;); its items and selection are kept in view state.</summary>
    public class ASPxComboBox : WebControl, IPostBackDataHandler
    {
        public ASPxComboBox() : base(HtmlTextWriterTag.Select) { }

        public ListEditItemCollection Items { get; } = new ListEditItemCollection();
        public int SelectedIndex { get; set; } = -1;
        public ListEditItem SelectedItem => SelectedIndex >= 0 && SelectedIndex < Items.Count ? Items[SelectedIndex] : null;
        public object Value => SelectedItem?.Value;

        protected override object SaveViewState() =>
            new object[] { base.SaveViewState(), Items.Select(i => i.Text).ToArray(), Items.Select(i => Convert.ToString(i.Value)).ToArray(), SelectedIndex };

        protected override void LoadViewState(object savedState)
        {
            object[] state = (object[])savedState;
            base.LoadViewState(state[0]);
            string[] texts = (string[])state[1], values = (string[])state[2];
            Items.Clear();
            for (int i = 0; i < texts.Length; i++) Items.Add(new ListEditItem(texts[i], values[i]));
            SelectedIndex = (int)state[3];
        }

        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            SelectedIndex = Items.FindIndex(i => Convert.ToString(i.Value) == postCollection[postDataKey]);
            return false;
        }

        public void RaisePostDataChangedEvent() { }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                writer.Write("<option value=\"" + HttpUtility.HtmlAttributeEncode(Convert.ToString(Items[i].Value)) + "\"" + (i == SelectedIndex ? " selected=\"selected\"" : "") + ">");
                writer.Write(HttpUtility.HtmlEncode(Items[i].Text) + "</option>");
            }
        }
    }

    /// <summary>A date box (a text box; Date writes yyyy-MM-dd).</summary>
    public class ASPxDateEdit : TextBox
    {
        public DateTime Date { get => Convert.ToDateTime(Text); set => Text = value.ToString("yyyy-MM-dd"); }
    }

    public class ASPxCheckBox : CheckBox { }

    public class ASPxButton : Button { }

    public class ASPxGridViewCustomCallbackEventArgs : EventArgs
    {
        public ASPxGridViewCustomCallbackEventArgs(string parameters) { Parameters = parameters; }
        public string Parameters { get; }
    }

    public delegate void ASPxGridViewCustomCallbackEventHandler(object sender, ASPxGridViewCustomCallbackEventArgs e);

    /// <summary>A grid (an HTML table); a postback to it (__doPostBack(id, parameters)) raises CustomCallback.</summary>
    public class ASPxGridView : GridView
    {
        public ASPxGridView() { EmptyDataText = "No data to display"; }
        public event ASPxGridViewCustomCallbackEventHandler CustomCallback;
        protected override void RaisePostBackEvent(string eventArgument) => CustomCallback?.Invoke(this, new ASPxGridViewCustomCallbackEventArgs(eventArgument));
    }

    /// <summary>The grid exporter: only the members MISReports.ExportReportData names (nothing calls it); it writes nothing.</summary>
    public class ASPxGridViewExporter : Control
    {
        public void WriteCsv(Stream stream) { }

        public void WriteXlsx(Stream stream) { }
    }
}

namespace DevExpress.XtraCharts
{
    public enum ViewType { Bar }

    /// <summary>A series: its argument and value are columns of the chart's DataSource.</summary>
    public class Series
    {
        public Series(string name, ViewType viewType) { Name = name; }
        public string Name { get; set; }
        public string ArgumentDataMember { get; set; }
        public List<string> ValueDataMembers { get; } = new List<string>();
    }
}

namespace DevExpress.XtraCharts.Web
{
    /// <summary>A bar chart drawn as an HTML table: a row per data item, its bar as wide as its share of the largest value.</summary>
    public class WebChartControl : WebControl
    {
        public WebChartControl() : base(HtmlTextWriterTag.Div) { }
        public List<Series> Series { get; } = new List<Series>();
        public object DataSource { get; set; }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            IEnumerable items = DataSource is IListSource source ? source.GetList() : (IEnumerable)DataSource;
            foreach (Series s in Series)
            {
                var points = items.Cast<object>().Select(i => new { Argument = Convert.ToString(Field(i, s.ArgumentDataMember)), Value = Convert.ToDecimal(Field(i, s.ValueDataMembers[0])) }).ToList();
                decimal max = points.Select(p => p.Value).DefaultIfEmpty(0).Max();
                writer.Write("<table class=\"chart\"><caption>" + HttpUtility.HtmlEncode(s.Name) + "</caption>");
                foreach (var p in points)
                {
                    writer.Write("<tr><td>" + HttpUtility.HtmlEncode(p.Argument) + "</td><td style=\"width:100%\"><div style=\"width:" + (max > 0 ? p.Value * 100 / max : 0).ToString("0", System.Globalization.CultureInfo.InvariantCulture)
                        + "%; background:#4472c4\">&nbsp;</div></td><td>" + p.Value + "</td></tr>");
                }
                writer.Write("</table>");
            }
        }

        static object Field(object item, string name) => TypeDescriptor.GetProperties(item)[name].GetValue(item);
    }
}
