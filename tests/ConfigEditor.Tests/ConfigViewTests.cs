/*
 * Drives a ConfigView inside a shown form the way a user would and checks what it displays. The
 * constructor gives every test its own temp folder and window, and Dispose removes both. Trees are
 * compared as caption text built by Shape. Drop moves a node by putting the cursor over a third of
 * the target and calling the view's drag-drop handler, and Settings collects each node's settings
 * so a saved and reopened tree can be compared.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ConfigEditor;
using Xunit;
using static Forms;

/// <summary>
/// ConfigView in a window of its own, as the example host shows it.
/// </summary>
public class ConfigViewTests : IDisposable
{
    /// <summary>
    /// A header line comes before PLC_CONFIGURATION; opened, this gives the top nodes _GLOBAL -
    /// Global settings, CPU and IO - outputs, with Input1 - first input under CPU and Filter under
    /// that, and a section whose comment is '' is captioned by its name alone.
    /// </summary>
    private const string Export =
        "header line\n" +
        "PLC_CONFIGURATION\n" +
        "_GLOBAL\n_VERSION: 3\n_COMMENT: Global settings\n_END_GLOBAL\n" +
        "_MODULE\n_MODULE_NAME: CPU\n_COMMENT: ''\n_INDEX: 0\n" +
        "_CHANNEL\n_SYMBOLIC_NAME: Input1\n_COMMENT: first input\n_TYPE: BOOL\n" +
        "_PARAMETER\n_SYMBOLIC_NAME: Filter\n_COMMENT: ''\n_VALUE: 10\n_END_PARAMETER\n" +
        "_END_CHANNEL\n_END_MODULE\n" +
        "_MODULE\n_MODULE_NAME: IO\n_COMMENT: outputs\n_INDEX: 1\n_END_MODULE\n" +
        "PLC_END\n";

    private readonly string _folder = Path.Combine(Path.GetTempPath(), "config-view-" + Guid.NewGuid().ToString("N"));
    private readonly Form _window = new Form { ClientSize = new Size(478, 617) };
    private readonly ConfigView _view = new ConfigView { Dock = DockStyle.Fill };

    public ConfigViewTests()
    {
        Directory.CreateDirectory(_folder);
        _window.Controls.Add(_view);
        // Showing the window creates the control handles that tree node Bounds and PointToScreen
        // in Drop rely on.
        _window.Show();
    }

    public void Dispose()
    {
        _window.Dispose();
        Directory.Delete(_folder, true);
    }

    private TreeView Tree => Get<TreeView>(_view, "tvConfig");

    private string File(string name, string content)
    {
        string path = Path.Combine(_folder, name);
        System.IO.File.WriteAllText(path, content);
        return path;
    }

    private void Open(string path)
    {
        ChoosingFile(path, Get<Button>(_view, "btnOpenConfig").PerformClick);
        // A collapsed node's children have empty Bounds, so every node is expanded for Drop to aim
        // at.
        Tree.ExpandAll();
    }

    /// <summary>
    /// The tree as "caption(children)" text.
    /// </summary>
    private static string Shape(TreeNodeCollection nodes)
    {
        // For example, CPU holding Input1 - first input, which holds Filter, gives CPU(Input1 -
        // first input(Filter)); siblings are joined by commas.
        return string.Join(",", nodes.Cast<TreeNode>().Select(n => n.Text + (n.Nodes.Count > 0 ? "(" + Shape(n.Nodes) + ")" : "")));
    }

    private TreeNode Node(string caption)
    {
        return Find(Tree.Nodes, caption);
    }

    private static TreeNode Find(TreeNodeCollection nodes, string caption)
    {
        foreach (TreeNode node in nodes)
        {
            // Depth-first in tree order, so a node is tested before its children and the first
            // match wins; no match gives null.
            TreeNode found = node.Text == caption ? node : Find(node.Nodes, caption);
            if (found != null)
                return found;
        }
        return null;
    }

    /// <summary>
    /// Drops source with the mouse over the top, middle or bottom third (-1, 0, 1) of target.
    /// </summary>
    private void Drop(string source, string target, int third)
    {
        Rectangle bounds = Node(target).Bounds;
        // With Top 40 and Height 18, the top third gives y 40, the bottom third 57 and the middle
        // 49.
        int y = third < 0 ? bounds.Top : third > 0 ? bounds.Bottom - 1 : bounds.Top + bounds.Height / 2;
        Cursor.Position = Tree.PointToScreen(new Point(bounds.Left + 2, y));
        // The event's own X and Y are 0, so the drop point is given only through the cursor
        // position set above.
        var drop = new DragEventArgs(new DataObject(Node(source)), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move);
        Call(_view, "tvConfig_DragDrop", Tree, drop);
        Tree.ExpandAll();
    }

    [Fact]
    public void OpenShowsOneNodeASectionCaptionedByItsNameAndComment()
    {
        Open(File("plc.exp", Export));
        Assert.Equal("_GLOBAL - Global settings,CPU(Input1 - first input(Filter)),IO - outputs", Shape(Tree.Nodes));

        Open(File("other.exp", "_MODULE\n_MODULE_NAME: CPU\n_END_MODULE\n"));
        Assert.Empty(Tree.Nodes);
    }

    [Fact]
    public void SelectingANodeShowsItsOwnSettingsLines()
    {
        Open(File("plc.exp", Export));
        Tree.SelectedNode = Node("CPU");
        // Splitting on CRLF or LF keeps the check independent of the TextBox's line ending; only
        // CPU's own three lines appear, not those of its channel.
        Assert.Equal(new[] { "_MODULE_NAME: CPU", "_COMMENT: ''", "_INDEX: 0" },
            Get<TextBox>(_view, "txtProps").Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None));
    }

    [Fact]
    public void DraggingMovesANodeBeforeAfterOrIntoTheOneItIsDroppedOn()
    {
        Open(File("plc.exp", Export));

        // The top third of _GLOBAL puts IO before it; the next drops use the bottom third of CPU,
        // which puts IO after it, and the middle of IO, which puts _GLOBAL inside it.
        Drop("IO - outputs", "_GLOBAL - Global settings", -1);
        Assert.Equal("IO - outputs,_GLOBAL - Global settings,CPU(Input1 - first input(Filter))", Shape(Tree.Nodes));
        Drop("IO - outputs", "CPU", 1);
        Assert.Equal("_GLOBAL - Global settings,CPU(Input1 - first input(Filter)),IO - outputs", Shape(Tree.Nodes));
        Drop("_GLOBAL - Global settings", "IO - outputs", 0);
        Assert.Equal("CPU(Input1 - first input(Filter)),IO - outputs(_GLOBAL - Global settings)", Shape(Tree.Nodes));

        // Onto itself or into its own subtree changes nothing.
        Drop("CPU", "CPU", 0);
        // Filter lies under CPU, so this drop would put CPU inside itself.
        Drop("CPU", "Filter", 1);
        Assert.Equal("CPU(Input1 - first input(Filter)),IO - outputs(_GLOBAL - Global settings)", Shape(Tree.Nodes));
    }

    [Fact]
    public void SaveAsWritesTheTreeSoThatOpeningItGivesTheSameTreeAndSettings()
    {
        Open(File("plc.exp", Export));
        Drop("Filter", "IO - outputs", 0);
        string moved = Shape(Tree.Nodes);
        string[] settings = Settings(Tree.Nodes);

        string saved = Path.Combine(_folder, "saved.exp");
        ChoosingFile(saved, Get<Button>(_view, "btnSaveConfigAs").PerformClick);
        // The saved file starts at PLC_CONFIGURATION, so the header line from Export is not
        // written in front of it.
        Assert.Equal("PLC_CONFIGURATION", System.IO.File.ReadLines(saved).First());
        Tree.Nodes.Clear();
        Open(saved);
        Assert.Equal(moved, Shape(Tree.Nodes));
        Assert.Equal(settings, Settings(Tree.Nodes));
    }

    private static string[] Settings(TreeNodeCollection nodes)
    {
        // Tag holds a tuple of three strings whose third item is taken as the node's settings;
        // nodes come in tree order, parent before children.
        return nodes.Cast<TreeNode>().SelectMany(n => new[] { ((Tuple<string, string, string>)n.Tag).Item3 }.Concat(Settings(n.Nodes))).ToArray();
    }

    [Fact]
    public void IsChildOfHoldsForTheNodeItselfAndItsWholeSubtreeOnly()
    {
        var root = new TreeNode("root");
        var child = new TreeNode("child");
        var grandchild = new TreeNode("grandchild");
        var sibling = new TreeNode("sibling");
        root.Nodes.AddRange(new[] { child, sibling });
        child.Nodes.Add(grandchild);

        // A node counts as a child of itself, while a node in a sibling's branch or with no parent
        // does not.
        Assert.True(root.IsChildOf(root));
        Assert.True(child.IsChildOf(root));
        Assert.True(grandchild.IsChildOf(root));
        Assert.False(root.IsChildOf(child));
        Assert.False(grandchild.IsChildOf(sibling));
        Assert.False(new TreeNode("alone").IsChildOf(root));
    }
}
