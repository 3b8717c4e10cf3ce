/*
 * Loads a text file of nested sections, each opened by a start line and closed by a matching end
 * tag, into a tree, shows each section's own property lines, lets the user move sections by drag
 * and drop, and writes the tree back out. ReadNode builds one TreeNode per section and stores in
 * its Tag a tuple of the start line, the end tag and the collected property text. WriteNode
 * replays that tuple around the node's children, so saving expects every node to carry this tuple.
 * The drag handlers split the hovered node's height into three bands to choose before, child or
 * after, and DrawPlaceholder paints the same choice while dragging.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ConfigEditor
{
    public partial class ConfigView : UserControl
    {
        public ConfigView()
        {
            InitializeComponent();
        }

        private void btnOpenConfig_Click(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog();
            ofd.DefaultExt = "*.exp";
            ofd.Filter = "*.exp|*.exp";
            ofd.FilterIndex = 0;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                using (var txt = new StreamReader(ofd.FileName, Encoding.Default))
                {
                    tvConfig.BeginUpdate();

                    tvConfig.Nodes.Clear();

                    // Lines are skipped until the outer start marker; if it is missing the reader
                    // reaches the end and ReadNode returns an empty root.
                    string headerLine;
                    while ((headerLine = txt.ReadLine()) != null && headerLine != "PLC_CONFIGURATION") ;

                    // The root is only a container: its children become the top-level nodes of the
                    // tree.
                    var parentNode = ReadNode(txt, "PLC_END", "PLC_CONFIGURATION");

                    foreach (TreeNode node in parentNode.Nodes)
                    {
                        tvConfig.Nodes.Add(node);
                    }

                    tvConfig.EndUpdate();
                }
            }
            ofd.Dispose();
        }

        /// <summary>
        /// Reads a new node from the file
        /// </summary>
        private TreeNode ReadNode(TextReader txt, string stopTag, string startTag = "Node")
        {
            var node = new TreeNode() { Text = startTag };
            var props = new StringBuilder();
            string line;
            // GetName returns null for blank lines, so they never match the stop tag; the loop
            // also ends quietly at end of file.
            while (((line = txt.ReadLine()) != null) && ((GetName(line) != stopTag)))
            {
                // The name is all text before the first colon, so any leading spaces would keep a
                // section keyword from matching.
                var name = GetName(line);

                // new type node encountered - read recursively
                switch (name)
                {
                    case "_GLOBAL":
                        // The recursive call consumes the nested section's lines up to and
                        // including its end tag, so none of them land in this node's properties;
                        // the start line is kept whole as caption and Tag.Item1.
                        node.Nodes.Add(ReadNode(txt, "_END_GLOBAL", line));
                        continue;

                    case "_MODULE":
                        node.Nodes.Add(ReadNode(txt, "_END_MODULE", line));
                        continue;

                    case "_CHANNEL":
                        node.Nodes.Add(ReadNode(txt, "_END_CHANNEL", line));
                        continue;

                    case "_PARAMETER":
                        node.Nodes.Add(ReadNode(txt, "_END_PARAMETER", line));
                        continue;
                    default:
                        break;
                }

                // update caption to specified name or comment
                if (name == "_MODULE_NAME" || name == "_SYMBOLIC_NAME")
                {
                    // Takes all the text after the first ": "; a line with no value after the colon
                    // leaves only one part and throws here.
                    node.Text = line.Split(new[] { ": " }, 2, StringSplitOptions.RemoveEmptyEntries)[1];
                }
                else if (name == "_COMMENT")
                {
                    // A value of '' counts as no comment and leaves the caption unchanged.
                    var comment = line.Split(new[] { ": " }, 2, StringSplitOptions.RemoveEmptyEntries)[1];
                    if (comment != "''")
                    {
                        node.Text += " - " + comment;
                    }
                }

                // Blank lines are dropped; on save WriteNode writes a single blank line after each
                // end tag instead.
                if (line != string.Empty)
                {
                    props.AppendLine(line);
                }
            }

            // TrimEnd strips the newline left by the last AppendLine, so WriteLine on save adds no
            // extra blank line.
            node.Tag = new Tuple<string, string, string>(startTag, stopTag, props.ToString().TrimEnd('\r', '\n'));

            return node;
        }

        /// <summary>
        /// Gets the name of the property
        /// </summary>
        private string GetName(string line)
        {
            // Null rather than an empty string keeps blank lines from matching any name or stop
            // tag.
            if (line == null || line == string.Empty) return null;
            return line.Split(':')[0];
        }

        private void btnSaveConfigAs_Click(object sender, EventArgs e)
        {
            var sfd = new SaveFileDialog();
            sfd.DefaultExt = "*.exp";
            sfd.Filter = "*.exp|*.exp";
            sfd.FilterIndex = 0;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Encoding.Default matches the encoding used when reading.
                using (var tw = new StreamWriter(sfd.FileName, false, Encoding.Default))
                {
                    tw.WriteLine("PLC_CONFIGURATION");

                    foreach (var node in tvConfig.Nodes)
                    {
                        WriteNode(node as TreeNode, tw);
                    }

                    tw.WriteLine("PLC_END");
                }
            }
            sfd.Dispose();
        }

        /// <summary>
        /// Recursively writes the current node and its children
        /// </summary>
        private void WriteNode(TreeNode node, TextWriter tw)
        {
            var tag = node.Tag as Tuple<string, string, string>;

            // Output order is start line, property text, children, end tag, then a blank line.
            tw.WriteLine(tag.Item1);
            tw.WriteLine(tag.Item3);

            foreach (TreeNode childNode in node.Nodes)
            {
                WriteNode(childNode, tw);
            }

            tw.WriteLine(tag.Item2);
            tw.WriteLine();
        }

        private void tvConfig_AfterSelect(object sender, TreeViewEventArgs e)
        {
            txtProps.Text = (e.Node.Tag as Tuple<string, string, string>).Item3;
        }

        private void tvConfig_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void tvConfig_DragOver(object sender, DragEventArgs e)
        {
            // Cursor.Position is in screen coordinates and must be converted before hit-testing
            // the tree.
            var pt = tvConfig.PointToClient(Cursor.Position);
            var targetNode = tvConfig.GetNodeAt(pt);
            var sourceNode = e.Data.GetData(typeof(TreeNode)) as TreeNode;

            // IsChildOf is true for the node itself too, so dropping onto the dragged node or
            // anything below it is refused.
            if (targetNode == null || targetNode.IsChildOf(sourceNode))
            {
                tvConfig.Refresh();
                return;
            }

            // diff is the cursor's offset from the target's vertical centre; for an 18-pixel row
            // the divisor is 6, so offsets -5..5 give 0 (child), -9..-6 give -1 (before) and 6..8
            // give 1 (after).
            var diff = pt.Y - targetNode.Bounds.Top - targetNode.Bounds.Height / 2;
            // Refresh erases the previous placeholder before the new one is drawn.
            tvConfig.Refresh();
            DrawPlaceholder(targetNode, diff / (targetNode.Bounds.Height / 3));
        }

        private void tvConfig_DragDrop(object sender, DragEventArgs e)
        {
            var pt = tvConfig.PointToClient(Cursor.Position);
            var targetNode = tvConfig.GetNodeAt(pt);
            var sourceNode = e.Data.GetData(typeof(TreeNode)) as TreeNode;

            if (targetNode == null || targetNode.IsChildOf(sourceNode))
            {
                tvConfig.Refresh();
                return;
            }

            // calc drag position (first third, second third, last third)
            var diff = pt.Y - targetNode.Bounds.Top - targetNode.Bounds.Height / 2;
            tvConfig.Refresh();
            var position = diff / (targetNode.Bounds.Height / 3);

            // insert node as child or before/after
            if (position == 0)
            {
                // A copy (Clone carries the subtree and Tag) is inserted while the original is
                // still attached, and the original is removed only afterwards.
                targetNode.Nodes.Add(sourceNode.Clone() as TreeNode);
            }
            else
            {
                var nodes = targetNode.Parent != null ? targetNode.Parent.Nodes : tvConfig.Nodes;
                // A negative position inserts at the target's index (before it), a positive one at
                // index plus one (after it).
                nodes.Insert(targetNode.Index + (position > 0 ? 1 : 0), sourceNode.Clone() as TreeNode);
            }

            // remove the origin node
            sourceNode.Remove();
        }

        private void tvConfig_DragLeave(object sender, EventArgs e)
        {
            tvConfig.Refresh();
        }

        private void tvConfig_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The dragged node is the drag data that DragOver and DragDrop read back with
            // GetData(typeof(TreeNode)).
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void DrawPlaceholder(TreeNode node, int pos)
        {
            // Drawing goes straight onto the control and is not kept; the next Refresh wipes it.
            var g = tvConfig.CreateGraphics();
            var bounds = node.Bounds;

            if (pos == 0)
            {
                var y = bounds.Height / 2 + bounds.Y;
                var x = bounds.Right + 6;
                // A small triangle pointing left, six pixels right of the node's bounds, marks
                // insertion as a child.
                g.FillPolygon(Brushes.Black, new[] { new Point(x, y + 4), new Point(x - 4, y), new Point(x, y - 4) });
            }
            else
            {
                // A line along the top edge marks insertion before the node, along the bottom edge
                // after it.
                g.DrawLine(Pens.Black, new Point(bounds.Left, pos < 0 ? bounds.Top : bounds.Bottom),
                   new Point(bounds.Right, pos < 0 ? bounds.Top : bounds.Bottom));
            }
            g.Dispose();
        }
    }
}
