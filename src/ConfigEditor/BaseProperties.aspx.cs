using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Management;
using ConfigEditor.Controls;

namespace ConfigEditor
{
	/// <summary>
	/// Page for editing the base properties of the current configuration.
	/// </summary>
	public class BaseProperties : System.Web.UI.Page
	{
		protected ConfigEditor.Controls.TextBox txtTemplateDescription;
		protected System.Web.UI.WebControls.Button btnSave;
		protected ConfigEditor.Controls.TextBox txtInclude;
		protected ConfigEditorXml settings;
		protected ConfigEditor.Controls.SectionHeader h1;
		protected ConfigEditor.Controls.SectionHeader Sectionheader2;
		protected ConfigEditor.Controls.TextBox txtMachineName;
		protected System.Web.UI.WebControls.Button btnAdsVerify;
		protected System.Web.UI.WebControls.Button btnLookup;
		protected ConfigEditor.Controls.SectionHeader Sectionheader1;
		protected System.Web.UI.WebControls.ListBox available;
		protected System.Web.UI.WebControls.Button btnAdd;
		protected System.Web.UI.WebControls.Button btnRemove;
		protected System.Web.UI.WebControls.ListBox selected;
		protected ConfigEditor.Controls.TextBox txtDeviceName;
		protected ConfigEditor.Controls.TextBox txtMACAddress;
		protected System.Web.UI.WebControls.Button btnCreate;
		protected System.Web.UI.WebControls.CustomValidator customValidator1;
		protected ConfigEditorXml xml;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			xml = WebUtils.GetCurrentXml();
			settings = WebUtils.GetSettings();
			
			//
			// On first load, read all these properties from the current xml
			//
			if(!Page.IsPostBack)	
			{
				txtInclude.Text = xml.GetString("base/include");	
				txtDeviceName.Text = xml.GetString("ads/device");
				txtMACAddress.Text = xml.GetString("ads/mac");;
			}
			
			if(!IsPostBack)
				BindComponents();
				
		}

		/// <summary>
		/// Empty class (visible) when the current XML cannot be generated, otherwise "hidden".
		/// </summary>
		public string GenerateWarningClass
		{
			get
			{
				if(!WebUtils.CanGenerateCurrentXML())
					return "";
				else
					return "hidden";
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			btnSave.Click += new System.EventHandler(this.btnSave_Click);	
			btnAdd.Click += new System.EventHandler(this.btnAdd_Click);	
			btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			btnAdsVerify.Click += new System.EventHandler(this.btnAdsVerify_Click);
			btnLookup.Click += new System.EventHandler(this.btnLookup_Click);
			btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
			Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		
		private void BindComponents()
		{
			//
			// Get selected components...
			string sel_all = xml.GetString("base/components");
			// Components are kept as one comma-separated string; a null value counts as none
			// selected.
			if(sel_all == null)
				sel_all = "";
			
			//
			// Clear lists first
			selected.Items.Clear();
			available.Items.Clear();
				
			//
			// Iterate through all settings looking for "components' nodes.
			bool sel;
			string disp; //display name
			foreach (XmlElement n in settings.SelectNodes("components/*"))
			{	
				// Whole entries only, so a component whose name is contained in a selected name is
				// not shown as selected.
				sel = ("," + sel_all + ",").IndexOf("," + n.Name + ",") >= 0;
				disp = n.GetAttribute("displayName");
								
				//
				// Put components into corresponding lists.
				if(sel)
					selected.Items.Add( new ListItem(disp, n.Name));
				else
					available.Items.Add( new ListItem(disp, n.Name));
			}

		}
		
		/// <summary>
		/// Handle adding a component to the selected list...
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			//
			// Get Current Selected Item
			string theComp = available.SelectedValue;
			
			
			// SelectedValue is an empty string rather than null when nothing is selected.
			if(theComp != null && theComp != "")
			{
				//
				// Get the selected components...
				string sel_all = xml.GetString("base/components");
			
				//
				// Add
				if(sel_all == null || sel_all == "")
					xml.SetValue("base/components", theComp );
				else	
					xml.SetValue("base/components", sel_all + "," + theComp );
			}
			
			//
			// Refresh Listbox
			BindComponents();
		}
		
		/// <summary>
		/// Handle removing a corresponding selected item...
		/// </summary>
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			//
			// Get Current Selected Item
			string theComp = selected.SelectedValue;
			if(theComp != null && theComp != "")
			{
				string sel_all = xml.GetString("base/components");
			
				//
				// Remove
				// Whole entries only, so a name contained in another name leaves that one alone; a
				// missing list counts as empty.
				sel_all = ("," + sel_all + ",").Replace("," + theComp + ",", ",").Trim(',');
				
				xml.SetValue("base/components", sel_all );
			}
			
			//
			// Refresh Listbox
			BindComponents();
		}
		
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			ConfigEditorXml xml = WebUtils.GetCurrentXml();
			string cur_include = xml.GetString("base/include");
			// A changed include list drops the cached includes so that they reload from the new
			// value.
			if(cur_include != txtInclude.Text)
				xml.Includes = null;
				
