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
	/// Page for the systems management site settings. Its load and save handlers do nothing yet:
	/// the view's bound fields read from and write to the current document themselves.
	/// </summary>
	public class SMS2003 : Page
	{
		protected Button btnSave;
		protected Controls.SectionHeader Sectionheader1;
		protected Controls.TextBox txtSiteName;
		protected Controls.TextBox txtSiteCode;
		protected Controls.DropDownList lstAddressType;
		protected Controls.SectionHeader h1;
		protected Controls.TextBox txtPID;
		protected Controls.TextBox txtUserName;
		protected Controls.TextBox txtOrgName;
		protected Controls.TextBox txtInstallDir;
		protected Controls.DropDownList lstInstallSQL;
		protected Controls.TextBox txtSiteDomain;
		protected Controls.DropDownList lstSecurityMode;
		protected Controls.TextBox txtClients;
		protected Controls.TextBox txtParentServer;
		protected Controls.TextBox txtParentCode;
		protected Controls.TextBox txtAdminPassword;

		private void Page_Load(object sender, System.EventArgs e) {
			// Nothing is loaded on the first request, so the fields keep whatever the markup gives
			// them.
			if (!Page.IsPostBack)
				{
				
				}
		}

		override protected void OnInit(EventArgs e){
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		#region Web Form Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// This handler is never wired up in InitializeComponent, so clicking Save does not call
		/// it.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
		
		}
	}
}
