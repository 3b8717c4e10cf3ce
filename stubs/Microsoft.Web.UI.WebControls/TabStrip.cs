// Replacement for the TabStrip, Tab and MultiPage controls of Microsoft.Web.UI.WebControls, which no
// package registry serves. Only the members the pages use: the tabs render as a table row, and a
// click shows the PageView of the TargetID MultiPage at the same index, posts the index back as
// SelectedIndex and runs the script in the strip's onselectedindexchange attribute.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Microsoft.Web.UI.WebControls
{
	public class Tab
	{
		/// <summary>
		/// Written as HTML, so entities such as &amp;nbsp work.
		/// </summary>
		public string Text { get; set; }
	}

	public class TabItemCollection : List<Tab>
	{
		public int NumTabs
		{
			get { return Count; }
		}
	}

	[ParseChildren(true, "Items")]
	public class TabStrip : WebControl, IPostBackDataHandler
	{
		private const string Script =
			"function TabStrip_Select(id, index, pages) {\n" +
			"  var strip = document.getElementById(id), cells = strip.getElementsByTagName('td');\n" +
			"  strip.selectedIndex = index;\n" +
			"  document.getElementById(id + '_index').value = index;\n" +
			"  for (var i = 0; i < cells.length; i++) cells[i].className = i == index ? 'tab selected' : 'tab';\n" +
			"  for (var i = 0, page; (page = document.getElementById(pages + '_' + i)) != null; i++) page.style.display = i == index ? '' : 'none';\n" +
			"  var script = strip.getAttribute('onselectedindexchange');\n" +
			"  if (script) new Function(script).call(strip);\n" +
			"}\n";

		private readonly TabItemCollection _items = new TabItemCollection();

		public TabStrip() : base(HtmlTextWriterTag.Table)
		{
		}

		[PersistenceMode(PersistenceMode.InnerDefaultProperty)]
		public TabItemCollection Items
		{
			get { return _items; }
		}

		public int SelectedIndex { get; set; }

		/// <summary>
		/// ID of the MultiPage whose page views the tabs switch.
		/// </summary>
		public string TargetID { get; set; }

		private MultiPage Target
		{
			get { return TargetID == null ? null : NamingContainer.FindControl(TargetID) as MultiPage; }
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			Page.ClientScript.RegisterClientScriptBlock(typeof(TabStrip), "TabStrip", Script, true);
			if (Target != null)
				Target.SelectedIndex = SelectedIndex;
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<input type=\"hidden\" id=\"" + ClientID + "_index\" name=\"" + UniqueID + "\" value=\"" + SelectedIndex + "\" />");
			base.Render(writer);
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			string pages = Target == null ? "" : Target.ClientID;
			writer.Write("<tr>");
			for (int i = 0; i < _items.Count; i++)
				writer.Write("<td class=\"" + (i == SelectedIndex ? "tab selected" : "tab") + "\" onclick=\"TabStrip_Select('" +
					ClientID + "', " + i + ", '" + pages + "')\">" + _items[i].Text + "</td>");
			writer.Write("</tr>");
		}

		public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			SelectedIndex = Convert.ToInt32(postCollection[postDataKey]);
			return false;
		}

		public void RaisePostDataChangedEvent()
		{
		}
	}

	/// <summary>
	/// Holds one PageView per tab and shows only the one its TabStrip has selected.
	/// </summary>
	public class MultiPage : Control
	{
		internal int SelectedIndex;

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<div id=\"" + ClientID + "\" class=\"multipage\">");
			int index = 0;
			foreach (Control page in Controls)
			{
				// Markup whitespace between the page views arrives as literal controls.
				if (!(page is PageView))
					continue;
				writer.Write("<div id=\"" + ClientID + "_" + index + "\" class=\"pageview\"" + (index == SelectedIndex ? "" : " style=\"display:none\"") + ">");
				page.RenderControl(writer);
				writer.Write("</div>");
				index++;
			}
			writer.Write("</div>");
		}
	}

	public class PageView : Control
	{
	}
}
