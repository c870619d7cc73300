/*
 * Opens a window filled by an owner-drawn CustomTreeView that holds one root node per command-line
 * argument, and runs until it closes.
 */
using System.Windows.Forms;
using LogManUI2;

static class Program
{
    static void Main(string[] args) {
        var form = new Form();
        var tree = new CustomTreeView { Dock = DockStyle.Fill, DrawMode = TreeViewDrawMode.OwnerDrawText };
        // One node per command-line argument.
        foreach (string name in args)
            tree.Nodes.Add(name);
        form.Controls.Add(tree);
        Application.Run(form);
    }
}
