/*
 * Shows a list of strings as a strip of clickable labels in a scrolling panel, laid out left to
 * right or, in vertical mode, top to bottom, or as images whose text is shown in a tooltip.
 * Assigning myItemList rebuilds the labels and wires up the mouse handlers, and reading it
 * rebuilds the strings from the labels in display order. Each label's TabIndex works as a
 * selection flag, 1 for selected and 0 for not. The hover handlers check it before recolouring,
 * and the click handler resets it across the panel, marks the clicked label and raises
 * UserControlTextChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserTitle : UserControl
    {
        public delegate void TextChangedEventHandler(object sender, EventArgs e);                                //文本改变触发事件
        /// <summary>
        /// Raised after each handled click, once CurSelectProjectName and, in text mode,
        /// CurSelectedTag have been updated.
        /// </summary>
        public event TextChangedEventHandler UserControlTextChanged;                                             //文本改变触发事件

        /// <summary>
        /// Name of the last clicked item. In image mode it comes from the label's Tag, because the
        /// label's Text is emptied.
        /// </summary>
        public  string CurSelectProjectName        = "";
        /// <summary>
        /// One-based position of the last clicked item in the assigned list. It stays 0 until a
        /// click and is not updated in image mode.
        /// </summary>
        public  int    CurSelectedTag              = 0;
        private List<string> listTmp;

        private bool isVertical = false;
        private bool isImage    = false;

        private ImageList myImageList = null;

        public UserTitle()
        {
            InitializeComponent();
        }

        public UserTitle(bool isvertical)
        {
            InitializeComponent();
            isVertical = isvertical;
        }

        /// <summary>
        /// Image mode: imglist must hold an image at every index of the items assigned later,
        /// because item i takes Images[i].
        /// </summary>
        public UserTitle(bool isvertical, ImageList imglist)
        {
            InitializeComponent();
            isVertical = isvertical;
            isImage = true;
            myImageList = imglist;
        }

        /// <summary>
        /// 添加一个自定义属性还在属性窗口显示
        /// </summary>
        [Localizable(true)] //为true在属性中,此属性可修改
        public List<string> myItemList
        {
            get
            {
                listTmp = new List<string>();
                // Walks the children from last to first because the setter moves each new label to
                // index 0, so the first item ends up last. This returns the items in their
                // assigned order.
                for (int i = pnlView.Controls.Count - 1; i >= 0; i--)
                {
                    if (pnlView.Controls[i] is Label)
                    {
                        listTmp.Add(isImage ? Convert.ToString((pnlView.Controls[i] as Label).Tag) : (pnlView.Controls[i] as Label).Text);
                    }
                }
                return listTmp;
            }
            set
            {
                pnlView.Controls.Clear();
                listTmp = value;

                for (int i = 0; i < listTmp.Count; i++)
                {
                    Label temp = new Label();
                    temp.BackColor = Color.White;
                    temp.Text = listTmp[i];
                    temp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    temp.AutoSize = false;
                    temp.TextAlign = ContentAlignment.MiddleLeft;
                    temp.Font = new Font("Calibri", 12);
                    SizeF TextSize = TextRenderer.MeasureText(temp.Text, temp.Font);
                    // The width is the measured text width plus 10 px of padding; text measuring
                    // 48 px gives a 58 px label.
                    temp.Width = Convert.ToInt32(TextSize.Width) + 10;
                    temp.TabIndex = 0;
                    // Holds the one-based position, so the third item gets 3. Image mode replaces
                    // it with the item text below.
                    temp.Tag = Convert.ToInt32(i + 1);
                    temp.Dock = DockStyle.Left;

                    if (isVertical)
                    {
                        temp.Height = 40;
                        temp.Dock = DockStyle.Top;
                    }

                    if (isImage)
                    {
                        temp.Height = 60;
                        temp.Tag = temp.Text;
                        temp.Text = "";
                        temp.Image = myImageList.Images[i];
                    }

                    temp.MouseLeave += new EventHandler(temp_MouseLeave);
                    temp.MouseMove += new System.Windows.Forms.MouseEventHandler(temp_MouseMove);
                    temp.MouseEnter += new EventHandler(temp_MouseEnter);
                    temp.MouseHover += new EventHandler(temp_MouseEnter);
                    temp.Click += new EventHandler(temp_Click);

                    pnlView.Controls.Add(temp);
                    // Moving each new label to the front makes later items dock after earlier
                    // ones, so with Dock Left or Top the items appear in list order.
                    pnlView.Controls.SetChildIndex(temp, 0);
                }
            }
        }

        void temp_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (isImage)
                {
                    // The tooltip appears just below the label, with y equal to its height, and
                    // shows the item name kept in Tag. MouseHover also routes here.
                    toolTip1.Show((sender as Label).Tag.ToString(), (sender as Label), 0, (sender as Label).Height);
                    toolTip1.Active = true;
                }
            }
            catch
            {

            }
        }

        void temp_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // A TabIndex of 0 means not selected, so a selected text item keeps its yellow.
                // Image labels are highlighted either way.
                if (Convert.ToInt32((sender as Label).TabIndex) == 0 || isImage)
                {
                    (sender as Label).BackColor = Color.LightBlue;
                }
            }
            catch
            {

            }
        }

        void temp_MouseLeave(object sender, System.EventArgs e)
        {
            try
            {
                if (isImage)
                {
                    toolTip1.Show("", (sender as Label), 0, (sender as Label).Height);
                    toolTip1.Active = false;
                }

                if (Convert.ToInt32((sender as Label).TabIndex) == 0 || isImage)
                {
                    (sender as Label).BackColor = Color.White;
                }
            }
            catch
            {

            }
        }

        void temp_Click(object sender, EventArgs e)
        {
            try
            {
                CurSelectProjectName = (sender as Label).Text;

                if (isImage)
                {
                    CurSelectProjectName = (sender as Label).Tag.ToString();
                }

                // Clears the selection on every child, treating each one as a Label since the
                // setter adds only labels.
                for (int i = 0; i < pnlView.Controls.Count; i++)
                {
                    (pnlView.Controls[i] as Label).TabIndex = 0;
                    (pnlView.Controls[i] as Label).BackColor = Color.White;
                }

                if (!isImage)
                {
                    // In text mode the Tag still holds the one-based position set by the setter.
                    CurSelectedTag = Convert.ToInt32((sender as Label).Tag);
                    (sender as Label).BackColor = Color.Yellow;
                }

                (sender as Label).TabIndex = 1;

                //文本改变事件

                if (UserControlTextChanged != null)
                    UserControlTextChanged(this, new EventArgs());
            }
            catch (Exception ex)
            {
                // Any failure is only written to debug output, and the event is not raised.
                Debug.WriteLine(ex.ToString());
            }
        }
    }
}
