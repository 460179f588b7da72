namespace ZalteRo
{
    using ZalteRo;
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class UserZone : UserControl
    {
        private UserZone.EventHandler atp;
        private FrmNewProject ProjectTmp;
        private FrmProjectDetail ProjectDetailTmp;
        private System.Windows.Forms.Panel pnlFloor;
        private UserImport UserImportTmp;
        private Button btnHide;
        private Button lbCurZone;
        public System.Windows.Forms.Panel P1;
        public System.Windows.Forms.Panel P2;
        public System.Windows.Forms.Panel P3;
        private Button btnAdd;
        private ContextMenuStrip cms;
        private ToolStripMenuItem deleteSelectedZoneToolStripMenuItem;

        public event UserZone.EventHandler UserControlClick
        {
            add
            {
                UserZone.EventHandler a = atp;
                UserZone.EventHandler b;
                do
                {
                    b = a;
                    UserZone.EventHandler c = (UserZone.EventHandler) Delegate.Combine(b, value);
                    a = Interlocked.CompareExchange<UserZone.EventHandler>(ref atp, c, b);
                }
                while (a != b);
            }
            remove
            {
                UserZone.EventHandler a = atp;
                UserZone.EventHandler b;
                do
                {
                    b = a;
                    UserZone.EventHandler c = (UserZone.EventHandler) Delegate.Remove(b, value);
                    a = Interlocked.CompareExchange<UserZone.EventHandler>(ref atp, c, b);
                }
                while (a != b);
            }
        }

        public int CurSelectedZoneIndex = 0;
        public delegate void EventHandler(object sender, EventArgs e);
        public bool isExtend = false;
        private bool isJustShow = false;
        private bool isCustom = false;
        private System.ComponentModel.IContainer components = null;

        public UserZone()
        {
            this.InitializeComponent();
        }

        public UserZone(FrmProjectDetail temp, bool hideAdd)
        {
            this.InitializeComponent();
            this.ProjectDetailTmp = temp;
            this.pnlFloor = this.ProjectDetailTmp.pnlFloor2;
            this.P2.Visible = hideAdd;
        }

        public UserZone(FrmNewProject temp)
        {
            this.InitializeComponent();
            this.ProjectTmp = temp;
            this.pnlFloor = this.ProjectTmp.pnlFloor2;
        }

        public UserZone(bool hideAdd, System.Windows.Forms.Panel temp2, UserImport temp3)
        {
            this.InitializeComponent();
            this.P2.Visible = hideAdd;
            this.pnlFloor = temp2;
            this.isJustShow = true;
            this.UserImportTmp = temp3;
        }

        public UserZone(bool hideAdd, System.Windows.Forms.Panel temp2)
        {
            this.InitializeComponent();
            this.P2.Visible = hideAdd;
            this.pnlFloor = temp2;
            this.isCustom = true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.myZoneList == null)
                {
                    CsConst.myZoneList = new ObservableCollection<ZoneProperty>();
                }
                CsConst.mstrInputString = "";
                string mstrinidefault = CsConst.mstrINIDefault.IniReadValue("Public", "99332", "");
                string LanguageValue = CsConst.mstrINIDefault.IniReadValue("Public", "99331", "");
                FrmInputCardNum num = new FrmInputCardNum(mstrinidefault, LanguageValue, true);
                num.ShowDialog();
                if (CsConst.mstrInputString != "")
                {
                    ZoneProperty zprstemp = new ZoneProperty();
                    zprstemp.strZoneName = CsConst.mstrInputString;
                    zprstemp.FloorList = new System.Collections.Generic.List<FloorInfo>();
                    CsConst.myZoneList.Add(zprstemp);
                    int CurZoneIndex = 0;
                    if (CsConst.myZoneList.Count > 0)
                    {
                        CurZoneIndex = CsConst.myZoneList.Count - 1;
                    }
                    this.AddNewZone(CurZoneIndex);
                    if (this.ProjectTmp != null)
                    {
                        this.ProjectTmp.pnlZone.Height = (this.P1.Height + this.P2.Height) + (this.P3.Controls.Count * 0x2d);
                    }
                    else if (this.ProjectDetailTmp != null)
                    {
                        this.ProjectDetailTmp.pnlZone.Height = (this.P1.Height + this.P2.Height) + (this.P3.Controls.Count * 0x2d);
                    }
                    if (this.P3.Controls.Count == 1)
                    {
                        this.temp_UserControlClick(this.P3.Controls[0], null);
                    }
                }
            }
            catch
            {
            }
        }

        private void UserZone_Load(object sender, EventArgs e)
        {
        }

        private void myZoneList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    ZoneProperty zprstemp = (ZoneProperty) e.NewItems[0];
                    zprstemp.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.obj_PropertyChanged);
                    int CurZoneIndex = CsConst.myZoneList.Count - 1;
                    this.AddNewZone(CurZoneIndex);
                }
            }
            catch
            {
            }
        }

        private void obj_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                ZoneProperty tempz = (ZoneProperty) sender;
            }
            catch
            {
                return;
            }
        }

        public void LoadList(System.Windows.Forms.Panel pnlControl)
        {
            try
            {
                if (this.ProjectTmp != null)
                {
                    this.ProjectTmp.UserProjectTableTmp.dgvTable.Rows.Clear();
                }
                else if (this.ProjectDetailTmp != null)
                {
                    this.ProjectDetailTmp.UserProjectTableTmp.dgvTable.Rows.Clear();
                }
                this.lbCurZone.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99328", "");
                if (CsConst.myZoneList == null)
                {
                    CsConst.myZoneList = new ObservableCollection<ZoneProperty>();
                }
                this.P3.Controls.Clear();
                pnlControl.Controls.Clear();
                if (CsConst.myZoneList.Count > 0)
                {
                    for (int i = 0; i < CsConst.myZoneList.Count; i++)
                    {
                        this.AddNewZone(i);
                    }
                    if (this.ProjectTmp != null)
                    {
                        this.ProjectTmp.CurSelectedZoneIndex = 0;
                    }
                    else if (this.ProjectDetailTmp != null)
                    {
                        this.ProjectDetailTmp.CurSelectedZoneIndex = 0;
                    }
                    this.CurSelectedZoneIndex = 0;
                    this.lbCurZone.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99335", "") + CsConst.myZoneList[0].strZoneName;
                    for (int j = 0; j < this.P3.Controls.Count; j++)
                    {
                        if ((this.P3.Controls[j] is UserZoneItem) && (((UserZoneItem) this.P3.Controls[j]).lbName.Text == CsConst.myZoneList[0].strZoneName))
                        {
                            if (this.ProjectTmp != null)
                            {
                                for (int k = 0; k < CsConst.myZoneList[this.ProjectTmp.CurSelectedZoneIndex].FloorList.Count; k++)
                                {
                                    this.AddNewFloor(k, this.ProjectTmp.CurSelectedZoneIndex);
                                }
                            }
                            else if (this.ProjectDetailTmp != null)
                            {
                                for (int k = 0; k < CsConst.myZoneList[this.ProjectDetailTmp.CurSelectedZoneIndex].FloorList.Count; k++)
                                {
                                    this.AddNewFloor(k, this.ProjectDetailTmp.CurSelectedZoneIndex);
                                }
                            }
                            else
                            {
                                for (int k = 0; k < CsConst.myZoneList[this.CurSelectedZoneIndex].FloorList.Count; k++)
                                {
                                    this.AddNewFloor(k, this.CurSelectedZoneIndex);
                                }
                            }
                            if (pnlControl.Controls.Count > 1)
                            {
                                ((UserFloor) pnlControl.Controls[pnlControl.Controls.Count - 1]).temp_UserControlClick(((UserFloor) pnlControl.Controls[pnlControl.Controls.Count - 1]).FloorTmp, null);
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        private void AddNewZone(int index)
        {
            try
            {
                UserZoneItem tmp = new UserZoneItem();
                tmp.TabIndex = index;
                tmp.ItemIndex = index;
                tmp.Dock = DockStyle.Top;
                tmp.lbName.Text = CsConst.myZoneList[index].strZoneName;
                tmp.UserControlClick += new UserZoneItem.EventHandler(this.temp_UserControlClick);
                tmp.UserControlTextChanged += new UserZoneItem.TextChangedEventHandler(this.temp_UserControlTextChanged);
                tmp.UserControlRemove += new UserZoneItem.TextChangedEventHandler(this.temp_UserControlRemove);
                this.P3.Controls.Add(tmp);
                this.P3.Controls.SetChildIndex(tmp, 0);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void temp_UserControlRemove(object sender, EventArgs e)
        {
            try
            {
                int index = (sender as UserZoneItem).ItemIndex;
                CsConst.myZoneList.RemoveAt((sender as UserZoneItem).ItemIndex);
                this.P3.Controls.Remove(sender as UserZoneItem);
                for (int i = 0; i < this.P3.Controls.Count; i++)
                {
                    if ((this.P3.Controls[i] is UserZoneItem) && (((UserZoneItem) this.P3.Controls[i]).ItemIndex >= index))
                    {
                        ((UserZoneItem) this.P3.Controls[i]).ItemIndex--;
                    }
                }
                this.lbCurZone.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99328", "");
                this.UpdateSelectionAfterRemove(index);
            }
            catch
            {
            }
        }

        private void UpdateSelectionAfterRemove(int index)
        {
            if (index == this.CurSelectedZoneIndex)
            {
                if (this.pnlFloor != null)
                {
                    this.pnlFloor.Controls.Clear();
                }
                if (this.ProjectTmp != null)
                {
                    this.ProjectTmp.UserProjectTableTmp.dgvTable.Rows.Clear();
                }
                else if (this.ProjectDetailTmp != null)
                {
                    this.ProjectDetailTmp.UserProjectTableTmp.dgvTable.Rows.Clear();
                }
                this.CurSelectedZoneIndex = -1;
            }
            else if (index < this.CurSelectedZoneIndex)
            {
                this.CurSelectedZoneIndex--;
            }
            if (this.ProjectTmp != null)
            {
                this.ProjectTmp.CurSelectedZoneIndex = this.CurSelectedZoneIndex;
            }
            else if (this.ProjectDetailTmp != null)
            {
                this.ProjectDetailTmp.CurSelectedZoneIndex = this.CurSelectedZoneIndex;
            }
        }

        private void temp_UserControlTextChanged(object sender, EventArgs e)
        {
            try
            {
                CsConst.myZoneList[(sender as UserZoneItem).ItemIndex].strZoneName = (sender as UserZoneItem).lbName.Text;
                this.lbCurZone.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99335", "") + (sender as UserZoneItem).lbName.Text;
            }
            catch
            {
            }
        }

        public void temp_UserControlClick(object sender, EventArgs e)
        {
            try
            {
                this.lbCurZone.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99335", "") + (sender as UserZoneItem).lbName.Text;
                this.CurSelectedZoneIndex = (sender as UserZoneItem).ItemIndex;
                if (this.ProjectTmp != null)
                {
                    this.ProjectTmp.CurSelectedZoneIndex = (sender as UserZoneItem).ItemIndex;
                }
                else if (this.ProjectDetailTmp != null)
                {
                    this.ProjectDetailTmp.CurSelectedZoneIndex = (sender as UserZoneItem).ItemIndex;
                }
                this.pnlFloor.Controls.Clear();
                for (int i = 0; i < CsConst.myZoneList[(sender as UserZoneItem).ItemIndex].FloorList.Count; i++)
                {
                    this.AddNewFloor(i, (sender as UserZoneItem).ItemIndex);
                }
                if (this.pnlFloor.Controls.Count > 1)
                {
                    ((UserFloor) this.pnlFloor.Controls[this.pnlFloor.Controls.Count - 1]).temp_UserControlClick(((UserFloor) this.pnlFloor.Controls[this.pnlFloor.Controls.Count - 1]).FloorTmp, null);
                }
            }
            catch
            {
            }
        }

        public void AddNewFloor(int index, int ZoneIndex)
        {
            try
            {
                UserFloor tmp = null;
                if (this.UserImportTmp != null)
                {
                    tmp = new UserFloor(this.isJustShow, ZoneIndex, this.pnlFloor, this.UserImportTmp);
                }
                else if (this.isCustom)
                {
                    tmp = new UserFloor(true, ZoneIndex, this.pnlFloor);
                }
                else if (this.ProjectTmp != null)
                {
                    tmp = new UserFloor(this.ProjectTmp);
                }
                else if (this.ProjectDetailTmp != null)
                {
                    tmp = new UserFloor(this.ProjectDetailTmp);
                }
                tmp.TabIndex = index;
                tmp.ItemIndex = index;
                tmp.Dock = DockStyle.Top;
                this.pnlFloor.Controls.Add(tmp);
                this.pnlFloor.Controls.SetChildIndex(tmp, 0);
            }
            catch
            {
            }
        }

        private void btnHide_Click(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32(this.btnHide.Tag) == 0)
                {
                    this.btnHide.Text = ">";
                    this.btnHide.Tag = 1;
                    this.isExtend = true;
                }
                else if (Convert.ToInt32(this.btnHide.Tag) == 1)
                {
                    this.btnHide.Text = "V";
                    this.btnHide.Tag = 0;
                    this.isExtend = false;
                }
                if (this.atp != null)
                {
                    this.atp(this, new System.EventArgs());
                }
            }
            catch
            {
            }
        }

        private void P2_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                base.Height = this.P1.Height;
                if (this.P2.Visible)
                {
                    base.Height += this.P2.Height;
                }
                if (this.P3.Visible)
                {
                    base.Height += this.P3.Height;
                }
            }
            catch
            {
            }
        }

        private void btnAdd_MouseLeave(object sender, EventArgs e)
        {
            (sender as Button).BackColor = base.BackColor;
        }

        private void btnAdd_MouseMove(object sender, MouseEventArgs e)
        {
            (sender as Button).BackColor = Color.LightBlue;
        }

        private void lbCurZone_MouseLeave(object sender, EventArgs e)
        {
            this.lbCurZone.BackColor = base.BackColor;
            this.btnHide.BackColor = base.BackColor;
        }

        private void lbCurZone_MouseMove(object sender, MouseEventArgs e)
        {
            this.lbCurZone.BackColor = Color.LightBlue;
            this.btnHide.BackColor = Color.LightBlue;
        }

        private void lbCurZone_Click(object sender, EventArgs e)
        {
            this.btnHide_Click(null, null);
        }

        public void ShowAddZone()
        {
            if (this.btnHide.Text == "V")
            {
                this.btnHide_Click(null, null);
            }
        }

        private void lbCurZone_BackColorChanged(object sender, EventArgs e)
        {
            (sender as Button).FlatAppearance.MouseOverBackColor = (sender as Button).BackColor;
            (sender as Button).FlatAppearance.MouseDownBackColor = (sender as Button).BackColor;
        }

        private void deleteSelectedZoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.P3.Controls.Count == 0)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99317", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    bool isTrueSel = false;
                    for (int i = 0; i < this.P3.Controls.Count; i++)
                    {
                        if ((this.P3.Controls[i] is UserZoneItem) && (((UserZoneItem) this.P3.Controls[i]).isClicked == true))
                        {
                            isTrueSel = true;
                            break;
                        }
                    }
                    if (!isTrueSel)
                    {
                        MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99318", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        for (int i = 0; i < this.P3.Controls.Count; i++)
                        {
                            if ((this.P3.Controls[i] is UserZoneItem) && (((UserZoneItem) this.P3.Controls[i]).isClicked == true))
                            {
                                int index = ((UserZoneItem) this.P3.Controls[i]).ItemIndex;
                                CsConst.myZoneList.RemoveAt(((UserZoneItem) this.P3.Controls[i]).ItemIndex);
                                this.P3.Controls.Remove(this.P3.Controls[i] as UserZoneItem);
                                for (int j = 0; j < this.P3.Controls.Count; j++)
                                {
                                    if ((this.P3.Controls[j] is UserZoneItem) && (((UserZoneItem) this.P3.Controls[j]).ItemIndex >= index))
                                    {
                                        ((UserZoneItem) this.P3.Controls[j]).ItemIndex--;
                                    }
                                }
                                this.lbCurZone.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99328", "");
                                this.UpdateSelectionAfterRemove(index);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserZone));
            this.P1 = new System.Windows.Forms.Panel();
            this.lbCurZone = new System.Windows.Forms.Button();
            this.btnHide = new System.Windows.Forms.Button();
            this.P2 = new System.Windows.Forms.Panel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.P3 = new System.Windows.Forms.Panel();
            this.cms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteSelectedZoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.P1.SuspendLayout();
            this.P2.SuspendLayout();
            this.cms.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.P1.Controls.Add(this.lbCurZone);
            this.P1.Controls.Add(this.btnHide);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.ForeColor = System.Drawing.Color.White;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(249, 40);
            this.P1.TabIndex = 0;
            // 
            // lbCurZone
            // 
            this.lbCurZone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.lbCurZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCurZone.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.lbCurZone.FlatAppearance.BorderSize = 0;
            this.lbCurZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbCurZone.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbCurZone.ForeColor = System.Drawing.Color.White;
            this.lbCurZone.Image = ((System.Drawing.Image)(resources.GetObject("lbCurZone.Image")));
            this.lbCurZone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCurZone.Location = new System.Drawing.Point(0, 0);
            this.lbCurZone.Name = "lbCurZone";
            this.lbCurZone.Size = new System.Drawing.Size(221, 40);
            this.lbCurZone.TabIndex = 1;
            this.lbCurZone.Text = "Current zone:";
            this.lbCurZone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCurZone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.lbCurZone.UseVisualStyleBackColor = false;
            this.lbCurZone.BackColorChanged += new System.EventHandler(this.lbCurZone_BackColorChanged);
            this.lbCurZone.Click += new System.EventHandler(this.lbCurZone_Click);
            this.lbCurZone.MouseLeave += new System.EventHandler(this.lbCurZone_MouseLeave);
            this.lbCurZone.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbCurZone_MouseMove);
            // 
            // btnHide
            // 
            this.btnHide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnHide.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnHide.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnHide.FlatAppearance.BorderSize = 0;
            this.btnHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHide.ForeColor = System.Drawing.Color.White;
            this.btnHide.Location = new System.Drawing.Point(221, 0);
            this.btnHide.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(28, 40);
            this.btnHide.TabIndex = 0;
            this.btnHide.Tag = "0";
            this.btnHide.Text = "V";
            this.btnHide.UseVisualStyleBackColor = true;
            this.btnHide.BackColorChanged += new System.EventHandler(this.lbCurZone_BackColorChanged);
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            this.btnHide.MouseLeave += new System.EventHandler(this.lbCurZone_MouseLeave);
            this.btnHide.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbCurZone_MouseMove);
            // 
            // P2
            // 
            this.P2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.P2.Controls.Add(this.btnAdd);
            this.P2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P2.Location = new System.Drawing.Point(0, 40);
            this.P2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(249, 40);
            this.P2.TabIndex = 1;
            this.P2.VisibleChanged += new System.EventHandler(this.P2_VisibleChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdd.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(0, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(249, 40);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Add new zone";
            this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.BackColorChanged += new System.EventHandler(this.lbCurZone_BackColorChanged);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnAdd.MouseLeave += new System.EventHandler(this.btnAdd_MouseLeave);
            this.btnAdd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnAdd_MouseMove);
            // 
            // P3
            // 
            this.P3.AutoScroll = true;
            this.P3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.P3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P3.Location = new System.Drawing.Point(0, 80);
            this.P3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(249, 94);
            this.P3.TabIndex = 2;
            this.P3.VisibleChanged += new System.EventHandler(this.P2_VisibleChanged);
            // 
            // cms
            // 
            this.cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteSelectedZoneToolStripMenuItem});
            this.cms.Name = "cms";
            this.cms.Size = new System.Drawing.Size(198, 48);
            // 
            // deleteSelectedZoneToolStripMenuItem
            // 
            this.deleteSelectedZoneToolStripMenuItem.Name = "deleteSelectedZoneToolStripMenuItem";
            this.deleteSelectedZoneToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.deleteSelectedZoneToolStripMenuItem.Text = "Delete selected zone";
            this.deleteSelectedZoneToolStripMenuItem.Click += new System.EventHandler(this.deleteSelectedZoneToolStripMenuItem_Click);
            // 
            // UserZone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.ContextMenuStrip = this.cms;
            this.Controls.Add(this.P3);
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserZone";
            this.Size = new System.Drawing.Size(249, 174);
            this.Load += new System.EventHandler(this.UserZone_Load);
            this.P1.ResumeLayout(false);
            this.P2.ResumeLayout(false);
            this.cms.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
