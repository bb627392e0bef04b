/*
 * Shows a window filled by one textBoxA whose text starts with a 300-character unbroken run.
 */
using System.Windows.Forms;

namespace elraDor
{
    static class Program
    {
        static void Main()
        {
            var form = new Form();
            form.Controls.Add(new textBoxA { Dock = DockStyle.Fill, Text = new string('x', 300) + " a few short words" });
            Application.Run(form);
        }
    }
}
