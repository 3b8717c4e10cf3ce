/*
 * Reports whether a tree node is the given node or lies anywhere below it, walking up the Parent
 * chain.
 */
using System.Windows.Forms;

namespace ConfigEditor
{
    public static class Extensions
    {
        public static bool IsChildOf(this TreeNode child, TreeNode parent)
        {
            if (child.Parent == parent || child == parent) return true;
            if (child.Parent == null) return false;
            return IsChildOf(child.Parent, parent);
        }
    }
}
