/*
 * A dialog that opens showing the sort order currently held in frmPlayer.SortBy. On OK it writes
 * the chosen item back to that field and to the saved settings. Any other way of closing it sets
 * frmPlayer.SortCancelled instead.
 */
using System;
using System.Windows.Forms;

namespace Media_Player
{
    public partial class frmSorting : Form
    {
        #region Form Init ;
        public frmSorting() {
            InitializeComponent();

            cboxSortBy.SelectedItem = frmPlayer.SortBy;
        }
        #endregion

        #region Form Controls ;
        private void btnOK_Click(object sender, EventArgs e) {
            frmPlayer.SortBy = cboxSortBy.SelectedItem.ToString();
            Properties.Settings.Default.SortBy = frmPlayer.SortBy;
            Properties.Settings.Default.Save();

            // DialogResult is set before Close so that the closing handler sees OK and leaves
            // SortCancelled alone.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            Close();
        }

        private void frmSorting_FormClosing(object sender, FormClosingEventArgs e) {
            if (this.DialogResult != DialogResult.OK) {
                frmPlayer.SortCancelled = true;
            }
        }
        #endregion
    }
}
