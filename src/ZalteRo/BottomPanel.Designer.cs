using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalteRo
{
    public class BottomPanel : System.Windows.Forms.Panel
    {
        private System.ComponentModel.IContainer components = null;
        public BottomPanel()
        {
            InitializeComponent();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            try
            {
                int WidthTotal = 0;
                int maxTag = 0;
                for (int i = 0; i < this.Controls.Count; i++)
                {
                    if (this.Controls[i].Visible)
                    {
                        if (this.Dock == DockStyle.Top || this.Dock == DockStyle.Bottom)
                        {
                            WidthTotal = this.Controls[i].Width + WidthTotal + 20;
                        }
                        else if (this.Dock == DockStyle.Left || this.Dock == DockStyle.Right)
                        {
                            WidthTotal = this.Controls[i].Height + WidthTotal + 20;
                        }
                    }
                    if (Convert.ToInt32(this.Controls[i].Tag) > maxTag)
                        maxTag = Convert.ToInt32(this.Controls[i].Tag);
                }
                int left = (this.Width - WidthTotal) / 2;
                if (this.Dock == DockStyle.Left || this.Dock == DockStyle.Right)
                {
                    left = (this.Height - WidthTotal) / 2;
                }
                WidthTotal = 0;
                for (int i = 0; i <= maxTag; i++)
                {
                    for (int j = 0; j < this.Controls.Count; j++)
                        if (this.Controls[j].Visible)
                            if (Convert.ToInt32(this.Controls[j].Tag) == i)
                            {
                                if (this.Dock == DockStyle.Top || this.Dock == DockStyle.Bottom)
                                {
                                    this.Controls[j].Left = left + WidthTotal;
                                    WidthTotal = this.Controls[j].Width + 20 + WidthTotal;
                                }
                                else if (this.Dock == DockStyle.Left || this.Dock == DockStyle.Right)
                                {
                                    this.Controls[j].Top = left + WidthTotal;
                                    WidthTotal = this.Controls[j].Height + 20 + WidthTotal;
                                }
                                break;
                            }
                }
            }
            catch
            {
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BottomPanel
            // 
            this.ResumeLayout(false);
        }

        #endregion
    }
}
