/*
 * Handles drag-and-drop of icon images onto the panel-picture editor form. A left-button press on
 * an icon box starts a copy drag whose data is that PictureBox, and DragEnter lets a panel accept
 * only that kind of data. The two drop handlers check the dragged image's size against the target
 * box. They then copy it whole into one box, or cut it into slot-high horizontal strips and spread
 * those over numbered sibling boxes. Every box is found at run time by a name built from strings,
 * so the naming patterns (picDIY/picDIYTmp, pag{icon}{OFF|ON}{slot}) are part of the contract. The
 * page handler also reads the device grid's current row and saves through savePanelIcons, and both
 * drop handlers silently swallow any exception.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace ZalteRo
{
    public partial class FrmEditPanlePicture : Form
    {

        /// <summary>
        /// Drop handler for the DIY panels. The panel's Tag picks the target slot, and each picDIY
        /// box has a picDIYTmp twin that gets the same image in every branch below. The plugin
        /// values 1 to 4 choose which slots a multi-strip image fills; for any other value only the
        /// one-slot case changes anything.
        /// </summary>
        private void pnlDIY2_DragDrop(object sender, DragEventArgs e)
        {
            // Any exception is swallowed by the empty catch with no message: a name Find cannot
            // resolve, a Tag that is not a number, or a dragged box with no Image. Boxes already
            // updated before the throw keep their new images.
            try
            {
                // Only drags started by the icon MouseDown handler carry a PictureBox, so other
                // payloads such as files do nothing here.
                if (e.Data.GetDataPresent(typeof(PictureBox)))
                {

                    // Convert.ToInt32 turns the panel's Tag into the slot number used to build
                    // "picDIY" + n; a Tag that cannot be parsed throws into the catch.
                    int plugin = Convert.ToInt32(((System.Windows.Forms.Panel)sender).Tag);

                    PictureBox dragDirPicture = (PictureBox)e.Data.GetData(typeof(PictureBox));

                    // Controls.Find with true searches every nested container, and [0] takes the
                    // first match; an empty result throws IndexOutOfRangeException, which the
                    // catch swallows.
                    PictureBox targetDirPicture = (PictureBox)this.Controls.Find("picDIY" + plugin.ToString(), true)[0];

                    string tmpName = targetDirPicture.Name.ToString();
                    // The twin's name is made by turning "DIY" into "DIYTmp", e.g. picDIY3 becomes
                    // picDIYTmp3.
                    tmpName = tmpName.Replace("DIY", "DIYTmp");
                    PictureBox targetDirTmpPicture = (PictureBox)this.Controls.Find(tmpName, true)[0];


                    // The sizes are those of the dragged Image in pixels, not of the PictureBox
                    // control that shows it.
                    int height = dragDirPicture.Image.Height;
                    int width = dragDirPicture.Image.Width;

                    // Size rule: the image must be a whole multiple of the target box in both
                    // directions. For a 48x48 box, a 48x144 image passes (1 column, 3 rows) and a
                    // 50x48 image is refused. The message text comes from INI section "Public",
                    // key "99811", with the required size appended as "W*H".
                    if (width % targetDirPicture.Width != 0 || height % targetDirPicture.Height != 0)
                    {
                        MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99811", "") + targetDirPicture.Width.ToString() + "*" + targetDirPicture.Height.ToString());
                        return;
                    }

                    // cols only serves to spot the one-slot case; every slicing path below reads
                    // the leftmost column only (x = 0).
                    int cols = width / targetDirPicture.Width;
                    int rows = height / targetDirPicture.Height;

                    // One-slot image: both boxes get the dragged box's own Image object, so all
                    // three controls share one bitmap and nothing is copied.
                    if (cols == 1 && rows == 1)
                    {
                        targetDirPicture.Image = dragDirPicture.Image;
                        targetDirTmpPicture.Image = dragDirPicture.Image;
                    }
                    else
                    {
                        // Slot 1: strip i goes to slot i+1. Example: a 48x144 image with 48x48
                        // slots puts the strips at y = 0, 48 and 96 into picDIY1 to picDIY3, and
                        // picDIY4 is left as it was.
                        if (plugin == 1)
                        {
                            for (int i = 0; i < rows; i++)
                            {
                                // Only slots 1 to 4 are addressed, so strips after the fourth are
                                // dropped.
                                if (i > 3)
                                {
                                    break;
                                }
                                PictureBox tmp = (PictureBox)this.Controls.Find("picDIY" + (i + 1).ToString(), true)[0];
                                PictureBox tmptmp = (PictureBox)this.Controls.Find("picDIYTmp" + (i + 1).ToString(), true)[0];

                                // Each slot gets a new bitmap of its own size, and that same
                                // bitmap is shared by the visible box and its Tmp twin.
                                Bitmap bp = new Bitmap(tmp.Width, tmp.Height);
                                Graphics gp = Graphics.FromImage(bp);
                                Rectangle src = new Rectangle(new Point(0, 0), new Size(tmp.Width, tmp.Height));

                                // Graphics.DrawImage(Image, Rectangle, Rectangle, GraphicsUnit)
                                // takes the destination first. So `src` is where the pixels land
                                // in the new bitmap, and `dest` picks the strip of the dragged
                                // image at y = slot height × i.
                                Rectangle dest = new Rectangle(new Point(0, tmp.Height * i), new Size(tmp.Width, tmp.Height));

                                // GraphicsUnit.Pixel means the strip rectangle is measured in
                                // pixels of the dragged image.
                                gp.DrawImage(dragDirPicture.Image, src, dest, GraphicsUnit.Pixel);
                                tmp.Image = bp;
                                tmptmp.Image = bp;
                            }
                        }
                        else if (plugin == 2)
                        {
                            // Slot 2: four or more rows fill slots 1 to 4 from the top strips, the
                            // same as slot 1. Fewer rows start at slot 2 instead, so 3 rows put
                            // strips 0, 1 and 2 into picDIY2, picDIY3 and picDIY4.
                            if (rows >= 4)
                            {
                                for (int i = 0; i < 4; i++)
                                {

                                    PictureBox tmp = (PictureBox)this.Controls.Find("picDIY" + (i + 1).ToString(), true)[0];
                                    PictureBox tmptmp = (PictureBox)this.Controls.Find("picDIYTmp" + (i + 1).ToString(), true)[0];

                                    Bitmap bp = new Bitmap(tmp.Width, tmp.Height);
                                    Graphics gp = Graphics.FromImage(bp);
                                    Rectangle src = new Rectangle(new Point(0, 0), new Size(tmp.Width, tmp.Height));

                                    Rectangle dest = new Rectangle(new Point(0, tmp.Height * i), new Size(tmp.Width, tmp.Height));

                                    gp.DrawImage(dragDirPicture.Image, src, dest, GraphicsUnit.Pixel);
                                    tmp.Image = bp;
                                    tmptmp.Image = bp;
                                }
                            }
                            else
                            {
                                for (int i = 0; i < rows; i++)
                                {
                                    // Only slots 2 to 4 are left, so at most three strips are used
                                    // and the loop stops at i = 3.
                                    if (i > 2)
                                    {
                                        break;
                                    }
                                    // The slot number is offset by 2, so strip 0 lands in picDIY2.
                                    PictureBox tmp = (PictureBox)this.Controls.Find("picDIY" + (i + 2).ToString(), true)[0];
                                    PictureBox tmptmp = (PictureBox)this.Controls.Find("picDIYTmp" + (i + 2).ToString(), true)[0];

                                    Bitmap bp = new Bitmap(tmp.Width, tmp.Height);
                                    Graphics gp = Graphics.FromImage(bp);
                                    Rectangle src = new Rectangle(new Point(0, 0), new Size(tmp.Width, tmp.Height));

                                    Rectangle dest = new Rectangle(new Point(0, tmp.Height * i), new Size(tmp.Width, tmp.Height));

                                    gp.DrawImage(dragDirPicture.Image, src, dest, GraphicsUnit.Pixel);
                                    tmp.Image = bp;
                                    tmptmp.Image = bp;
                                }
                            }
                        }
                        else if (plugin == 3)
                        {
                            // Slot 3: four or more rows fill slots 1 to 4. Otherwise at most two
                            // strips go to slots 3 and 4, e.g. 2 rows give picDIY3 the strip at y
                            // = 0 and picDIY4 the strip at y = box height, and a third row is
                            // ignored.
                            if (rows >= 4)
                            {
                                for (int i = 0; i < 4; i++)
                                {
                                    PictureBox tmp = (PictureBox)this.Controls.Find("picDIY" + (i + 1).ToString(), true)[0];
                                    PictureBox tmptmp = (PictureBox)this.Controls.Find("picDIYTmp" + (i + 1).ToString(), true)[0];

                                    Bitmap bp = new Bitmap(tmp.Width, tmp.Height);
                                    Graphics gp = Graphics.FromImage(bp);
                                    Rectangle src = new Rectangle(new Point(0, 0), new Size(tmp.Width, tmp.Height));

                                    Rectangle dest = new Rectangle(new Point(0, tmp.Height * i), new Size(tmp.Width, tmp.Height));

                                    gp.DrawImage(dragDirPicture.Image, src, dest, GraphicsUnit.Pixel);
                                    tmp.Image = bp;
                                    tmptmp.Image = bp;
                                }
                            }
                            else
                            {
                                for (int i = 0; i < rows; i++)
                                {

                                    // Only slots 3 and 4 remain, so the loop stops at i = 2.
                                    if (i > 1)
                                    {
                                        break;
                                    }
                                    PictureBox tmp = (PictureBox)this.Controls.Find("picDIY" + (i + 3).ToString(), true)[0];
                                    PictureBox tmptmp = (PictureBox)this.Controls.Find("picDIYTmp" + (i + 3).ToString(), true)[0];

                                    Bitmap bp = new Bitmap(tmp.Width, tmp.Height);
                                    Graphics gp = Graphics.FromImage(bp);
                                    Rectangle src = new Rectangle(new Point(0, 0), new Size(tmp.Width, tmp.Height));

                                    Rectangle dest = new Rectangle(new Point(0, tmp.Height * i), new Size(tmp.Width, tmp.Height));

                                    gp.DrawImage(dragDirPicture.Image, src, dest, GraphicsUnit.Pixel);
                                    tmp.Image = bp;
                                    tmptmp.Image = bp;
                                }
                            }
                        }
                        else if (plugin == 4)
                        {
                            // Slot 4: four or more rows fill slots 1 to 4. With one to three rows
                            // only the top strip is used, and it goes to slot 4.
                            if (rows >= 4)
                            {
                                for (int i = 0; i < 4; i++)
                                {
                                    PictureBox tmp = (PictureBox)this.Controls.Find("picDIY" + (i + 1).ToString(), true)[0];
                                    PictureBox tmptmp = (PictureBox)this.Controls.Find("picDIYTmp" + (i + 1).ToString(), true)[0];

                                    Bitmap bp = new Bitmap(tmp.Width, tmp.Height);
                                    Graphics gp = Graphics.FromImage(bp);
                                    Rectangle src = new Rectangle(new Point(0, 0), new Size(tmp.Width, tmp.Height));

                                    Rectangle dest = new Rectangle(new Point(0, tmp.Height * i), new Size(tmp.Width, tmp.Height));

                                    gp.DrawImage(dragDirPicture.Image, src, dest, GraphicsUnit.Pixel);
                                    tmp.Image = bp;
                                    tmptmp.Image = bp;
                                }
                            }
                            else
                            {

                                // Only the top-left slot-sized region of the image is copied into
                                // picDIY4. For a 96x48 image (2 columns, 1 row) that is its left
                                // half.
                                PictureBox tmp = (PictureBox)this.Controls.Find("picDIY4", true)[0];
                                PictureBox tmptmp = (PictureBox)this.Controls.Find("picDIYTmp4", true)[0];

                                Bitmap bp = new Bitmap(tmp.Width, tmp.Height);
                                Graphics gp = Graphics.FromImage(bp);
                                Rectangle src = new Rectangle(new Point(0, 0), new Size(tmp.Width, tmp.Height));

                                // Only the first strip is wanted here, so the source region starts
                                // at (0, 0).
                                Rectangle dest = new Rectangle(new Point(0, 0), new Size(tmp.Width, tmp.Height));

                                gp.DrawImage(dragDirPicture.Image, src, dest, GraphicsUnit.Pixel);
                                tmp.Image = bp;
                                tmptmp.Image = bp;

                            }
                        }

                    }
                    // The Copy effect is set only after a drop that completed; the early return on
                    // a size mismatch and any caught exception both skip it.
                    e.Effect = DragDropEffects.Copy;
                }
            }
            catch
            {
                // ignored
            }

        }

        /// <summary>
        /// Only the left button acts. A press that is part of a multi-click goes to
        /// temp_MouseDoubleClick with the same arguments, and a single press starts the drag.
        /// </summary>
        private void pag1OFF1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // e.Clicks counts presses within the system double-click time, so the second press
                // of a double click does not start a second drag.
                if (e.Clicks > 1)
                {
                    temp_MouseDoubleClick(sender, e);
                }
                else
                {
                    // The PictureBox itself is the drag data, which is why the drop handlers read
                    // it back with GetData(typeof(PictureBox)) to get its Image, size and Tag.
                    // DoDragDrop does not return until the drop finishes or is cancelled.
                    PictureBox dp = (PictureBox)sender;
                    if (dp == null)
                        return;
                    ((PictureBox)sender).DoDragDrop(dp, DragDropEffects.Copy);
                }

            }

        }

        /// <summary>
        /// Drop handler for the icon page panels. A panel named pnl… targets the box with "pnl"
        /// turned into "pag", e.g. pnl1OFF3 becomes pag1OFF3. Images are placed into the ON or OFF
        /// boxes of one icon number, a whole image, a half or a set of strips, and the icons are
        /// then saved.
        /// </summary>
        private void pnl1OFF1_DragDrop(object sender, DragEventArgs e)
        {
            // As in the DIY handler, every exception is swallowed. A throw in the middle leaves
            // the boxes written so far changed, and savePanelIcons is not reached.
            try
            {
                if (e.Data.GetDataPresent(typeof(PictureBox)))
                {
                    // The drop point is turned from screen into panel coordinates; it is used only
                    // to tell a left-half drop from a right-half drop.
                    Point targetPoint = (sender as System.Windows.Forms.Panel).PointToClient(new Point(e.X, e.Y));

                    PictureBox dragDirPicture = (PictureBox)e.Data.GetData(typeof(PictureBox));

                    string name = (sender as System.Windows.Forms.Panel).Name.ToString();
                    name = name.Replace("pnl", "pag");
                    PictureBox targetDirPicture = (PictureBox)this.Controls.Find(name, true)[0];


                    // The checks below use the image's pixel size; some strip branches later use
                    // the dragged control's size instead.
                    int height = dragDirPicture.Image.Height;
                    int width = dragDirPicture.Image.Width;

                    // pnlONOne: set when a half-width image goes into one half of an existing slot
                    // image.
                    bool pnlONOne = false;

                    // isY2: set when that half is the right-hand one.
                    bool isY2 = false;

                    if (width % targetDirPicture.Width != 0 || height % targetDirPicture.Height != 0)
                    {
                        // The one exception to the multiple rule: width exactly half the box width
                        // (integer division) and the same height. Example: for a 96x48 box, a
                        // 48x48 image dropped at client x = 60 (60 >= 48) sets isY2, while one
                        // dropped at x = 20 goes to the left half.
                        if (width == targetDirPicture.Width / 2 && height == targetDirPicture.Height)
                        {
                            if (targetPoint.X >= targetDirPicture.Width / 2)
                                isY2 = true;
                            pnlONOne = true;
                        }
                        else
                        {
                            // A size that fits neither rule shows the INI message from section
                            // "Public", key "99811", with a space and the required "W*H", and
                            // nothing changes.
                            MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99811", "") + " " + targetDirPicture.Width.ToString() + "*" + targetDirPicture.Height.ToString());
                            return;
                        }

                    }

                    // Reads the grid's current row, columns 8 and 7, before any image is touched.
                    // If there is no current row or a value is not a number, the catch ends the
                    // drop with nothing changed.
                    int RDlIDNewIndex = Convert.ToInt32(dgvDevice[8, dgvDevice.CurrentRow.Index].Value.ToString());
                    int RDlIDNewDeviceType = Convert.ToInt32(dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                    // With no panel selected the drop is ignored; this check also comes before any
                    // image is changed.
                    if (SelectedPanel == null)
                        return;

                    // The target box's Tag holds the value that picks one of the branches 1 to 4
                    // below.
                    int PANEL_COLS = Convert.ToInt32(targetDirPicture.Tag);
                    // The icon number is read from the Tag of the target's current image, so the
                    // target must already hold a tagged image. That number names the sibling boxes
                    // "pag{icon}{OFF|ON}{slot}" and is set as the Tag of every new image.
                    int ICON_NO = Convert.ToInt32(targetDirPicture.Image.Tag);
                    int PANEL_STATE = 0; //0-OFF 1-ON

                    // The state is taken from the box name; "OFF" does not contain "ON", so only
                    // ON boxes get state 1.
                    if (name.Contains("ON"))
                        PANEL_STATE = 1;

                    // The last character of the name is the drop slot, e.g. pag2ON3 gives 3; only
                    // a single digit is read.
                    int MODULES_CHANNELS_COUNT = Convert.ToInt32(name.Substring(name.Length - 1, 1));

                    // In the half-width case these come out as 0 and 1 (e.g. 48 / 96 = 0) and the
                    // branch below does not use them.
                    int cols = width / targetDirPicture.Width;
                    int rows = height / targetDirPicture.Height;

                    Bitmap bt = null;
                    Graphics gsc = null;
                    PictureBox pt = null;
                    // The half-width path writes to the box named from the icon number, state and
                    // drop slot, not to targetDirPicture directly.
                    if (pnlONOne)
                    {
                        pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "OFF" + MODULES_CHANNELS_COUNT.ToString(), true)[0];
                        if (PANEL_STATE == 1)
                            pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "ON" + MODULES_CHANNELS_COUNT.ToString(), true)[0];

                        // A new bitmap the size of the slot; one half comes from the dragged image
                        // and the other half is copied from the slot's current image.
                        bt = new Bitmap(pt.Width, pt.Height);
                        gsc = Graphics.FromImage(bt);



                        // Right half: the first call draws the whole dragged image at x = image
                        // width. The second copies the left half of pt's existing image into
                        // place. As above, DrawImage takes the destination rectangle first.
                        if (isY2)
                        {
                            Rectangle src = new Rectangle(new Point(dragDirPicture.Image.Width, 0), new Size(dragDirPicture.Image.Width, dragDirPicture.Image.Height));
                            Rectangle dest = new Rectangle(new Point(0, 0), new Size(dragDirPicture.Image.Width, dragDirPicture.Image.Height));
                            gsc.DrawImage(dragDirPicture.Image, src, dest, GraphicsUnit.Pixel);
                            src = new Rectangle(new Point(0, 0), new Size(dragDirPicture.Image.Width, dragDirPicture.Image.Height));
                            dest = new Rectangle(new Point(0, 0), new Size(dragDirPicture.Image.Width, dragDirPicture.Image.Height));
                            gsc.DrawImage(pt.Image, src, dest, GraphicsUnit.Pixel);

                        }
                        else
                        {
                            // Left half: the dragged image goes to x = 0, and the right half, from
                            // x = image width, is copied from the existing image at the same
                            // place.
                            Rectangle src = new Rectangle(new Point(0, 0), new Size(dragDirPicture.Image.Width, dragDirPicture.Image.Height));
                            Rectangle dest = new Rectangle(new Point(0, 0), new Size(dragDirPicture.Image.Width, dragDirPicture.Image.Height));
                            gsc.DrawImage(dragDirPicture.Image, src, dest, GraphicsUnit.Pixel);
                            src = new Rectangle(new Point(dragDirPicture.Image.Width, 0), new Size(dragDirPicture.Image.Width, dragDirPicture.Image.Height));
                            dest = new Rectangle(new Point(dragDirPicture.Image.Width, 0), new Size(dragDirPicture.Image.Width, dragDirPicture.Image.Height));
                            gsc.DrawImage(pt.Image, src, dest, GraphicsUnit.Pixel);
                        }

                        // The composite replaces the slot image and gets the icon number, so a
                        // later drop on this slot can read it again.
                        pt.Image = bt;
                        pt.Image.Tag = ICON_NO;
                    }
                    else
                    {
                        // A one-slot image is copied and the copy is tagged with the icon number.
                        // The source box's image keeps its own Tag.
                        if (cols == 1 && rows == 1)
                        {
                            targetDirPicture.Image = new Bitmap(dragDirPicture.Image);
                            targetDirPicture.Image.Tag = ICON_NO;

                        }
                        else
                        {
                            // Strip branches, chosen by the target box's Tag. Here rows and cols
                            // are worked out again from the dragged control's Width and Height,
                            // not from the image's pixel size used in the size check.
                            if (PANEL_COLS == 1)
                            {
                                int h = dragDirPicture.Height;
                                rows = h / targetDirPicture.Height;

                                int w = dragDirPicture.Width;
                                cols = w / targetDirPicture.Width;



                                // Both arms of this test run the same loop: strips fill slots 1 to
                                // rows, with at most four.
                                if (cols == 1)
                                {
                                    for (int i = 0; i < rows; i++)
                                    {
                                        if (i > 3)
                                        {
                                            break;
                                        }
                                        // Strip i goes to slot i+1 of the same icon and state;
                                        // e.g. icon 2, ON, i = 0 gives pag2ON1.
                                        pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "OFF" + (i + 1).ToString(), true)[0];
                                        if (PANEL_STATE == 1)
                                            pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "ON" + (i + 1).ToString(), true)[0];

                                        bt = new Bitmap(pt.Width, pt.Height);
                                        gsc = Graphics.FromImage(bt);
                                        Rectangle src = new Rectangle(new Point(0, 0), new Size(pt.Width, pt.Height));

                                        // The source strip starts at y = slot height × i of the
                                        // dragged image, and it fills the whole new bitmap (the
                                        // `src` rectangle here).
                                        Rectangle dest = new Rectangle(new Point(0, pt.Height * i), new Size(pt.Width, pt.Height));

                                        gsc.DrawImage(dragDirPicture.Image, src, dest, GraphicsUnit.Pixel);
                                        pt.Image = bt;
                                        // Each new slot image is tagged with the icon number,
                                        // which the next drop onto that box reads.
                                        pt.Image.Tag = ICON_NO;
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i < rows; i++)
                                    {
                                        if (i > 3)
                                        {
                                            break;
                                        }
                                        pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "OFF" + (i + 1).ToString(), true)[0];
                                        if (PANEL_STATE == 1)
                                            pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "ON" + (i + 1).ToString(), true)[0];

                                        bt = new Bitmap(pt.Width, pt.Height);
                                        gsc = Graphics.FromImage(bt);
                                        Rectangle src = new Rectangle(new Point(0, 0), new Size(pt.Width, pt.Height));

                                        Rectangle dest = new Rectangle(new Point(0, pt.Height * i), new Size(pt.Width, pt.Height));

                                        gsc.DrawImage(dragDirPicture.Image, src, dest, GraphicsUnit.Pixel);
                                        pt.Image = bt;
                                        pt.Image.Tag = ICON_NO;
                                    }
                                }
                            }
                            else if (PANEL_COLS == 2)
                            {
                                // Value 2: with four or more rows, slots 1 to 4 get the top four
                                // strips. With fewer rows, at most three strips are used, starting
                                // at the drop slot when there is one column and at slot 2
                                // otherwise.
                                int h = dragDirPicture.Height;
                                rows = h / targetDirPicture.Height;
                                int w = dragDirPicture.Width;
                                cols = w / targetDirPicture.Width;
                                if (cols == 1)
                                {
                                    if (rows >= 4)
                                    {
                                        for (int i = 0; i < 4; i++)
                                        {
                                            pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "OFF" + (i + 1).ToString(), true)[0];
                                            if (PANEL_STATE == 1)
                                                pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "ON" + (i + 1).ToString(), true)[0];

                                            bt = new Bitmap(pt.Width, pt.Height);
                                            gsc = Graphics.FromImage(bt);
                                            Rectangle src = new Rectangle(new Point(0, 0), new Size(pt.Width, pt.Height));

                                            Rectangle dest = new Rectangle(new Point(0, pt.Height * i), new Size(pt.Width, pt.Height));

                                            gsc.DrawImage(dragDirPicture.Image, src, dest, GraphicsUnit.Pixel);
                                            pt.Image = bt;
                                            pt.Image.Tag = ICON_NO;
                                        }
                                    }
                                    else
                                    {
                                        // One column, fewer than four rows: strips go to the drop
                                        // slot onward. Example: a drop on pag2OFF2 with 3 rows
                                        // fills pag2OFF2, pag2OFF3 and pag2OFF4.
                                        for (int i = 0; i < rows; i++)
                                        {
                                            if (i > 2)
                                                break;

                                            // Starting at the drop slot, a high slot plus several
                                            // rows can build a name with no matching control. Find
                                            // then comes back empty, the throw is swallowed,
                                            // earlier slots keep their new images and nothing is
                                            // saved.
                                            pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "OFF" + (i + MODULES_CHANNELS_COUNT).ToString(), true)[0];
                                            if (PANEL_STATE == 1)
                                                pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "ON" + (i + MODULES_CHANNELS_COUNT).ToString(), true)[0];

                                            bt = new Bitmap(pt.Width, pt.Height);
                                            gsc = Graphics.FromImage(bt);
                                            Rectangle src = new Rectangle(new Point(0, 0), new Size(pt.Width, pt.Height));

                                            Rectangle dest = new Rectangle(new Point(0, pt.Height * i), new Size(pt.Width, pt.Height));

                                            gsc.DrawImage(dragDirPicture.Image, src, dest, GraphicsUnit.Pixel);
                                            pt.Image = bt;
                                            pt.Image.Tag = ICON_NO;
                                        }
                                    }
                                }
                                else
                                {
                                    if (rows >= 4)
                                    {
                                        for (int i = 0; i < 4; i++)
                                        {
                                            pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "OFF" + (i + 1).ToString(), true)[0];
                                            if (PANEL_STATE == 1)
                                                pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "ON" + (i + 1).ToString(), true)[0];

                                            bt = new Bitmap(pt.Width, pt.Height);
                                            gsc = Graphics.FromImage(bt);
                                            Rectangle src = new Rectangle(new Point(0, 0), new Size(pt.Width, pt.Height));

                                            Rectangle dest = new Rectangle(new Point(0, pt.Height * i), new Size(pt.Width, pt.Height));

                                            gsc.DrawImage(dragDirPicture.Image, src, dest, GraphicsUnit.Pixel);
                                            pt.Image = bt;
                                            pt.Image.Tag = ICON_NO;
                                        }
                                    }
                                    else
                                    {
                                        for (int i = 0; i < rows; i++)
                                        {
                                            if (i > 2)
                                                break;

                                            // More than one column: the start is fixed at slot 2
                                            // whatever slot received the drop, so 2 rows fill
                                            // pag{icon}{state}2 and 3.
                                            pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "OFF" + (i + 2).ToString(), true)[0];
                                            if (PANEL_STATE == 1)
                                                pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "ON" + (i + 2).ToString(), true)[0];

                                            bt = new Bitmap(pt.Width, pt.Height);
                                            gsc = Graphics.FromImage(bt);
                                            Rectangle src = new Rectangle(new Point(0, 0), new Size(pt.Width, pt.Height));

                                            Rectangle dest = new Rectangle(new Point(0, pt.Height * i), new Size(pt.Width, pt.Height));

                                            gsc.DrawImage(dragDirPicture.Image, src, dest, GraphicsUnit.Pixel);
                                            pt.Image = bt;
                                            pt.Image.Tag = ICON_NO;
                                        }
                                    }
                                }

                            }
                            else if (PANEL_COLS == 3)
                            {
                                // Value 3: the same pattern with at most two strips; they start at
                                // the drop slot for one column and at slot 3 otherwise.
                                int h = dragDirPicture.Height;
                                rows = h / targetDirPicture.Height;
                                int w = dragDirPicture.Width;
                                cols = w / targetDirPicture.Width;
                                if (cols == 1)
                                {
                                    if (rows >= 4)
                                    {
                                        for (int i = 0; i < 4; i++)
                                        {
                                            pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "OFF" + (i + 1).ToString(), true)[0];
                                            if (PANEL_STATE == 1)
                                                pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "ON" + (i + 1).ToString(), true)[0];

                                            bt = new Bitmap(pt.Width, pt.Height);
                                            gsc = Graphics.FromImage(bt);
                                            Rectangle src = new Rectangle(new Point(0, 0), new Size(pt.Width, pt.Height));

                                            Rectangle dest = new Rectangle(new Point(0, pt.Height * i), new Size(pt.Width, pt.Height));

                                            gsc.DrawImage(dragDirPicture.Image, src, dest, GraphicsUnit.Pixel);
                                            pt.Image = bt;
                                            pt.Image.Tag = ICON_NO;
                                        }
                                    }
                                    else
                                    {
                                        for (int i = 0; i < rows; i++)
                                        {
                                            // Two strips at most, so the loop stops at i = 2.
                                            if (i > 1)
                                                break;

                                            // Example: a drop on slot 3 of icon 1, OFF, with 2
                                            // rows writes pag1OFF3 and pag1OFF4.
                                            pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "OFF" + (i + MODULES_CHANNELS_COUNT).ToString(), true)[0];
                                            if (PANEL_STATE == 1)
                                                pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "ON" + (i + MODULES_CHANNELS_COUNT).ToString(), true)[0];

                                            bt = new Bitmap(pt.Width, pt.Height);
                                            gsc = Graphics.FromImage(bt);
                                            Rectangle src = new Rectangle(new Point(0, 0), new Size(pt.Width, pt.Height));

                                            Rectangle dest = new Rectangle(new Point(0, pt.Height * i), new Size(pt.Width, pt.Height));

                                            gsc.DrawImage(dragDirPicture.Image, src, dest, GraphicsUnit.Pixel);
                                            pt.Image = bt;
                                            pt.Image.Tag = ICON_NO;
                                        }
                                    }
                                }
                                else
                                {
                                    if (rows >= 4)
                                    {
                                        for (int i = 0; i < 4; i++)
                                        {
                                            pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "OFF" + (i + 1).ToString(), true)[0];
                                            if (PANEL_STATE == 1)
                                                pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "ON" + (i + 1).ToString(), true)[0];

                                            bt = new Bitmap(pt.Width, pt.Height);
                                            gsc = Graphics.FromImage(bt);
                                            Rectangle src = new Rectangle(new Point(0, 0), new Size(pt.Width, pt.Height));

                                            Rectangle dest = new Rectangle(new Point(0, pt.Height * i), new Size(pt.Width, pt.Height));

                                            gsc.DrawImage(dragDirPicture.Image, src, dest, GraphicsUnit.Pixel);
                                            pt.Image = bt;
                                            pt.Image.Tag = ICON_NO;
                                        }
                                    }
                                    else
                                    {
                                        for (int i = 0; i < rows; i++)
                                        {
                                            if (i > 1)
                                                break;

                                            // More than one column: a fixed start at slot 3, so up
                                            // to two strips go to slots 3 and 4.
                                            pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "OFF" + (i + 3).ToString(), true)[0];
                                            if (PANEL_STATE == 1)
                                                pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "ON" + (i + 3).ToString(), true)[0];

                                            bt = new Bitmap(pt.Width, pt.Height);
                                            gsc = Graphics.FromImage(bt);
                                            Rectangle src = new Rectangle(new Point(0, 0), new Size(pt.Width, pt.Height));

                                            Rectangle dest = new Rectangle(new Point(0, pt.Height * i), new Size(pt.Width, pt.Height));

                                            gsc.DrawImage(dragDirPicture.Image, src, dest, GraphicsUnit.Pixel);
                                            pt.Image = bt;
                                            pt.Image.Tag = ICON_NO;
                                        }
                                    }
                                }
                            }
                            else if (PANEL_COLS == 4)
                            {
                                // Value 4: four or more rows fill slots 1 to 4. Otherwise only the
                                // top strip is used, going to the drop slot for one column and to
                                // slot 4 otherwise.
                                int h = dragDirPicture.Height;
                                rows = h / targetDirPicture.Height;
                                int w = dragDirPicture.Width;
                                cols = w / targetDirPicture.Width;
                                if (cols == 1)
                                {
                                    if (rows >= 4)
                                    {
                                        for (int i = 0; i < 4; i++)
                                        {
                                            pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "OFF" + (i + 1).ToString(), true)[0];
                                            if (PANEL_STATE == 1)
                                                pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "ON" + (i + 1).ToString(), true)[0];

                                            bt = new Bitmap(pt.Width, pt.Height);
                                            gsc = Graphics.FromImage(bt);
                                            Rectangle src = new Rectangle(new Point(0, 0), new Size(pt.Width, pt.Height));

                                            Rectangle dest = new Rectangle(new Point(0, pt.Height * i), new Size(pt.Width, pt.Height));

                                            gsc.DrawImage(dragDirPicture.Image, src, dest, GraphicsUnit.Pixel);
                                            pt.Image = bt;
                                            pt.Image.Tag = ICON_NO;
                                        }
                                    }
                                    else
                                    {
                                        // One column, one to three rows: only the strip at y = 0
                                        // goes to the slot that received the drop.
                                        pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "OFF" + MODULES_CHANNELS_COUNT.ToString(), true)[0];
                                        if (PANEL_STATE == 1)
                                            pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "ON" + MODULES_CHANNELS_COUNT.ToString(), true)[0];

                                        bt = new Bitmap(pt.Width, pt.Height);
                                        gsc = Graphics.FromImage(bt);
                                        Rectangle src = new Rectangle(new Point(0, 0), new Size(pt.Width, pt.Height));

                                        // The source is the top-left slot-sized region of the
                                        // dragged image.
                                        Rectangle dest = new Rectangle(new Point(0, 0), new Size(pt.Width, pt.Height));

                                        gsc.DrawImage(dragDirPicture.Image, src, dest, GraphicsUnit.Pixel);
                                        pt.Image = bt;
                                        pt.Image.Tag = ICON_NO;
                                    }
                                }
                                else
                                {
                                    if (rows >= 4)
                                    {
                                        for (int i = 0; i < 4; i++)
                                        {
                                            pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "OFF" + (i + 1).ToString(), true)[0];
                                            if (PANEL_STATE == 1)
                                                pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "ON" + (i + 1).ToString(), true)[0];

                                            bt = new Bitmap(pt.Width, pt.Height);
                                            gsc = Graphics.FromImage(bt);
                                            Rectangle src = new Rectangle(new Point(0, 0), new Size(pt.Width, pt.Height));

                                            Rectangle dest = new Rectangle(new Point(0, pt.Height * i), new Size(pt.Width, pt.Height));

                                            gsc.DrawImage(dragDirPicture.Image, src, dest, GraphicsUnit.Pixel);
                                            pt.Image = bt;
                                            pt.Image.Tag = ICON_NO;
                                        }
                                    }
                                    else
                                    {
                                        // More than one column: the top-left region always goes to
                                        // slot 4, whatever slot received the drop.
                                        pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "OFF4", true)[0];
                                        if (PANEL_STATE == 1)
                                            pt = (PictureBox)this.Controls.Find("pag" + ICON_NO.ToString() + "ON4", true)[0];

                                        bt = new Bitmap(pt.Width, pt.Height);
                                        gsc = Graphics.FromImage(bt);
                                        Rectangle src = new Rectangle(new Point(0, 0), new Size(pt.Width, pt.Height));

                                        Rectangle dest = new Rectangle(new Point(0, 0), new Size(pt.Width, pt.Height));

                                        gsc.DrawImage(dragDirPicture.Image, src, dest, GraphicsUnit.Pixel);
                                        pt.Image = bt;
                                        pt.Image.Tag = ICON_NO;
                                    }
                                }
                            }
                        }
                    }

                    // Saving happens only when every step above finished without a throw. It
                    // passes the grid's column-8 value and the form's SelDeviceType field.
                    savePanelIcons(RDlIDNewIndex, SelDeviceType);
                    e.Effect = DragDropEffects.Copy;

                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Shown the copy cursor only for PictureBox data. Setting None refuses anything else, so
        /// the panel's DragDrop is not raised for it.
        /// </summary>
        private void pnl1OFF1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(PictureBox)))
            {

                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None; ;
            }


        }

        private void btnExport_Click(object sender, EventArgs e)
        {
        }
    }
}
