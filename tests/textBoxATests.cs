/*
 * Verifies that a textBoxA is multiline and that its native word-break callback reports a break at
 * any queried position, even after the handle is recreated.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace elraDor
{
    public class textBoxATests
    {
        const int EM_GETWORDBREAKPROC = 0x00D1;

        [DllImport("user32.dll")]
        static extern IntPtr SendMessageW(IntPtr hWnd, int msgId, IntPtr wParam, IntPtr lParam);

        delegate int EditWordBreakProc(IntPtr lpch, int ichCurrent, int cch, int code);

        /// <summary>
        /// Subclassed to expose the protected RecreateHandle, which builds a fresh native window.
        /// </summary>
        class remadeBox : textBoxA
        {
            public void remake()
            {
                RecreateHandle();
            }
        }

        static void assertBreaksAnywhere(TextBox box)
        {
            IntPtr proc = SendMessageW(box.Handle, EM_GETWORDBREAKPROC, IntPtr.Zero, IntPtr.Zero);
            var call = Marshal.GetDelegateForFunctionPointer(proc, typeof(EditWordBreakProc));
            // Code 0 is WB_LEFT, so getting back the queried index 7 means a break is allowed
            // right there.
            Assert.Equal(7, call.DynamicInvoke(IntPtr.Zero, 7, 20, 0));
        }

        [Fact]
        public void boxBreaksAnyCharacterAndKeepsItOnANewWindow()
        {
            var box = new remadeBox();
            Assert.True(box.Multiline);
            assertBreaksAnywhere(box);
            box.remake();
            assertBreaksAnywhere(box);
        }
    }
}
