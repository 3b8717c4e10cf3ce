/*
 * Edits the ISA 2004 part of the configuration document being edited: the internal network IP
 * ranges, plus a list of cache drives. Page_Load fills the range list and drive list from the
 * document on first load. The Add and Remove handlers change the range elements in the document
 * and the list box together. Both then call SetStringValue, so the single summary value is rebuilt
 * after every change to the ranges.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Xml;

namespace ConfigEditor
{
	public class ISA2004 : System.Web.UI.Page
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
		protected System.Web.UI.WebControls.ListBox lstRanges;
		protected System.Web.UI.WebControls.TextBox txtTo;
		protected ConfigEditor.Controls.SectionHeader Sectionheader1;
		protected ConfigEditor.Controls.TextBox txtAdminGroup;
		protected ConfigEditor.Controls.TextBox txtAuditGroup;
		protected ConfigEditor.Controls.TextBox txtChainGroup;
		protected ConfigEditor.Controls.TextBox txtAuditUser;
		protected ConfigEditor.Controls.TextBox txtAdminUser;
		protected ConfigEditor.Controls.TextBox txtChainUser;
		protected ConfigEditor.Controls.TextBox txtAuditPassword;
		protected ConfigEditor.Controls.TextBox txtChainPassword;
		protected System.Web.UI.WebControls.RegularExpressionValidator vfrom;
		protected System.Web.UI.WebControls.TextBox txtFrom;
		protected System.Web.UI.WebControls.RegularExpressionValidator Regularexpressionvalidator1;
		protected ConfigEditor.Controls.DropDownList lstCacheDrive;
		protected ConfigEditor.Controls.TextBox txtMaxSize;
		protected ConfigEditor.Controls.TextBox txtWebProxyPort;
		protected ConfigEditor.Controls.TextBox txtAutoPort;
		protected ConfigEditor.Controls.TextBox txtBackup;
		protected ConfigEditor.Controls.TextBox txtBackupIP;
		protected ConfigEditor.Controls.TextBox txtUPHTTP;
		protected ConfigEditor.Controls.TextBox txtUpSSL;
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
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		#endregion


		private void Page_Load(object sender, System.EventArgs e)
		{
			ConfigEditorXml xml = WebUtils.GetCurrentXml();
			if (!Page.IsPostBack )
			{
				//Load in Firewall IP Range Listbox
				foreach( XmlElement node in xml.SelectNodes(@"isa2004/internalNetRanges/range") )
					lstRanges.Items.Add(node.InnerText );

				// Drive combobox C: is always in the list
				lstCacheDrive.Items.Add("C:");

				// Load in Configure Drives Section
				ConfigEditorXml disks = xml.FindInheritedNode( "win2003/disks" );
				// The disks can come from a file this one inherits from; if none are found, only
				// C: is offered.
				if ( disks != null )
				{
					string drive;
					foreach( XmlElement node in disks.SelectNodes("win2003/disks/disk") )
					{
						// Disks whose drive value comes back null are skipped rather than listed
						// as a bare colon.
						drive = xml.GetString( node.SelectSingleNode("drive") );
						if ( drive != null )
							lstCacheDrive.Items.Add( drive+":" );
					}
				}
			}
		}
		
		private void btnSave_Click(object sender, System.EventArgs e)
		{

		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			// With nothing selected there is nothing to remove, and the summary value is left as
			// it is.
			if ( lstRanges.SelectedIndex < 0 ) return;
			ConfigEditorXml xml = WebUtils.GetCurrentXml();
			XmlNode range = null;
			// Only the first range whose text equals the selected value is removed, so with
			// duplicate ranges one copy stays in the document.
			foreach( XmlNode node in xml.SelectNodes(@"isa2004/internalNetRanges/range") )
				if ( node.InnerText == lstRanges.SelectedValue )
				{
					range = node;
					break;
				}
			if ( range != null )
			{
				 range.ParentNode.RemoveChild( range );
				 lstRanges.Items.Remove( lstRanges.SelectedItem );
			}
			SetStringValue();
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// The address checks also run here, for a browser that did not run them.
			if ( !Page.IsValid ) return;
			ConfigEditorXml xml = WebUtils.GetCurrentXml();
			XmlNode range = xml.AddNode( "isa2004/internalNetRanges/range" );
			range.InnerText = txtFrom.Text + "-" + txtTo.Text;
			lstRanges.Items.Add( range.InnerText );
			SetStringValue();
			txtFrom.Text = "";
			txtTo.Text = "";
		}

		/// <summary>
		/// Rebuilds isa2004/internalNetRange from all range elements as the count, a space, and the
		/// ranges joined by commas; with no ranges it is set to empty.
		/// </summary>
		private void SetStringValue()
		{
			ConfigEditorXml xml = WebUtils.GetCurrentXml();
			XmlNodeList ranges = xml.SelectNodes(@"isa2004/internalNetRanges/range");
			if ( ranges.Count == 0 )
				xml.SetValue( "isa2004/internalNetRange", "" );
			else
			{
				string strNetworkRange = "";
				foreach( XmlElement range2 in ranges )
					if ( strNetworkRange != "" ) 
						strNetworkRange = strNetworkRange + "," + range2.InnerText;
					else
						strNetworkRange = range2.InnerText;
				xml.SetValue( "isa2004/internalNetRange", ranges.Count.ToString() + " " + strNetworkRange );
			}
		}
	}
}
