/*
 * Tests CustomTreeView with xUnit: owner-drawn nodes are still handed back for default drawing,
 * its accessibility object is built once and reused, and Dispose releases the private tagFont and
 * tolerates a repeat call.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using LogManUI2;
using Xunit;

public class CustomTreeViewTests
{
    // Records what OnDrawNode leaves in each event it is handed.
    class ProbeTreeView : CustomTreeView
    {
        /// <summary>
        /// Grows by node text plus its DrawDefault flag, so node a yields "aTrue".
        /// </summary>
        public string Drawn = "";

        protected override void OnDrawNode(DrawTreeNodeEventArgs e) {
            base.OnDrawNode(e);
            Drawn += e.Node.Text + e.DrawDefault;
        }
    }

    #region Methods

    [Fact]
    public void OwnerDrawnNodesAreDrawnByTheSystem() {
        using var form = new Form();
        var tree = new ProbeTreeView { DrawMode = TreeViewDrawMode.OwnerDrawText };
        tree.Nodes.Add("a");
        tree.Nodes.Add("b");
        form.Controls.Add(tree);
        // Showing creates the handle and Refresh forces a paint, so OnDrawNode runs for both
        // nodes.
        form.Show();
        tree.Refresh();
        Assert.Contains("aTruebTrue", tree.Drawn);
        Assert.DoesNotContain("False", tree.Drawn);
    }

    [Fact]
    public void AccessibilityObjectIsMadeOnce() {
        using var tree = new CustomTreeView();
        var accessible = tree.AccessibilityObject;
        Assert.IsType<CustomAccessibleObject>(accessible);
        Assert.Same(accessible, tree.AccessibilityObject);
        // With no nodes, index 0 has no child.
        Assert.Null(accessible.GetChild(0));
    }

    [Fact]
    public void DisposeDisposesTagFontOnce() {
        var tree = new CustomTreeView();
        // Reflection ties this test to the private field name tagFont.
        var field = typeof(CustomTreeView).GetField("tagFont", BindingFlags.NonPublic | BindingFlags.Instance);
        var font = (Font)field!.GetValue(tree);
        tree.Dispose();
        // A disposed Font throws ArgumentException here.
        Assert.Throws<ArgumentException>(() => font.GetHeight());
        // A second Dispose must not throw.
        tree.Dispose();
    }

    #endregion
}
