using System;
using System.IO;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.XPath;

namespace ConfigEditor
{
	/// <summary>
	/// Page that lists the XML files under the configured settings directory as a tree, and loads
	/// the chosen file into the session as the current document.
	/// </summary>
	public class SelectFile : Page {
		protected Button btnOk;
		protected CustomValidator customValidator1;
		protected Microsoft.Web.UI.WebControls.TreeView Treeview1;
		private void Page_Load(object sender, System.EventArgs e) {
			// Double-clicking a tree node posts back as if the OK button was clicked, so it
			// runs the same checks as btnOk_Click. Set on every request, so that the postback
			// script is registered on a postback too.
			Treeview1.Attributes["ondblclick"] = this.Page.GetPostBackEventReference(btnOk, "click");
			if (!IsPostBack) {
				ConfigEditorXml settings = WebUtils.GetSettings();
				string path = settings.GetString("directories/settings");
				// Only builds the tree on the first request; after that the TreeView restores its
				// nodes from view state.
				LoadTree(path, "", Treeview1.Nodes);
			}
		}

		override protected void OnInit(EventArgs e) {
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
			this.btnOk.Click +=new EventHandler(this.btnOk_Click);
			this.Load +=new EventHandler(this.Page_Load);

		}

		private void btnOk_Click(object sender, System.EventArgs e) {
			string selectedNodeIndex = Treeview1.SelectedNodeIndex;
			// Both checks are needed because SelectedNodeIndex may be either null or empty when
			// nothing is selected.
			if ((selectedNodeIndex == "") | (selectedNodeIndex == null))
			{
				this.customValidator1.ErrorMessage = "Please select a document file.";
				this.customValidator1.IsValid = false;
			} else {
				Microsoft.Web.UI.WebControls.TreeNode node = Treeview1.GetNodeFromIndex(selectedNodeIndex);
				// Folder nodes also carry a path in NodeData, so without this check a directory
				// could be passed to LoadCurrentXml.
				if (node.Type == "folder")
				{
					this.customValidator1.ErrorMessage = "Please select a document file.";
					this.customValidator1.IsValid = false;
				} else {
					WebUtils.LoadCurrentXml(node.NodeData);
					string target = Request["goto"];
					// The redirect target comes from the query string, so it is only followed when
					// it stays on this site; otherwise the user goes back to the application root.
					if (IsLocalUrl(target))
						Response.Redirect(target);
					else
						Response.Redirect(Request.ApplicationPath);
				}
			}
		}


		internal static bool IsLocalUrl(string url) {
			if (url == null || url.Length == 0)
				return false;
			foreach (char c in url) {
				if (c < ' ')
					return false;
			}
			if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\"))
				return false;
			int colon = url.IndexOf(':');
			if (colon >= 0) {
				int end = url.IndexOfAny(new char[] { '/', '?', '#' });
				if (end < 0 || colon < end)
					return false;
			}
			return true;
		}

		private void LoadTree(string path, string relativePath, Microsoft.Web.UI.WebControls.TreeNodeCollection nodes) {
			// Files are added before subfolders, so at each level the documents come first in the
			// tree.
			foreach (string s in Directory.GetFiles(path, "*.xml")) {
				string filename = Path.GetFileName(s);
				Microsoft.Web.UI.WebControls.TreeNode n = new Microsoft.Web.UI.WebControls.TreeNode();
				n.Text = filename;
				// NodeData holds the path relative to the settings root, such as "sub\file.xml",
				// not the full disk path.
				n.NodeData = Path.Combine(relativePath, filename);
				n.Type = "document";
				nodes.Add(n);
			}
			foreach (string s in Directory.GetDirectories(path)) {
				string foldername = Path.GetFileName(s);
				string folderpath = Path.Combine(relativePath, foldername);
				Microsoft.Web.UI.WebControls.TreeNode n = new Microsoft.Web.UI.WebControls.TreeNode();
				n.Text = foldername;
				n.NodeData = folderpath;
				n.Type = "folder";
				nodes.Add(n);
				LoadTree(s, folderpath, n.Nodes);
			}
		}
	}
}
