/*
 * Shows an exception's message in a modal box captioned Error, owned by the given window.
 */
using System;
using System.Windows.Forms;

namespace Briteza.Base.FormsEx
{
    public static class BritezaFormMessage
    {
        public static void Show(IWin32Window _owner, Exception _ex) {
            MessageBox.Show(_owner, _ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
