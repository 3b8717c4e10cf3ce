/*
 * Creates a new configuration file from the settings template _blank.xml, in a folder chosen from
 * a tree of the settings directory. Page_Load builds the tree once: a root node for the settings
 * directory itself, with LoadTree adding every subfolder beneath it. Each node's NodeData holds
 * its path relative to that directory. btnOk_Click checks the choice and name, saves the copy,
 * makes it the current document and redirects.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI.WebControls;
using Microsoft.Web.UI.WebControls;
using TreeNode = Microsoft.Web.UI.WebControls.TreeNode;
using TreeNodeCollection = Microsoft.Web.UI.WebControls.TreeNodeCollection;

namespace ConfigEditor
{
	public class NewFile : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button btnCancel;
		protected System.Web.UI.WebControls.Button btnOk;
		protected System.Web.UI.WebControls.CustomValidator customValidator1;
		protected System.Web.UI.WebControls.TextBox txtFileName;
		protected Microsoft.Web.UI.WebControls.TreeView Treeview1;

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
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack )
			{
				// Create top level folder
				string rootdir = WebUtils.GetSettings().GetString( "directories/settings" );
				TreeNode node = new TreeNode();
				node.Text = @"\";
				node.NodeData = "";
				node.Type = "folder";
				Treeview1.Nodes.Add( node );
				LoadTree( rootdir, "", node.Nodes );
				node.Expanded = true;
			}
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			string nodeid = Treeview1.SelectedNodeIndex;
			if ( nodeid == "" || nodeid == null )
			{
				customValidator1.ErrorMessage = "Please select a Folder to create the file in.";
				customValidator1.IsValid = false;
			}
			else
			{
				TreeNode node = Treeview1.GetNodeFromIndex( nodeid );

				ConfigEditorXml xml = new ConfigEditorXml();
				xml.Load( WebUtils.GetPath("settings", "_blank.xml"));

				// The check ignores case, so Name.XML keeps its extension while name becomes
				// name.xml.
				if ( !txtFileName.Text.ToLower().EndsWith(".xml" ))
					txtFileName.Text = txtFileName.Text + ".xml";

				string fileNew = WebUtils.GetPath( "settings", Path.Combine( node.NodeData, txtFileName.Text) );
				// Names that resolve outside the chosen folder are rejected; for example, with
				// folder a, the name ..\b.xml lands in the settings directory itself and fails the
				// check.
				if ( !IsInFolder( fileNew, WebUtils.GetPath( "settings", node.NodeData ) ) )
				{
					customValidator1.ErrorMessage = "Please enter a file name within the selected folder.";
					customValidator1.IsValid = false;
				}
				else if ( File.Exists( fileNew ) )
				{
					customValidator1.ErrorMessage = "This file already exists. Please choose another name.";
					customValidator1.IsValid = false;
				}
				else
				{
					xml.Save( fileNew );
					// The relative path, not the full one, is what makes the new file the current
					// document.
					WebUtils.LoadCurrentXml( Path.Combine( node.NodeData, txtFileName.Text) );
					// Only a goto target on this site is followed; otherwise the user goes back to the
					// application root.
					Response.Redirect( SelectFile.IsLocalUrl( Request[ "goto" ] ) ? Request[ "goto" ] : Request.ApplicationPath );
				}
			}
		}

		// Check that the file lies within the given folder
		private static bool IsInFolder( string file, string folder )
		{
			// GetFullPath resolves .. segments. Trimming and then appending exactly one separator
			// keeps C:\s\ab from counting as inside C:\s\a, and lowering both sides makes the test
			// ignore case.
			string full = Path.GetFullPath( file );
			string baseDir = Path.GetFullPath( folder ).TrimEnd( Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar ) + Path.DirectorySeparatorChar;
			return full.ToLower().StartsWith( baseDir.ToLower() );
		}

		// Load up the treeview
		private void LoadTree( string path, string relativePath, TreeNodeCollection nodes )
		{
			// Works depth-first: each subfolder becomes a node, then its own subfolders are added
			// beneath it, with the relative path extended at each level.
			string [] dirs = Directory.GetDirectories( path );
			foreach( string dir in dirs )
			{
				string subdir = Path.GetFileName( dir ) ;
				string subrel = Path.Combine( relativePath, subdir );					// path not including root
				TreeNode node = new TreeNode();
				node.Text = subdir;
				node.NodeData = subrel;
				node.Type = "folder";
				nodes.Add( node );
				LoadTree( dir , subrel , node.Nodes );
			}
		}
	}
}
