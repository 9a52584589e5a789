// Stand-in for Microsoft.VisualBasic.Interaction (Mono from Debian ships no Microsoft.VisualBasic.dll).
// Only InputBox(Prompt, Title), the one member the player calls.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
    public static class Interaction
    {
        /// <summary>Asks for a line of text; OK (Enter) gives the text, Cancel (Esc) or closing gives "".</summary>
        public static string InputBox(string Prompt, string Title) {
            using (Form frm = new Form()) {
                Label lblPrompt = new Label { Text = Prompt, Location = new Point(9, 9), Size = new Size(360, 34) };
                TextBox txtResponse = new TextBox { Name = "txtResponse", Location = new Point(12, 46), Size = new Size(354, 23) };
                Button btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(210, 78) };
                Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(291, 78) };

                frm.Text = Title;
                frm.ClientSize = new Size(378, 112);
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.MinimizeBox = false;
                frm.MaximizeBox = false;
                frm.Controls.AddRange(new Control[] { lblPrompt, txtResponse, btnOK, btnCancel });
                frm.AcceptButton = btnOK;
                frm.CancelButton = btnCancel;

                return frm.ShowDialog() == DialogResult.OK ? txtResponse.Text : "";
            }
        }
    }
}
