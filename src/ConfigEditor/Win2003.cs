using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Xml.XPath;

namespace ConfigEditor
{
	/// <summary>
	/// Page for the server operating system settings. Page_Load and btnSave_Click contain no code:
	/// the view's bound fields are filled from and saved to the current document themselves.
	/// </summary>
	public class Win2003 : Page
	{
		protected Controls.TextBox txtTemplateDescription;
		protected Button btnSave;
		protected Controls.TextBox txtInclude;
		protected ListBox available;
		protected ListBox selected;
		protected Controls.SectionHeader h1;
		protected Controls.SectionHeader h2;
		protected Controls.TextBox txtDomain;
		protected Controls.TextBox txtAdministrator;
		protected Controls.TextBox txtPID;
		protected Controls.TextBox txtMachineName;
		protected Controls.TextBox txtDomainPassword;
		protected Controls.TextBox txtTimeZone;
		protected Controls.TextBox txtOrganization;
		protected Controls.TextBox txtDomainYser;
		protected Controls.TextBox txtOU;
		protected Controls.TextBox txtIPAddress;
		protected Controls.SectionHeader Sectionheader1;
		protected Controls.TextBox txtRegUser;
		protected Controls.TextBox txtAdminPassword;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			// The first request does nothing, so the fields show only their markup defaults.
			if (!this.Page.IsPostBack)
			{
			}
		}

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
		private void InitializeComponent() {    
			this.Load += new System.EventHandler(this.Page_Load);
		}

		/// <summary>
		/// InitializeComponent does not attach this handler to btnSave.Click, so it never runs.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
		}
	}
}
