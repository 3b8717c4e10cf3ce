/*
 * Edits the disk entries under win2003/disks of the current configuration file, one disk at a
 * time. Page_Load decides whether the section is local, inherited from another file (shown
 * read-only) or absent. On the first request it fills the list box with one label per disk. The
 * edit controls show the selected disk. Before the selection changes or a disk is added,
 * SaveCurrentValues writes the shown values back to the disk whose index is held in txtDiskIndex.
 * The xml field and the list box must stay in step, since list index i maps to XPath disk[i+1].
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;

namespace ConfigEditor
{
	public class Disks : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button btnSave;
		protected System.Web.UI.WebControls.Button btnAdd;
		protected System.Web.UI.WebControls.Button btnRemove;
		protected ConfigEditor.Controls.SectionHeader Sectionheader1;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator1;
		protected System.Web.UI.WebControls.LinkButton btnInherit;
		protected System.Web.UI.WebControls.Label lblInherit;
		protected System.Web.UI.WebControls.CustomValidator customValidator1;
		
		/// <summary>
		/// Starts as the current file, or the file the disks section is inherited from once
		/// Page_Load has found that; all reads and writes for disks go through it.
		/// </summary>
		private ConfigEditorXml xml;

		protected System.Web.UI.WebControls.CheckBox chkShowTask;
		protected System.Web.UI.WebControls.CheckBox chkDisable;
		protected System.Web.UI.WebControls.ListBox lstDisks;
		protected System.Web.UI.WebControls.TextBox txtDiskNumber;
		/// <summary>
		/// Index of the disk whose values fill the edit controls, set by SetControls; it stays
		/// empty until a disk has been shown.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox txtDiskIndex;
		protected System.Web.UI.WebControls.CheckBox chkClean;
		protected System.Web.UI.WebControls.DropDownList lstDrive;
		protected System.Web.UI.WebControls.TextBox txtVolName;
		protected System.Web.UI.WebControls.TextBox txtCluster;
		protected System.Web.UI.WebControls.TextBox txtPartition;
		protected System.Web.UI.WebControls.DropDownList lstFileSystem;
		/// <summary>
		/// Hidden field mirroring the shown disk index; Page_Load compares it with the list's
		/// selection to catch a change made in the browser.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden selIndex;
		
		/// <summary>
		/// True while the disks shown come from another file; SetReadonly then turns editing off.
		/// </summary>
		private bool bReadOnly = false;

		private void Page_Load(object sender, System.EventArgs e)
		{
			xml = WebUtils.GetCurrentXml();
			btnInherit.Visible = true;

			XmlElement disks = null;
			lstDisks.Attributes["onchange"] = "return selectIndex(this);";
			// A differing hidden value means another disk was picked. Selecting it and running the
			// change handler saves the previous disk's values before loading the new one. This
			// runs before xml may be switched to the inherited file.
			if (selIndex.Value != "" && (lstDisks.SelectedIndex != Convert.ToInt32(selIndex.Value)))
			{
				lstDisks.SelectedIndex = Convert.ToInt32(selIndex.Value);
				lstDisksSelectedIndexChanged(this,new EventArgs());
			}
			
			disks = (XmlElement)xml.SelectSingleNode("win2003/disks");
			if (disks == null)
			{
				// With no local section, look for one in an inherited file, and keep xml pointing
				// at that file so its values can be shown.
				xml = xml.FindInheritedNode("win2003/disks");
				if (xml != null)
					disks = (XmlElement)xml.SelectSingleNode("win2003/disks");

				if (disks != null)
				{
					lblInherit.Text = "These values are inherited from " + xml.FileName;
					btnInherit.Text = "Override";

					bReadOnly = true;
				}
				else
				{
					lblInherit.Text  = "There are currently no Disks defined.";
					btnInherit.Visible = false;
				}
			}
			else
			{
				lblInherit.Text  = "These values are defined within this file.";
				btnInherit.Text = "Reset";
			}

			// When no file holds the section, fall back to the current file so Add has a document
			// to write to.
			if (xml == null)
				xml = WebUtils.GetCurrentXml();

			if (!IsPostBack)
			{
				if (disks != null)
				{
					foreach(XmlElement diskNode in disks.SelectNodes("disk"))
						lstDisks.Items.Add(new ListItem(GetDiskListId(diskNode)));
				}
				
				if (lstDisks.Items.Count > 0)
					lstDisks.SelectedIndex = 0;

				SetControls();
				SetReadonly();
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
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnInherit.Click += new System.EventHandler(this.btnInherit_Click);
			this.lstDisks.SelectedIndexChanged += new System.EventHandler(this.lstDisksSelectedIndexChanged);
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			SaveCurrentValues();
			SetReadonly();
		}

		public void lstDisksSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A failed save puts the selection back to the disk still shown in the controls;
			// otherwise the newly selected disk is loaded.
			if (!SaveCurrentValues())
				lstDisks.SelectedIndex = Convert.ToInt32(txtDiskIndex.Text);
			else
			{
				SetControls();
				SetReadonly();
			}
		}

		private bool SaveCurrentValues()
		{
			// An empty index means no disk has been shown yet, so there is nothing to write back.
			if (txtDiskIndex.Text == "")
			{
				return true;
			}

			int disk = Convert.ToInt32(txtDiskIndex.Text);
			
			// access the index from the control data.
			if (disk < 0 || disk >= lstDisks.Items.Count)
			{
				return true;
			}

			// Save data to XML.
			string sPath = "//win2003/disks/disk[" + (disk+1).ToString() + "]";
			// XPath positions start at 1, so list index 0 is disk[1]. The node is read again after
			// the writes below to rebuild its list label.
			XmlElement node = (XmlElement)xml.SelectSingleNode(sPath);
			
			SetValue(sPath,"number",txtDiskNumber.Text);
			SetValue(sPath,"partitionSize",txtPartition.Text);
			SetValue(sPath,"clean",chkClean.Checked ? "Y" : "N");
			SetValue(sPath,"drive",lstDrive.SelectedValue);
			SetValue(sPath,"volumeName",txtVolName.Text);
			SetValue(sPath,"fileSystem",lstFileSystem.SelectedValue);
			SetValue(sPath,"clusterSize",txtCluster.Text);

			lstDisks.Items[disk].Text = GetDiskListId(node);
			
			return true;
		}

		private void SetControls()
		{
		    // Set the controls to the values from the xml.
			int disk = lstDisks.SelectedIndex;
			if (disk == -1)
				return;

			string sPath = "//win2003/disks/disk[" + (disk+1).ToString() + "]";
			XmlElement node = (XmlElement)xml.SelectSingleNode(sPath);
			
			// Both index holders are updated so the next postback saves to this disk and does not
			// treat it as a new selection.
			txtDiskIndex.Text = disk.ToString();
			selIndex.Value = disk.ToString();
			
			txtDiskNumber.Text = GetValue(node,"number");
			txtPartition.Text = GetValue(node,"partitionSize");
			// clean is stored as Y or N, and any other value unchecks the box.
			chkClean.Checked = GetValue(node,"clean") == "Y";
			lstDrive.SelectedValue = GetValue(node,"drive");
			txtVolName.Text = GetValue(node,"volumeName");
			lstFileSystem.SelectedValue = GetValue(node,"fileSystem");
			txtCluster.Text = GetValue(node,"clusterSize");
		}

		private void SetReadonly()
		{
			bool enable = !bReadOnly;
			btnAdd.Enabled = enable;

			// Add depends only on read-only mode; Remove and the edit controls also need at least
			// one disk to act on.
			if (enable && lstDisks.Items.Count == 0)
				enable = false;
			
			btnRemove.Enabled = enable;
			txtDiskNumber.Enabled = enable;
			txtPartition.Enabled = enable;
			chkClean.Enabled = enable;
			lstDrive.Enabled = enable;
			txtVolName.Enabled = enable;
			lstFileSystem.Enabled = enable;
			txtCluster.Enabled = enable;
		}

		public string GetValue(XmlElement disk, string path)
		{
			return xml.GetString(disk.SelectSingleNode(path));
		}

		public void SetValue(string diskpath, string path, string strValue)
		{
			xml.SetValue(diskpath + "/" + path,strValue);
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			if (!SaveCurrentValues())
				return;

			if (xml == null)
				xml = WebUtils.GetCurrentXml();

			// The new empty disk element is appended, so it matches the new last list item.
			// SetControls then shows its empty values, and the number box is prefilled with New.
			xml.AddNode("win2003/disks/disk");
			// Add the item and set it to selected.
			lstDisks.Items.Add("New");
			lstDisks.SelectedIndex = lstDisks.Items.Count-1;
			bReadOnly = false;

			SetControls();
			SetReadonly();

			txtDiskNumber.Text = "New";
		}

		private string GetDiskListId(XmlElement e)
		{
			string number = GetValue(e,"number");
			string drive = GetValue(e,"drive");
			string vol = GetValue(e,"volumeName");
			string clean = GetValue(e,"clean");

			// The label is the number, an asterisk when clean is Y, then drive and volume name;
			// for example 2, Y, E, Data gives "2* E: Data".
			return number + (clean == "Y" ? "* " : " ") + drive + ": " + vol;
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			int disk = lstDisks.SelectedIndex;
			string sPath = "//win2003/disks/disk[" + (disk+1).ToString() + "]";
			XmlElement node = (XmlElement)xml.SelectSingleNode(sPath);
			// Removes the element at the selected position. Later disks shift down one place,
			// matching RemoveAt on the list, and the first disk is then selected.
			node.ParentNode.RemoveChild(node);

			lstDisks.Items.RemoveAt(disk);
			lstDisks.SelectedIndex = 0;

			SetControls();
			SetReadonly();
		}

		private void btnInherit_Click(object sender, System.EventArgs e)
		{
			ConfigEditorXml current = WebUtils.GetCurrentXml();
		
			XmlElement disks = (XmlElement)current.SelectSingleNode("win2003/disks");
			// Toggles between local and inherited values. With no local section, a deep copy of
			// the inherited one is imported into the current file (Override); otherwise the local
			// section is deleted (Reset) so inheritance applies again.
			if (disks == null)
			{
				ConfigEditorXml inherited = current.FindInheritedNode("win2003/disks");
				if (inherited != null)
					disks = (XmlElement)inherited.SelectSingleNode("win2003/disks");

				if (disks != null)
					current.SelectSingleNode("win2003").AppendChild(current._xmlDoc.ImportNode(disks,true));
			}
			else
				disks.ParentNode.RemoveChild(disks);

			// Reloading the page rebuilds the list and read-only state from the changed document;
			// true ends the current response.
			Response.Redirect("disks.aspx",true);
		}
	}
}
