/*
 * A tree view that reuses one accessibility object, leaves node painting to the default renderer,
 * can widen node bounds for a tag label, and disposes its tag font.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LogManUI2
{
    internal class CustomTreeView : TreeView
    {
        #region Fields

        readonly Font tagFont = new("Helvetica", 8, FontStyle.Bold);
        private CustomAccessibleObject? m_customAccessibleObject;
        private bool _disposed;

        #endregion

        #region Methods

        protected override AccessibleObject CreateAccessibilityInstance() {
            // The ??= creates the object on first request and returns that same instance
            // afterwards.
            return m_customAccessibleObject ??= new CustomAccessibleObject();
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e) {
            // The control draws each node itself.
            e.DrawDefault = true;
        }

        private Rectangle NodeBounds(TreeNode node) {
            // Set the node bounds for default node possitions.
            Rectangle bounds = node.Bounds;

            // Set the node bounds to include space for the tag.
            if (node.Tag is not null) {
                Graphics g = CreateGraphics();
                int extra = (int)g.MeasureString(node.Tag.ToString(), tagFont).Width + 6;
                // Shifting right by half, then inflating by half on both sides, keeps the left
                // edge and widens by twice half: extra 21 widens by 20.
                bounds.Offset(extra/2, 0);
                bounds = Rectangle.Inflate(bounds, extra/2, 0);
                g.Dispose();
            }
            return bounds;
        }

        protected override void Dispose(bool disposing) {
            // The flag stops the font being disposed twice on repeated calls.
            if (!_disposed) {
                if (disposing) {
                    tagFont?.Dispose();
                }

                _disposed = true;
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
