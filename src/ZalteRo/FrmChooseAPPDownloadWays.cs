using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Asks before the app files are read from the panel (OK goes on, Cancel stops).
    /// </summary>
    public class FrmChooseAPPDownloadWays : Form
    {
        public FrmChooseAPPDownloadWays()
        {
            Name = "FrmChooseAPPDownloadWays";
            Text = "Download";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(300, 110);
            Label lbInfo = new Label { Name = "lbInfo", Text = "Read the app files from the panel?", Location = new Point(12, 15), Size = new Size(276, 40) };
            Button btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(120, 70) };
            Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(205, 70) };
            Controls.AddRange(new Control[] { lbInfo, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Load += delegate { LoadControlsText.DisplayTextToFormWhenFirstShow(this); };
        }
    }
}
