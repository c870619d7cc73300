/*
 * An accessibility object whose child lookup defers unchanged to the base AccessibleObject.
 */
using System.Windows.Forms;

namespace LogManUI2 {
    internal class CustomAccessibleObject : AccessibleObject {
        #region Methods

        public override AccessibleObject? GetChild(int index) {
            return base.GetChild(index);
        }

        #endregion
    }
}
