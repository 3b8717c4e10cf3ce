/*
 * Backs a page of file-level settings whose two drive lists are filled on the first request. Each
 * list starts with C: and gains one entry per disk drive found in the disks section that
 * FindInheritedNode returns for the current file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Xml.Xsl;

namespace ConfigEditor
{
	public class FilePage : System.Web.UI.Page
	{
		protected ConfigEditor.Controls.TextBox txtTemplateDescription;
		protected System.Web.UI.WebControls.Button btnSave;
		protected ConfigEditor.Controls.TextBox txtInclude;
		protected System.Web.UI.WebControls.Button btnAdd;
		protected System.Web.UI.WebControls.Button btnRemove;
		protected System.Web.UI.WebControls.ListBox available;
		protected System.Web.UI.WebControls.ListBox selected;
		protected ConfigEditor.Controls.SectionHeader h1;
		protected ConfigEditor.Controls.SectionHeader h2;
		protected ConfigEditor.Controls.TextBox txtDomain;
		protected ConfigEditor.Controls.TextBox txtAdministrator;
		protected ConfigEditor.Controls.TextBox txtPID;
		protected ConfigEditor.Controls.SectionHeader Sectionheader1;
		protected ConfigEditor.Controls.DropDownList lstDrive;
		protected ConfigEditor.Controls.DropDownList lstNics;
		protected ConfigEditor.Controls.TextBox txtMaxSize;
		protected ConfigEditor.Controls.DropDownList lstDefragDrive;
		protected ConfigEditor.Controls.TextBox txtBackup;
		protected ConfigEditor.Controls.TextBox txtAdminPassword;

		private void Page_Load(object sender, System.EventArgs e)
		{
			ConfigEditorXml xml = WebUtils.GetCurrentXml();

			// Filled only on the first request, so postbacks do not append the entries again.
			if (!IsPostBack)
			{
				lstDrive.Items.Add("C:");
				lstDefragDrive.Items.Add("C:");

				ConfigEditorXml inheritedDisks = xml.FindInheritedNode("win2003/disks");
				if (inheritedDisks != null)
				{
					// Each disk's drive letter gets a colon, for example D becomes "D:". Disks for
					// which GetString returns null are skipped.
					foreach(XmlElement disk in inheritedDisks.SelectNodes("win2003/disks/disk"))
					{
						string drive = xml.GetString(disk.SelectSingleNode("drive"));
						if (drive != null)
						{
							lstDrive.Items.Add(drive + ":");
							lstDefragDrive.Items.Add(drive + ":");
						}
					}
				}
			}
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

		}
		#endregion

		private void btnSave_Click(object sender, System.EventArgs e)
		{
		
		}
	}
}
