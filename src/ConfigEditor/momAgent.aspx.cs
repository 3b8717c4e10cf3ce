using System;
using System.Web;

namespace ConfigEditor
{
	/// <summary>
	/// Only the Load handler is wired. OnInit attaches it before calling base.OnInit, so it is in
	/// place when the page raises Load.
	/// </summary>
	public class MomAgent : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button btnSave;
		protected ConfigEditor.Controls.SectionHeader Sectionheader1;
		protected ConfigEditor.Controls.TextBox txtServer;
		protected ConfigEditor.Controls.DropDownList lstControl;
		protected ConfigEditor.Controls.TextBox txtConfigGroup;
		protected ConfigEditor.Controls.TextBox txtAdminPassword;

		#region " Web Form Designer generated code "
		protected override void OnInit( EventArgs e )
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

		}

		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!Page.IsPostBack)
			{

			}

		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{

		}
	}
}