			xml.SetValue("base/include", txtInclude.Text );				
			xml.SetValue("ads/device", txtDeviceName.Text );				
			xml.SetValue("ads/mac", txtMACAddress.Text );				
			// Reloads the parent frame so that other frames pick up the new includes.
			Page.RegisterStartupScript("st", "<script>window.parent.location.reload();</script>");
		}
		
		private void btnAdsVerify_Click(object sender, System.EventArgs e)
		{
			// Prefix search; a single match is required to pull its MAC address.
			string query = "SELECT * FROM Devices where Name like '" + ADS.EscapeWql(txtDeviceName.Text) + "%'";
	 		ManagementObjectSearcher searcher = 
    		 		new ManagementObjectSearcher(ADS.AdsScope, 
    		 		new ObjectQuery(query));
    		 		
    		int cnt = 0;
    		string devName = "";	
		    foreach (ManagementObject job in searcher.Get()) 
		    {
				devName = (string)job["Name"];
				cnt++;
		    }
		    
		    if(cnt == 0)
		    	Page.RegisterStartupScript("device", "<script>alert('Device NOT found.');</script>");
			else if(cnt == 1)
			{
				string macQuery = "SELECT * FROM DeviceHWAddrs where DeviceName = '" + 
					ADS.EscapeWql(devName) + "' and Type=2";
					
 				ManagementObjectSearcher mSearch = 
    		 		new ManagementObjectSearcher(ADS.AdsScope, 
    		 		new ObjectQuery(macQuery));
    		 		
			    // If the device has several MAC entries, the last one ends in the text box.
			    foreach (ManagementObject job in mSearch.Get()) 
		    	{
					txtMACAddress.Text = (string)job["HWAddr"];
		    	}
				Page.RegisterStartupScript("device", "<script>alert('Device found.');</script>");
			}
			else
		    	Page.RegisterStartupScript("device", "<script>alert('Multiple Names found. Please specify more of the device name.');</script>");

		}

		private void btnLookup_Click(object sender, System.EventArgs e)
		{
			string macQuery = "SELECT * FROM DeviceHWAddrs where HWAddr = '" + 
				ADS.EscapeWql(txtMACAddress.Text) + "' and Type=2";
					
			// Cleared first so an empty name afterwards means no match; with several matches the
			// last is shown.
			txtDeviceName.Text = "";
			
 			ManagementObjectSearcher mSearch = 
    		 	new ManagementObjectSearcher(ADS.AdsScope, 
    		 	new ObjectQuery(macQuery));
    		 		
			foreach (ManagementObject machine in mSearch.Get()) 
			{
				txtDeviceName.Text = (string)machine["DeviceName"];
			}
			
			if(txtDeviceName.Text != "")
				Page.RegisterStartupScript("device", "<script>alert('Device found.');</script>");
			else
				Page.RegisterStartupScript("device", "<script>alert('Device NOT found.');</script>");
		}

		private void btnCreate_Click(object sender, System.EventArgs e)
		{
			string name = txtDeviceName.Text;
			string mac = txtMACAddress.Text;
			
			// Both fields are required; failing that, the page shows the validator message and
			// nothing is created.
			if(name == "" || mac == "")
			{
				customValidator1.Text = "A device name and MAC Address are " + 
					"required to create a device.";
				customValidator1.IsValid = false;
			}
			else
			{				
				ADS.CreateDevice(name, mac);
				Page.RegisterStartupScript("a", "<script>alert('Device created.');</script>");
			}
		}
	}
}
