/*
 * Hosts the editor for the current configuration file as a tab strip with one page per tab.
 * Page_Load titles the page with the file name and registers script that adds Save, Save as and,
 * when generation is allowed, Generate items to the parent frame's menu. Each item fires a
 * postback to the matching button. LoadTabs then rebuilds the tabs on every request from the
 * components named in the file and the tab list each component has in the settings document. Each
 * tab's page is an iframe showing that tab's properties page.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;

namespace ConfigEditor
{
	public class Editor : System.Web.UI.Page
	{
		protected Microsoft.Web.UI.WebControls.MultiPage MultiPage1;
		protected Microsoft.Web.UI.WebControls.TabStrip TabStrip1;
		protected ConfigEditorXml settings;
		protected System.Web.UI.WebControls.Button btnSave;
		protected System.Web.UI.WebControls.Button btnGenerate;
		protected System.Web.UI.WebControls.Button btnSaveAs;

		protected ConfigEditorXml xml;
		/// <summary>
		/// Holds the selected tab index across postbacks; LoadTabs restores the selection from it.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox currentTab;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected ConfigEditor.Controls.Heading Heading1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			xml = WebUtils.GetCurrentXml();
			settings = WebUtils.GetSettings();

			Heading1.Title = xml.FileName;
			TabStrip1.Attributes["onselectedindexchange"] = "onTabChange()";
		
			// Each menu item runs, inside main_frame, the postback reference of a button on this
			// page.
			this.Page.RegisterStartupScript("register",
										"<script>window.parent.CreateMenuItem('save',\"Save \", \"main_frame." +
										this.Page.GetPostBackEventReference(btnSave,"click") + 
										"\");window.parent.CreateMenuItem('saveas',\"Save as...\", \"main_frame." +
										this.Page.GetPostBackEventReference(btnSaveAs,"click") + 
										"\");" + 
										(WebUtils.CanGenerateCurrentXML() ? "window.parent.CreateMenuItem('generate',\"Generate\", \"main_frame." +
										this.Page.GetPostBackEventReference(btnGenerate,"click") +
										"\");" : "") +  
										"</script>");
			LoadTabs();
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
			this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
		}
		#endregion
		
		private void LoadTabs()
		{
			// Comma-separated names of the components used by the file; without it no component
			// tabs are added.
			string components = xml.GetString("base/components");
			if (components == null)
				return;

			// Tabs after the first are cleared because LoadTabs runs on every request, including
			// postbacks.
			while(TabStrip1.Items.NumTabs > 1)
				TabStrip1.Items.RemoveAt(1);

			// For example, a list "win2003,iis6" becomes ",win2003,iis6,", in which ",iis6," is
			// found.
			foreach(XmlElement comp in settings.SelectNodes("components/*"))
			{
				// Whole entries of the list only, so a name contained in another listed name does
				// not match.
				if (("," + components + ",").IndexOf("," + comp.Name + ",") == -1)
					continue;

				foreach(XmlElement tabElem in comp.SelectNodes("tabs/tab"))
				{
					string url = tabElem.GetAttribute("propertiesPage");
					Microsoft.Web.UI.WebControls.Tab tab = new Microsoft.Web.UI.WebControls.Tab();
					string title = tabElem.GetAttribute("displayName");
					// These titles get a non-breaking space between their last two words so the
					// tab label stays on one line; the comparison ignores case.
					if (title.ToLower() == "Windows Server 2003".ToLower())
						tab.Text = "Windows Server&nbsp2003";
					else if (title.ToLower() == "Virtual Server 2005".ToLower())
						tab.Text = "Virtual Server&nbsp2005";
					else if (title.ToLower() == "ISA Server 2004".ToLower())
						tab.Text = "ISA Server&nbsp2004";
					else
						tab.Text = title;

					TabStrip1.Items.Add(tab);

					// One page view per tab, added in the same order, keeps page and tab indexes
					// aligned.
					Microsoft.Web.UI.WebControls.PageView page = new Microsoft.Web.UI.WebControls.PageView();
					this.MultiPage1.Controls.Add(page);
					page.Controls.Add(new LiteralControl("<iframe src='" + url + "' frameborder=0 width=100% height=100% style='width:100%; height100%;'></iframe>"));
				}
			}
			
			if (currentTab.Text != null && currentTab.Text != "")
			{
				// Out-of-range indexes are ignored, and Convert.ToInt32 throws on non-numeric
				// text.
				int current = Convert.ToInt32(currentTab.Text);
				if (current >= 0 && current < TabStrip1.Items.Count)
					TabStrip1.SelectedIndex = current;
			}
		}

		private void btnGenerate_Click(object sender, System.EventArgs e)
		{
			// After generating, a startup script tells the user the output file was written.
			ConfigEditorGenerate.Generate(xml);
			this.Page.RegisterStartupScript("alert","<script>alert('Output file generated.');</script>");
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			xml.Save();
		}

		private void btnSaveAs_Click(object sender, System.EventArgs e)
		{
			// The goto parameter names the page to return to after saving under a new name.
			Response.Redirect("SaveAs.aspx?goto=Editor.aspx");
		}
	}
}
