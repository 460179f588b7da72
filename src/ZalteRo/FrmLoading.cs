using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Modal "please wait" box shown while a background transfer runs; its owner closes it.
    /// </summary>
    public class FrmLoading : Form
    {
        public FrmLoading()
        {
            Name = "FrmLoading";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
            Size = new Size(260, 90);
            Label lbWait = new Label();
            lbWait.Name = "lbWait";
            lbWait.Dock = DockStyle.Fill;
            lbWait.TextAlign = ContentAlignment.MiddleCenter;
            lbWait.Text = "Please wait...";
            Controls.Add(lbWait);
        }
    }
}
