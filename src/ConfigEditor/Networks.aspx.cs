/*
 * Edits the network adapters (the nic elements under win2003/nics) of the document being edited,
 * or shows them read-only when they come only from an inherited file. List index i maps to XPath
 * position i+1. SetControls copies one nic into the form and records its index in txtNicNumber and
 * selIndex. SaveCurrentValues writes the form back to the nic at that recorded index, so it must
 * run before the selection moves. SetReadonly then enables or disables controls from bReadOnly,
 * the list and the IP mode.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Text;

namespace ConfigEditor
{
	public class Networks : System.Web.UI.Page
	{
		protected ConfigEditor.Controls.TextBox txtTemplateDescription;
		protected System.Web.UI.WebControls.Button btnSave;
		protected ConfigEditor.Controls.TextBox txtInclude;
		protected System.Web.UI.WebControls.Button btnAdd;
		protected System.Web.UI.WebControls.Button btnRemove;
		protected System.Web.UI.WebControls.ListBox available;
		protected System.Web.UI.WebControls.ListBox selected;
		protected ConfigEditor.Controls.SectionHeader Sectionheader1;
		protected System.Web.UI.WebControls.TextBox txtNicName;
		protected System.Web.UI.WebControls.RequiredFieldValidator reqNicName;
		protected DropDownList lstLocation;
		protected System.Web.UI.WebControls.TextBox txtNicLocation;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator1;
		protected System.Web.UI.WebControls.TextBox txtNicIPAddress;
		protected System.Web.UI.WebControls.RadioButton rdDHCP;
		protected System.Web.UI.WebControls.RadioButton rdStatic;
		protected System.Web.UI.WebControls.TextBox txtNicMask;
		protected System.Web.UI.WebControls.TextBox txtNicGateways;
		protected System.Web.UI.WebControls.TextBox txtNicGatewayMetrics;
		protected System.Web.UI.WebControls.TextBox txtWINSServers;
		protected System.Web.UI.WebControls.CheckBox chkWINSLMHosts;
		protected DropDownList lstWINSNetbios;
		protected System.Web.UI.WebControls.TextBox txtDNSServers;
		protected System.Web.UI.WebControls.TextBox txtConnectionSuffix;
		protected System.Web.UI.WebControls.TextBox txtDNSSearchSuffix;
		protected System.Web.UI.WebControls.CheckBox chkDNSRegisterIP;
		protected System.Web.UI.WebControls.LinkButton btnInherit;
		protected System.Web.UI.WebControls.CheckBox chkDNSRegisterSuffix;
		protected System.Web.UI.WebControls.Label lblInherit;
		protected System.Web.UI.WebControls.ListBox lstNics;
		protected System.Web.UI.WebControls.CustomValidator customValidator1;
		protected System.Web.UI.WebControls.TextBox txtNicNumber;
		protected DropDownList lstID;
		protected System.Web.UI.WebControls.TextBox txtNicID;
		/// <summary>
		/// Set on each request in Page_Load. It is replaced by the inherited document when nics are
		/// only inherited, and becomes null when no file defines them, which GetNicValue and
		/// SetNicValue check for.
		/// </summary>
		private ConfigEditorXml xml;
		protected System.Web.UI.WebControls.CheckBox chkShowTask;
		protected System.Web.UI.WebControls.CheckBox chkDisable;
		/// <summary>
		/// Carries the index chosen in the browser back to the server; SetControls writes it and
		/// Page_Load compares it with the list's selection.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden selIndex;
		/// <summary>
		/// Starts false on every request; Page_Load sets it only when the nics are inherited.
		/// </summary>
		private bool bReadOnly = false;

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
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnInherit.Click += new System.EventHandler(this.btnInherit_Click);
			this.lstNics.SelectedIndexChanged += new System.EventHandler(this.lstNics_SelectedIndexChanged);
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		#endregion


		private void Page_Load(object sender, System.EventArgs e)
		{
			xml = WebUtils.GetCurrentXml();
			
			// Add Client Side Events to Radio buttons
			rdDHCP.Attributes["onClick"] = "onDHCP()";
			rdStatic.Attributes["onClick"] = "onStatic()";

			btnInherit.Visible = true;
			XmlElement nics = null;

			// Handle onChange Listbox event
			lstNics.Attributes["onchange"] = "return selectIndex(this);";
			// When the posted index differs from the list's selection, the selection is moved
			// there and the change handler is run by hand, saving the nic the form showed before
			// loading the new one.
			if ( selIndex.Value != "" && lstNics.SelectedIndex != Convert.ToInt32( selIndex.Value ) )
			{
				// Fires when user selects a list item from the network nic list box
				lstNics.SelectedIndex = Convert.ToInt32( selIndex.Value );
				lstNics_SelectedIndexChanged(this , new EventArgs());
			}
			// Get the nics list from the current xml file.
			nics = (XmlElement)xml.SelectSingleNode( "win2003/nics" );
			if ( nics == null )
			{
				// From here on, reads and writes through the xml field go to the inherited
				// document, or xml is null if no file defines win2003/nics.
				xml = xml.FindInheritedNode("win2003/nics");
				if ( xml != null )
					nics = (XmlElement)xml.SelectSingleNode( "win2003/nics" );
				if ( nics != null )
				{
					lblInherit.Text = "These values are inherited from " + xml.FileName;
					btnInherit.Text = "Override";
					bReadOnly = true;
				}
				else
				{
					lblInherit.Text = "There are currently no Networks defined.";
					btnInherit.Visible = false;
				}
			}
			else
			{
				lblInherit.Text = "These values are defined within this file.";
				btnInherit.Text = "Reset";
			}

			// The list is filled only on first load; postbacks do not rebuild it here.
			if (!Page.IsPostBack )
			{
				// Fill the network name Listbox
				if ( nics != null )
				{
					foreach( XmlElement nic in nics.SelectNodes("nic" ) )
						lstNics.Items.Add( new ListItem( GetNicListId( nic ) ) );
				}
				if ( lstNics.Items.Count > 0 )
					lstNics.SelectedIndex = 0;
				SetControls();
				SetReadonly();
			}
		}
		
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			SaveCurrentValues();
			SetReadonly();
		}

		// User changes the selection in the list box
		private void lstNics_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SaveCurrentValues as shown returns true on every path, so the else branch runs and
			// the form is refilled from the newly selected nic.
			if (!SaveCurrentValues())					// save the data user changed (txtNicNumber contains the old selection)
				lstNics.SelectedIndex = 
					Convert.ToInt32( txtNicNumber.Text ); // save not allowed. Set old index in list (because SelectedIndex may have changed already)
			else
			{
				SetControls();
				SetReadonly();
			}
		}

		private bool SaveCurrentValues()					// save the data user changed (txtNicNumber should contain current nic)
		{
			// txtNicNumber stays empty until SetControls has shown a nic, so there is nothing to
			// write back.
			if ( txtNicNumber.Text == "" ) return true;		// no selection made so no change

			int nic = Convert.ToInt32( txtNicNumber.Text );
			if ( nic < 0 || nic >= lstNics.Items.Count ) return true;	// nothing selected

			// XPath positions start at 1, so list index 2 becomes //win2003/nics/nic[3].
			string xmlnic = "//win2003/nics/nic[" + (nic + 1).ToString() + "]";
			XmlElement nodenic = (XmlElement)xml.SelectSingleNode( xmlnic );
			
			SetNicValue( xmlnic, "name", txtNicName.Text );
			SetNicValue( xmlnic, "id", txtNicID.Text );
			SetNicValue( xmlnic, "id/@type", lstID.SelectedValue );
			// Flags are stored as Y or N, and showOnTaskBar as 1 or 0; SetControls reads back the
			// same strings.
			SetNicValue( xmlnic, "disable", chkDisable.Checked ? "Y" : "N" );
			SetNicValue( xmlnic, "showOnTaskBar", chkShowTask.Checked ? "1" : "0" );

			// For DHCP the static address fields are written empty, so the (DHCP) placeholder text
			// in the boxes never reaches the document.
			if ( rdDHCP.Checked )
			{
				SetNicValue( xmlnic, "ip/type", "DHCP" );
				SetNicValue( xmlnic, "ip/ipaddress", "" );
				SetNicValue( xmlnic, "ip/mask", "" );
				SetNicValue( xmlnic, "ip/gateways", "" );
				SetNicValue( xmlnic, "ip/gwmetrics", "" );
			}
			else	// static
			{
				SetNicValue( xmlnic, "ip/type", "STATIC" );
				SetNicValue( xmlnic, "ip/ipaddress", txtNicIPAddress.Text );
				SetNicValue( xmlnic, "ip/mask", txtNicMask.Text );
				SetNicValue( xmlnic, "ip/gateways", txtNicGateways.Text );
				SetNicValue( xmlnic, "ip/gwmetrics", txtNicGatewayMetrics.Text );
			}

			SetNicValue( xmlnic, "wins/servers", txtWINSServers.Text );
			SetNicValue( xmlnic, "wins/lmhosts", chkWINSLMHosts.Checked ? "Y" : "N" );
			SetNicValue( xmlnic, "wins/netBIOS", lstWINSNetbios.SelectedValue );
			SetNicValue( xmlnic, "dns/servers", txtDNSServers.Text );
			SetNicValue( xmlnic, "dns/suffix", txtConnectionSuffix.Text );
			SetNicValue( xmlnic, "dns/suffixSearch", txtDNSSearchSuffix.Text );
			SetNicValue( xmlnic, "dns/registerIPAddress", chkDNSRegisterIP.Checked ? "Y" : "N" );
			SetNicValue( xmlnic, "dns/registerSuffix", chkDNSRegisterSuffix.Checked ? "Y" : "N" );
						
			lstNics.Items[nic].Text = GetNicListId( nodenic );		// Update the listbox choice with the changed name

			return true;
		}

		private void SetControls()
		{
			int nic = lstNics.SelectedIndex;
			if ( nic == -1 ) 
				return;
			string xmlnic = "//win2003/nics/nic[" + (nic + 1).ToString() + "]";
			XmlElement nodenic = (XmlElement)xml.SelectSingleNode( xmlnic );

			// Both records of the shown index are needed on the next postback: SaveCurrentValues
			// reads txtNicNumber and Page_Load reads selIndex.
			txtNicNumber.Text = nic.ToString();
			selIndex.Value= nic.ToString();
			txtNicName.Text = GetNicValue( nodenic, "name" );

			lstID.SelectedValue = GetNicValue( nodenic, "id/@type" );
			txtNicID.Text = GetNicValue( nodenic, "id"  );

			chkDisable.Checked = GetNicValue( nodenic, "disable") == "Y";
			chkShowTask.Checked = GetNicValue( nodenic, "showOnTaskBar") == "1";

			// Any type other than STATIC, including a missing one, is shown as DHCP.
			if ( GetNicValue( nodenic, "ip/type" ) != "STATIC" )
			{
				rdDHCP.Checked = true;
				rdStatic.Checked = false;
				txtNicIPAddress.Text = "(DHCP)";
				txtNicMask.Text = "(DHCP)";
				txtNicGateways.Text = "(DHCP)";
				txtNicGatewayMetrics.Text = "(DHCP)";
			}
			else
			{
				rdDHCP.Checked = false;
				rdStatic.Checked = true;
				txtNicIPAddress.Text = GetNicValue( nodenic, "ip/ipaddress" );
				txtNicMask.Text = GetNicValue( nodenic, "ip/mask" );
				txtNicGateways.Text = GetNicValue( nodenic, "ip/gateways" );
				txtNicGatewayMetrics.Text = GetNicValue( nodenic, "ip/gwmetrics" );
			}
			
			txtWINSServers.Text = GetNicValue( nodenic, "wins/servers"  );
			chkWINSLMHosts.Checked = GetNicValue( nodenic, "wins/lmhosts" ) == "Y";
			string winsNetbios = GetNicValue( nodenic, "wins/netBIOS" );
			// An empty stored value leaves the drop-down at its current choice instead of
			// selecting an empty value.
			if ( winsNetbios != "" )
				lstWINSNetbios.SelectedValue = GetNicValue( nodenic, "wins/netBIOS" );
			txtDNSServers.Text = GetNicValue( nodenic, "dns/servers" );
			txtConnectionSuffix.Text = GetNicValue( nodenic, "dns/suffix" );
			txtDNSSearchSuffix.Text = GetNicValue( nodenic, "dns/suffixSearch" );			
			chkDNSRegisterIP.Checked = GetNicValue( nodenic, "dns/registerIPAddress" ) == "Y";
			chkDNSRegisterSuffix.Checked = GetNicValue( nodenic, "dns/registerSuffix" ) == "Y";		

		}

		private void SetReadonly()
		{
			// Add is blocked only by read-only mode. Remove and the fields also need at least one
			// nic, and the address fields additionally need the static option.
			bool bEnabled = !bReadOnly;
			btnAdd.Enabled = bEnabled;

			if ( bEnabled == true && lstNics.Items.Count == 0 )
				bEnabled = false;
			btnRemove.Enabled = bEnabled;

			txtNicName.Enabled = bEnabled;
			lstID.Enabled = bEnabled;
			txtNicID.Enabled = bEnabled;
			chkDisable.Enabled = bEnabled;
			chkShowTask.Enabled = bEnabled;
			rdDHCP.Enabled = bEnabled;
			rdStatic.Enabled = bEnabled;
			txtNicIPAddress.Enabled = bEnabled && rdStatic.Checked;
			txtNicMask.Enabled = bEnabled && rdStatic.Checked;
			txtNicGateways.Enabled = bEnabled && rdStatic.Checked;
			txtNicGatewayMetrics.Enabled = bEnabled && rdStatic.Checked;
			txtWINSServers.Enabled = bEnabled;
			chkWINSLMHosts.Enabled = bEnabled;
			lstWINSNetbios.Enabled = bEnabled;
			txtDNSServers.Enabled = bEnabled;
			txtConnectionSuffix.Enabled = bEnabled;
			txtDNSSearchSuffix.Enabled = bEnabled;
			chkDNSRegisterIP.Enabled = bEnabled;
			chkDNSRegisterSuffix.Enabled = bEnabled;
		}

		// Get the value at the given path below the specified nic element
		public string GetNicValue( XmlElement nic, string path )
		{
			// xml is null when no file defines nics; every value then reads as empty.
			if ( xml == null )
				return "";

			return xml.GetString( nic.SelectSingleNode(path) );
		}

		// Set the value at the given path below the specified nic path
		public void SetNicValue( string nicpath, string path, string strValue )
		{
			if ( xml == null )
				return;
			// For example, nicpath //win2003/nics/nic[1] and path ip/type give
			// //win2003/nics/nic[1]/ip/type.
			xml.SetValue( nicpath + "/" + path, strValue );
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// xml can be null when no nics exist anywhere, so the edited document is fetched
			// again.
			if ( xml == null )
				xml = WebUtils.GetCurrentXml();
			// The form still shows the previous nic, so it is written back before the new one is
			// selected.
			if ( !SaveCurrentValues() )										// save the changes user already made !
				return;
			xml.AddNode( "win2003/nics/nic" );
			lstNics.Items.Add( "New" );
			lstNics.SelectedIndex = lstNics.Items.Count - 1;
			bReadOnly = false;
			SetControls();
			SetReadonly();
			// Set after SetControls so the box shows New; the name reaches the document on the
			// next save.
			txtNicName.Text = "New";
		}

		/// <summary>
		/// Builds the list text as name (type,id); for example, name LAN, type MAC and id 1 give
		/// "LAN (MAC,1)".
		/// </summary>
		private string GetNicListId( XmlElement nic ) 
		{
			string name = GetNicValue( nic, "name" );
			string type = GetNicValue( nic, "id/@type" );
			string id = GetNicValue( nic, "id" );

			return name + " (" + type + "," + id + ")";
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			// Edits in the form for the removed nic are not saved; afterwards the first nic is
			// selected and shown.
			int nic = lstNics.SelectedIndex;
			string xmlnic = "//win2003/nics/nic[" + (nic + 1).ToString() + "]";
			XmlElement node = (XmlElement)xml.SelectSingleNode( xmlnic );
			node.ParentNode.RemoveChild( node );
			lstNics.Items.RemoveAt( nic );
			lstNics.SelectedIndex = 0;
			SetControls();
			SetReadonly();
		}

		private void btnInherit_Click(object sender, System.EventArgs e)
		{
			// Clicked override button - copy the inherited items
			ConfigEditorXml xml = WebUtils.GetCurrentXml();						// Get the xml file being edited...
			// The local xml is the edited file, not the inherited document the field may hold, so
			// Override and Reset change only this file.
			XmlElement nics = (XmlElement)xml.SelectSingleNode( "win2003/nics" );
			// No local nics means Override: the inherited element is deep-copied in, which needs
			// ImportNode because it belongs to another XmlDocument. Otherwise Reset removes the
			// local element so the inherited values apply again.
			if ( nics == null )
			{
				ConfigEditorXml inherited = xml.FindInheritedNode( "win2003/nics" );
				if ( inherited != null )
					nics = (XmlElement)inherited.SelectSingleNode( "win2003/nics" );

				// Clicked override - copy the inherited items 
				if ( nics != null )
					xml.SelectSingleNode( "win2003" ).AppendChild( xml._xmlDoc.ImportNode( nics , true ) );
			}
			else
			{
				// Clicked reset - remove the nodes
				nics.ParentNode.RemoveChild( nics );
			}

			// Reloading the page rebuilds the list and read-only state from the changed document;
			// true ends this request.
			Response.Redirect( "networks.aspx", true ); 
		}

	}
}
