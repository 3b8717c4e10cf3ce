// Replacement for the TreeView, TreeNode and TreeNodeCollection of Microsoft.Web.UI.WebControls,
// which no package registry serves. Only the members the pages use: the nodes render as nested
// lists and are kept in view state across postbacks; a click selects a node and posts its index
// path (for example "0.2") back as SelectedNodeIndex, which GetNodeFromIndex resolves.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Microsoft.Web.UI.WebControls
{
	public class TreeNode
	{
		private readonly TreeNodeCollection _nodes = new TreeNodeCollection();

		public string Text { get; set; }
		public string NodeData { get; set; }
		public string Type { get; set; }
		public bool Expanded { get; set; }

		public TreeNodeCollection Nodes
		{
			get { return _nodes; }
		}
	}

	public class TreeNodeCollection : List<TreeNode>
	{
	}

	public class TreeView : WebControl, IPostBackDataHandler
	{
		private const string Script =
			"function TreeView_Select(id, node, index) {\n" +
			"  document.getElementById(id + '_index').value = index;\n" +
			"  var spans = document.getElementById(id).getElementsByTagName('span');\n" +
			"  for (var i = 0; i < spans.length; i++) if (spans[i].className.indexOf('node') == 0) spans[i].className = spans[i] == node ? 'node selected' : 'node';\n" +
			"}\n" +
			"function TreeView_Toggle(toggle) {\n" +
			"  var list = toggle.parentNode.getElementsByTagName('ul')[0];\n" +
			"  list.style.display = list.style.display == 'none' ? '' : 'none';\n" +
			"  toggle.innerHTML = list.style.display == 'none' ? '+' : '-';\n" +
			"}\n";

		private readonly TreeNodeCollection _nodes = new TreeNodeCollection();

		public TreeView() : base(HtmlTextWriterTag.Div)
		{
		}

		public TreeNodeCollection Nodes
		{
			get { return _nodes; }
		}

		public string SelectedNodeIndex { get; set; }

		public TreeNode GetNodeFromIndex(string index)
		{
			TreeNodeCollection nodes = _nodes;
			TreeNode node = null;
			foreach (string part in index.Split('.'))
			{
				node = nodes[Convert.ToInt32(part)];
				nodes = node.Nodes;
			}
			return node;
		}

		protected override object SaveViewState()
		{
			return new Pair(base.SaveViewState(), SaveNodes(_nodes));
		}

		protected override void LoadViewState(object savedState)
		{
			Pair state = (Pair)savedState;
			base.LoadViewState(state.First);
			LoadNodes(_nodes, (object[])state.Second);
		}

		private static object[] SaveNodes(TreeNodeCollection nodes)
		{
			object[] state = new object[nodes.Count];
			for (int i = 0; i < nodes.Count; i++)
				state[i] = new object[] { nodes[i].Text, nodes[i].NodeData, nodes[i].Type, nodes[i].Expanded, SaveNodes(nodes[i].Nodes) };
			return state;
		}

		private static void LoadNodes(TreeNodeCollection nodes, object[] state)
		{
			foreach (object[] s in state)
			{
				TreeNode node = new TreeNode { Text = (string)s[0], NodeData = (string)s[1], Type = (string)s[2], Expanded = (bool)s[3] };
				LoadNodes(node.Nodes, (object[])s[4]);
				nodes.Add(node);
			}
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			Page.ClientScript.RegisterClientScriptBlock(typeof(TreeView), "TreeView", Script, true);
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			writer.Write("<input type=\"hidden\" id=\"" + ClientID + "_index\" name=\"" + UniqueID + "\" value=\"" + HttpUtility.HtmlAttributeEncode(SelectedNodeIndex) + "\" />");
			RenderNodes(writer, _nodes, "", true);
		}

		private void RenderNodes(HtmlTextWriter writer, TreeNodeCollection nodes, string prefix, bool shown)
		{
			writer.Write(shown ? "<ul>" : "<ul style=\"display:none\">");
			for (int i = 0; i < nodes.Count; i++)
			{
				TreeNode node = nodes[i];
				string index = prefix + i;
				writer.Write("<li>");
				if (node.Nodes.Count > 0)
					writer.Write("<span class=\"toggle\" onclick=\"TreeView_Toggle(this)\">" + (node.Expanded ? "-" : "+") + "</span> ");
				writer.Write("<span class=\"" + (index == SelectedNodeIndex ? "node selected" : "node") + "\" onclick=\"TreeView_Select('" +
					ClientID + "', this, '" + index + "')\">" + HttpUtility.HtmlEncode(node.Text) + "</span>");
				if (node.Nodes.Count > 0)
					RenderNodes(writer, node.Nodes, index + ".", node.Expanded);
				writer.Write("</li>");
			}
			writer.Write("</ul>");
		}

		/// <summary>
		/// Returning false keeps ASP.NET from ever calling RaisePostDataChangedEvent, so a changed
		/// selection raises no event in this stub, unlike the library's TreeView, which raises
		/// SelectedIndexChange.
		/// </summary>
		public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			SelectedNodeIndex = postCollection[postDataKey];
			return false;
		}

		public void RaisePostDataChangedEvent()
		{
		}
	}
}
