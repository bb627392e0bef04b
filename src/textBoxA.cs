/*
 * A multiline WinForms text box that replaces the edit control's word-break logic with a native
 * callback which simply returns the current index. The callback is registered through
 * EM_SETWORDBREAKPROC both when the handle is created and whenever Multiline is set.
 */
using System.Runtime.InteropServices;
using System;
using System.Windows.Forms;


namespace elraDor
{
    public class textBoxA : System.Windows.Forms.TextBox
    {

        #region Constants
        const int EM_SETWORDBREAKPROC = 0x00D0;
        #endregion

        #region Native methods
        [DllImport("user32.dll")]
        static extern IntPtr SendMessageW(IntPtr hWndControl, int msgId, IntPtr wParam, EditWordBreakProc lParam);
        #endregion

        /// <summary>
        /// Kept in a field so the delegate handed to native code stays referenced and is not
        /// garbage-collected while the control may still call it.
        /// </summary>
        EditWordBreakProc wordBreakProc;

        #region Methods
        int MyEditWordBreakProc(IntPtr lpch, int ichCurrent, int cch, int code)
        {
            /*
            Returning the ichCurrent value causes the edit control to disable
            the use of word wrapping.
            */
            return ichCurrent;
        }

        void setNoWordWrap()
        {
            // The delegate is created once and reused across every registration.
            if (wordBreakProc == null)
                wordBreakProc = new EditWordBreakProc(MyEditWordBreakProc);
            SendMessageW(this.Handle, EM_SETWORDBREAKPROC, IntPtr.Zero, wordBreakProc);
        }
        #endregion

        public override bool Multiline
        {
            set
            {
                base.Multiline = value;
                // Registers again after the base setter changes the control.
                setNoWordWrap();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            setNoWordWrap();
        }

        public textBoxA()
        {
            this.Multiline = true;
            this.WordWrap = true;
            this.ScrollBars = ScrollBars.None;

        }

        /// <summary>
        /// Mirrors the Win32 EditWordBreakProc signature: text pointer, current index, text length
        /// and action code.
        /// </summary>
        delegate int EditWordBreakProc(IntPtr lpch, int ichCurrent, int cch, int code);

    }
}
