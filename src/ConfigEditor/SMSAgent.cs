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
	/// Page for the systems management agent settings. It only wires up Page_Load, and that method
	/// is empty.
	/// </summary>
	public class SMSAgent : Page
	{
		protected Button btnSave;
		protected Controls.SectionHeader h1;
		
		private void Page_Load(object sender, System.EventArgs e)
		{

			if (!Page.IsPostBack)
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}

		/// <summary>
		/// Not hooked to btnSave.Click, so this never runs.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
		}
	}
}
