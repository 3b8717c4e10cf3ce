/*
 * Edits the permission entries under vs2005/perms in the session's current document. Page_Load
 * decides whether the entries are local or inherited from another file, and on the first request
 * fills the lists and shows the first entry. List position i in lstSecurity stands for perm[i+1]
 * in the document. txtActionIndex and selIndex hold the position of the entry shown in the input
 * controls. Before another entry is shown or added, SaveCurrentValues writes the shown controls
 * back to that entry; SetControls then loads the next one and SetReadonly enables or disables the
 * inputs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Xml;
using System.Xml.XPath;

namespace ConfigEditor
{
	public class vS2005 : Page
	{
		protected Button btnSave;
		protected Controls.SectionHeader Sectionheader1;
		protected Controls.DropDownList lstDrive;
		protected Controls.TextBox txtVMNetwork;
		protected Controls.DropDownList lstNics;
		protected Controls.SectionHeader h1;
		protected Controls.TextBox txtPID;
		protected Controls.DropDownList lstAuth;
		protected Controls.TextBox txtTimeout;
		protected Button btnAdd;
		protected Button btnRemove;
		protected DropDownList Dropdownlist1;
		protected TextBox txtAccountName;
		protected HtmlInputHidden selIndex;
		protected Controls.SectionHeader Sectionheader2;
		protected DropDownList lstAction;
		protected CheckBox chkFull;
		protected CheckBox chkView;
		protected CheckBox chkModify;
		protected CheckBox chkRemove;
		protected CheckBox chkControl;
		protected CheckBox chkChangePerm;
		protected ListBox lstSecurity;
		protected TextBox txtActionIndex;
		protected Label lblInherit;
		protected LinkButton btnInherit;
		protected Controls.TextBox txtAdminPassword;
		protected CustomValidator customValidator1;

		/// <summary>
		/// Current document from the session, fetched again on every request.
		/// </summary>
		private ConfigEditorXml xml;
		/// <summary>
		/// True when the entries come from an inherited file; SetReadonly then disables editing
		/// until Override copies them in or Add is used.
		/// </summary>
		private bool bReadOnly = false;

		private void Page_Load(object sender, System.EventArgs e)
		{
			xml = WebUtils.GetCurrentXml();
			lstSecurity.Attributes["onchange"] = "return selectIndex(this);";
			lstAction.Attributes["onchange"] = "onChange();";
			chkFull.Attributes["onclick"] = "onChange();";
			btnInherit.Visible = true;

			//
			// Set up the behavior of the Security list box (lstSecurity)
			//
			if (this.Page.IsPostBack)
			{
				// selIndex carries the position the client last chose; when it differs from the
				// posted selection, the list is moved to it and the change handler runs here, so
				// the previous entry is saved before the new one is shown.
				if (selIndex.Value != "")
				{
					if (lstSecurity.SelectedIndex != Convert.ToInt32(selIndex.Value))
					{
						lstSecurity.SelectedIndex = Convert.ToInt32(selIndex.Value);
						lstSecurity_SelectedIndexChanged(this, new EventArgs());
					}
				}
			}
			XmlElement perms = null;
			perms = (XmlElement) xml.SelectSingleNode("vs2005/perms");
			// With no local perms element, an inherited one is looked for: found means a read-only
			// display with an Override button, not found hides the button.
			if (perms == null)
			{
				ConfigEditorXml foundNode = xml.FindInheritedNode("vs2005/perms");
				if (foundNode != null)
					perms = (XmlElement) foundNode.SelectSingleNode("vs2005/perms");

				if (perms != null)
				{
					lblInherit.Text = "These values are inherited from " + foundNode.FileName;
					btnInherit.Text = "Override";
					bReadOnly = true;
				}
				else
				{
					lblInherit.Text = "There are currently no Permissions defined.";
					btnInherit.Visible = false;
				}					

			} else {
				// Local perms: the button reads Reset, and btnInherit_Click will delete this local
				// copy.
				lblInherit.Text = "These values are defined within this file.";
				btnInherit.Text = "Reset";
			}
		
			xml = WebUtils.GetCurrentXml();
			//
			// Populate the drop down lists from the include file
			//
			if (!this.Page.IsPostBack)
			{
				// A blank first item allows no card to be chosen; names come from win2003/nics in
				// the node FindInheritedNode returns.
				lstNics.Items.Add("");
				ConfigEditorXml node2003 = xml.FindInheritedNode("win2003/nics");
				if (node2003 != null)
				{
					foreach (XmlElement e0 in node2003.SelectNodes("win2003/nics/nic"))
						lstNics.Items.Add(xml.GetString(e0.SelectSingleNode("name")));
				}

				// C: is always offered; each disk with a drive value adds it with a colon, so
				// drive D gives D:.
				lstDrive.Items.Add("C:");
				ConfigEditorXml node2003_disks = xml.FindInheritedNode("win2003/disks");
				if (node2003_disks != null)
				{
					foreach (XmlElement e1 in node2003_disks.SelectNodes("win2003/disks/disk"))
					{
						string drive = xml.GetString(e1.SelectSingleNode("drive"));
						if (drive != null)
							lstDrive.Items.Add(drive + ":");
					}
				}
				// Filled only on the first request; on postbacks the list keeps its items and the
				// handlers update it.
				if (perms != null)
					foreach (XmlElement e2 in perms.SelectNodes("perm"))
					{
						lstSecurity.Items.Add(new ListItem(GetListId(e2)));
					}
				if (lstSecurity.Items.Count > 0)
					lstSecurity.SelectedIndex = 0;
				SetControls();
				SetReadonly();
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
		private void InitializeComponent()
		{    
			this.btnSave.Click +=new EventHandler(this.btnSave_Click);
			this.lstSecurity.SelectedIndexChanged +=new EventHandler(this.lstSecurity_SelectedIndexChanged);
			this.btnAdd.Click +=new EventHandler(this.btnAdd_Click);
			this.btnRemove.Click +=new EventHandler(this.btnRemove_Click);
			this.Load +=new EventHandler(this.Page_Load);
			this.btnInherit.Click +=new EventHandler(this.btnInherit_Click);

		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Writes the shown entry into the session document; a false result leaves the
			// validator's message on the page.
			SaveCurrentValues();
			SetReadonly();
		}

		private void lstSecurity_SelectedIndexChanged(object sender, EventArgs e) {
			// txtActionIndex still holds the previously shown entry, so its edits are saved first;
			// if they fail, the selection goes back to it so the message stays with that entry.
			if (!SaveCurrentValues())
			{
				lstSecurity.SelectedIndex = Convert.ToInt32(txtActionIndex.Text);
				return;
			}
			SetControls();
			SetReadonly();
		}

		//
		// Returns true if values are valid and have been saved successfully; false if invalid
		//
		private bool SaveCurrentValues()
		{

			// Empty or out-of-range positions, or one with no local perm element, leave nothing of
			// this file to save, so true is returned without writing.
			if (txtActionIndex.Text == "")
				return true;
			int index = Convert.ToInt32(txtActionIndex.Text);
			if (index < 0 || index >= lstSecurity.Items.Count)
				return true;
			// XPath positions start at 1: list position 0 maps to perm[1].
			string xpath = "//vs2005/perms/perm[" + (index+1) + "]";
			XmlElement e = (XmlElement)xml.SelectSingleNode(xpath);
			if (e == null)
				return true;
		
			//
			// Save the new values to the Xml
			//
			SetValue(xpath, "action", lstAction.SelectedValue);
			SetValue(xpath, "acct", txtAccountName.Text);
			if (chkFull.Checked)
				SetValue(xpath, "permList", "Full");
			else
			{
				// Checked names are joined with '+' and the trailing '+' is cut, so View and
				// Remove checked gives "View+Remove"; none checked gives an empty string.
				string perms = "";
				if (chkView.Checked) perms += "View+";
				if (chkModify.Checked) perms += "Modify+";
				if (chkRemove.Checked) perms += "Remove+";
				if (chkControl.Checked) perms += "Control+";
				if (chkChangePerm.Checked) perms += "ChangePerm+";
				if (perms.EndsWith("+"))
					perms = perms.Substring(0, perms.Length-1);
				SetValue(xpath, "permList", perms);
				// The empty permList has already been written when this check fails; false stops
				// the caller from moving on.
				if (lstAction.SelectedValue == "Add" && perms == "")
				{
					this.customValidator1.ErrorMessage = "At least one permission must be specified for Add Actions.";
					this.customValidator1.IsValid = false;
					return false;
				}
			}
			// List text is rebuilt from the element, which now holds the saved values.
			lstSecurity.Items[index].Text = GetListId(e);
			return true;
		}
		
		//
		// Sets all of the controls appropriately from the current configuration file
		//
		private void SetControls()
		{
			int index = lstSecurity.SelectedIndex;
			if (index == -1)
				return;
			string xpath = "//vs2005/perms/perm[" + (index+1) + "]";
			
			XmlElement e = (XmlElement)xml.SelectSingleNode(xpath);

			// An entry shown from an inherited file is read at the same position in the node
			// FindInheritedNode returns.
			if (e == null)
			{
				ConfigEditorXml foundNode = xml.FindInheritedNode("//vs2005/perms");
				e = (XmlElement)foundNode.SelectSingleNode(xpath);
			}
			// The shown position is kept both server-side and in the hidden field, so the next
			// postback saves to it and compares against it.
			txtActionIndex.Text = index.ToString();
			selIndex.Value = index.ToString();
			lstAction.SelectedValue = GetValue(e, "action");
			txtAccountName.Text = GetValue(e, "acct");
			string perms = GetValue(e, "permList");
			if (perms == null)
			   perms = "";
			// Full leaves the other boxes as they were; otherwise each box follows a substring
			// match, so "View+Remove" checks View and Remove only.
			chkFull.Checked = perms.IndexOf("Full") >= 0;
			if (!chkFull.Checked) 
			{
				chkView.Checked = perms.IndexOf("View") >= 0;
				chkModify.Checked = perms.IndexOf("Modify") >= 0;
				chkRemove.Checked = perms.IndexOf("Remove") >= 0;
				chkControl.Checked = perms.IndexOf("Control") >= 0;
				chkChangePerm.Checked = perms.IndexOf("ChangePerm") >= 0;
			}
		}

		//
		// Sets the Add/Remove buttons, and makes the input fields 
		//  grayed out if it's not available for change this file
		//
		private void SetReadonly()
		{
			// Add depends only on read-only state; the other inputs are also disabled when the
			// list is empty, since there is no entry to edit.
			bool isEnabled = !bReadOnly;

			this.btnAdd.Enabled = isEnabled;
			if (isEnabled && lstSecurity.Items.Count == 0)
				 isEnabled = false;

			this.btnRemove.Enabled = isEnabled;
			lstAction.Enabled = isEnabled;
			txtAccountName.Enabled = isEnabled;
			chkFull.Enabled = isEnabled;
			chkView.Enabled = isEnabled;
			chkModify.Enabled = isEnabled;
			chkRemove.Enabled = isEnabled;
			chkControl.Enabled = isEnabled;
			chkChangePerm.Enabled = isEnabled;
			// With editing allowed, the client-side onChange function, also wired to lstAction and
			// chkFull, runs at startup.
			if (isEnabled)
				this.Page.RegisterStartupScript("setControls", "<script>onChange();</script>");

		}

		public string GetValue(XmlElement action, string path)
		{
			// path is relative to the given perm element, such as "acct".
			return xml.GetString(action.SelectSingleNode(path));
		}
		public void SetValue(string actionpath, string path, string strValue)
		{
			// Builds a full path such as //vs2005/perms/perm[2]/acct.
			xml.SetValue(actionpath + "/" + path, strValue);
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// The shown entry is saved first; an invalid one blocks the add.
			if (!SaveCurrentValues())
				return;
			if (xml == null)
				xml = WebUtils.GetCurrentXml();
			// The perm element and the "New" list item are appended together so list positions
			// keep matching perm positions.
			xml.AddNode("vs2005/perms/perm");
			lstSecurity.Items.Add("New");
			lstSecurity.SelectedIndex = lstSecurity.Items.Count-1;
			bReadOnly = false;
			SetControls();
			SetReadonly();
		}

		private string GetListId(XmlElement e)
		{
			string action = GetValue(e, "action");
			string acct = GetValue(e, "acct");
			string perm = GetValue(e, "permList");
			// List text is action, account and permissions separated by spaces, such as "Add acct
			// View+Remove".
			return action + " " + acct + " " + perm;
		}

		private void btnRemove_Click(object sender, EventArgs e) {
			int index = lstSecurity.SelectedIndex;
			string xpath = "//vs2005/perms/perm[" + (index+1) + "]";
			
			XmlElement elem = (XmlElement)xml.SelectSingleNode(xpath);
			// Removing at the same position in the document and the list keeps them aligned; the
			// first entry is then shown.
			elem.ParentNode.RemoveChild(elem);
			lstSecurity.Items.RemoveAt(index);
			lstSecurity.SelectedIndex = 0;

			SetControls();
			SetReadonly();
		}

		private void btnInherit_Click(object sender, EventArgs e) {
			ConfigEditorXml _xml = WebUtils.GetCurrentXml();
			XmlElement perms = null;
			perms = (XmlElement) _xml.SelectSingleNode("vs2005/perms");
			// perms present in this file means Reset: it is removed so inherited values, if any,
			// show again.
			if (perms == null)
			{
				ConfigEditorXml foundNode = _xml.FindInheritedNode("vs2005/perms");
				if (foundNode != null)
					perms = (XmlElement) foundNode.SelectSingleNode("vs2005/perms");
				// Override: a deep copy of the inherited perms is imported under vs2005, so the
				// page then treats them as local and editable.
				if (perms != null)
				{
					//
					// Duplicate the node in the current file (so we can remove later)
					//
					_xml.SelectSingleNode("vs2005").AppendChild(_xml._xmlDoc.ImportNode(perms, true));
				}
			}
			else
			{
				//
				// Remove the node locally
				//
				perms.ParentNode.RemoveChild(perms);
			}
		
			// Ends the request and reloads the page as a first request, so Page_Load rebuilds list
			// and labels from the changed document.
			Response.Redirect("vs2005.aspx", true);

		}
	}
}
