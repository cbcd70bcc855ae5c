namespace ImagePlatSimple
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.imageListView1 = new Manina.Windows.Forms.ImageListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.清空ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.browerMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ftp上传ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存pdfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pdfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tifToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pdf并上传ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tif并上传ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ftp设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.skinEngine1 = new Sunisoft.IrisSkin.SkinEngine(this);
            this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.button8 = new MyXPButton.MyXPButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.button6 = new MyXPButton.MyXPButton();
            this.button5 = new MyXPButton.MyXPButton();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.button9 = new MyXPButton.MyXPButton();
            this.button2 = new MyXPButton.MyXPButton();
            this.button3 = new MyXPButton.MyXPButton();
            this.button7 = new MyXPButton.MyXPButton();
            this.button1 = new MyXPButton.MyXPButton();
            this.button4 = new MyXPButton.MyXPButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.videoSourcePlayer1 = new AForge.Controls.VideoSourcePlayer();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.expandablePanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.imageListView1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // imageListView1
            // 
            this.imageListView1.ColumnHeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            resources.ApplyResources(this.imageListView1, "imageListView1");
            this.imageListView1.GroupHeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.imageListView1.Name = "imageListView1";
            this.imageListView1.PersistentCacheFile = "";
            this.imageListView1.PersistentCacheSize = 100L;
            this.imageListView1.ItemClick += new Manina.Windows.Forms.ItemClickEventHandler(this.imageListView1_ItemClick);
            this.imageListView1.ItemDoubleClick += new Manina.Windows.Forms.ItemDoubleClickEventHandler(this.imageListView1_ItemDoubleClick);
            this.imageListView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.imageListView1_KeyDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.刷新ToolStripMenuItem,
            this.删除ToolStripMenuItem,
            this.清空ToolStripMenuItem,
            this.browerMenuToolStripMenuItem,
            this.ftp上传ToolStripMenuItem,
            this.保存pdfToolStripMenuItem,
            this.ftp设置ToolStripMenuItem,
            this.帮助ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // 刷新ToolStripMenuItem
            // 
            this.刷新ToolStripMenuItem.Name = "刷新ToolStripMenuItem";
            resources.ApplyResources(this.刷新ToolStripMenuItem, "刷新ToolStripMenuItem");
            this.刷新ToolStripMenuItem.Click += new System.EventHandler(this.刷新ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            resources.ApplyResources(this.删除ToolStripMenuItem, "删除ToolStripMenuItem");
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // 清空ToolStripMenuItem
            // 
            this.清空ToolStripMenuItem.Name = "清空ToolStripMenuItem";
            resources.ApplyResources(this.清空ToolStripMenuItem, "清空ToolStripMenuItem");
            this.清空ToolStripMenuItem.Click += new System.EventHandler(this.清空ToolStripMenuItem_Click);
            // 
            // browerMenuToolStripMenuItem
            // 
            this.browerMenuToolStripMenuItem.Name = "browerMenuToolStripMenuItem";
            resources.ApplyResources(this.browerMenuToolStripMenuItem, "browerMenuToolStripMenuItem");
            this.browerMenuToolStripMenuItem.Click += new System.EventHandler(this.browerMenuToolStripMenuItem_Click);
            // 
            // ftp上传ToolStripMenuItem
            // 
            this.ftp上传ToolStripMenuItem.Name = "ftp上传ToolStripMenuItem";
            resources.ApplyResources(this.ftp上传ToolStripMenuItem, "ftp上传ToolStripMenuItem");
            this.ftp上传ToolStripMenuItem.Click += new System.EventHandler(this.ftp上传ToolStripMenuItem_Click);
            // 
            // 保存pdfToolStripMenuItem
            // 
            this.保存pdfToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pdfToolStripMenuItem,
            this.tifToolStripMenuItem,
            this.pdf并上传ToolStripMenuItem,
            this.tif并上传ToolStripMenuItem});
            this.保存pdfToolStripMenuItem.Name = "保存pdfToolStripMenuItem";
            resources.ApplyResources(this.保存pdfToolStripMenuItem, "保存pdfToolStripMenuItem");
            // 
            // pdfToolStripMenuItem
            // 
            this.pdfToolStripMenuItem.Name = "pdfToolStripMenuItem";
            resources.ApplyResources(this.pdfToolStripMenuItem, "pdfToolStripMenuItem");
            this.pdfToolStripMenuItem.Click += new System.EventHandler(this.pdfToolStripMenuItem_Click);
            // 
            // tifToolStripMenuItem
            // 
            this.tifToolStripMenuItem.Name = "tifToolStripMenuItem";
            resources.ApplyResources(this.tifToolStripMenuItem, "tifToolStripMenuItem");
            this.tifToolStripMenuItem.Click += new System.EventHandler(this.tifToolStripMenuItem_Click);
            // 
            // pdf并上传ToolStripMenuItem
            // 
            this.pdf并上传ToolStripMenuItem.Name = "pdf并上传ToolStripMenuItem";
            resources.ApplyResources(this.pdf并上传ToolStripMenuItem, "pdf并上传ToolStripMenuItem");
            this.pdf并上传ToolStripMenuItem.Click += new System.EventHandler(this.pdf并上传ToolStripMenuItem_Click);
            // 
            // tif并上传ToolStripMenuItem
            // 
            this.tif并上传ToolStripMenuItem.Name = "tif并上传ToolStripMenuItem";
            resources.ApplyResources(this.tif并上传ToolStripMenuItem, "tif并上传ToolStripMenuItem");
            this.tif并上传ToolStripMenuItem.Click += new System.EventHandler(this.tif并上传ToolStripMenuItem_Click);
            // 
            // ftp设置ToolStripMenuItem
            // 
            this.ftp设置ToolStripMenuItem.Name = "ftp设置ToolStripMenuItem";
            resources.ApplyResources(this.ftp设置ToolStripMenuItem, "ftp设置ToolStripMenuItem");
            this.ftp设置ToolStripMenuItem.Click += new System.EventHandler(this.ftp设置ToolStripMenuItem_Click);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            resources.ApplyResources(this.帮助ToolStripMenuItem, "帮助ToolStripMenuItem");
            this.帮助ToolStripMenuItem.Click += new System.EventHandler(this.帮助ToolStripMenuItem_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // comboBox4
            // 
            this.comboBox4.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox4, "comboBox4");
            this.comboBox4.Name = "comboBox4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // comboBox3
            // 
            this.comboBox3.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox3, "comboBox3");
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox2, "comboBox2");
            this.comboBox2.Name = "comboBox2";
            // 
            // skinEngine1
            // 
            this.skinEngine1.SerialNumber = "";
            this.skinEngine1.SkinFile = null;
            // 
            // expandablePanel1
            // 
            resources.ApplyResources(this.expandablePanel1, "expandablePanel1");
            this.expandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel1.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.BottomToTop;
            this.expandablePanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.expandablePanel1.Controls.Add(this.button8);
            this.expandablePanel1.Controls.Add(this.groupBox1);
            this.expandablePanel1.Controls.Add(this.comboBox4);
            this.expandablePanel1.Controls.Add(this.label4);
            this.expandablePanel1.Controls.Add(this.label3);
            this.expandablePanel1.Controls.Add(this.comboBox3);
            this.expandablePanel1.Controls.Add(this.comboBox2);
            this.expandablePanel1.Controls.Add(this.button6);
            this.expandablePanel1.Controls.Add(this.label2);
            this.expandablePanel1.Controls.Add(this.button5);
            this.expandablePanel1.ExpandButtonVisible = false;
            this.expandablePanel1.Name = "expandablePanel1";
            this.expandablePanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel1.Style.GradientAngle = 90;
            this.expandablePanel1.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel1.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel1.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel1.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel1.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel1.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel1.TitleStyle.GradientAngle = 90;
            this.expandablePanel1.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandablePanel1_ExpandedChanged);
            // 
            // button8
            // 
            this.button8.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.button8.BtnShape = MyXPButton.emunType.BtnShape.Ellipse;
            this.button8.BtnStyle = MyXPButton.emunType.XPStyle.Default;
            this.button8.ContextMenuStrip = this.contextMenuStrip1;
            this.button8.Image = ImagePlatSimple.Properties.Resources.ther;
            resources.ApplyResources(this.button8, "button8");
            this.button8.Name = "button8";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton3);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButton3
            // 
            resources.ApplyResources(this.radioButton3, "radioButton3");
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Checked = true;
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabStop = true;
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // button6
            // 
            this.button6.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.button6.BtnShape = MyXPButton.emunType.BtnShape.Ellipse;
            this.button6.BtnStyle = MyXPButton.emunType.XPStyle.Default;
            this.button6.Image = ImagePlatSimple.Properties.Resources.refresh;
            resources.ApplyResources(this.button6, "button6");
            this.button6.Name = "button6";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button5
            // 
            this.button5.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.button5.BackColor = System.Drawing.Color.Transparent;
            this.button5.BtnShape = MyXPButton.emunType.BtnShape.Ellipse;
            this.button5.BtnStyle = MyXPButton.emunType.XPStyle.Default;
            this.button5.Image = ImagePlatSimple.Properties.Resources.exit;
            resources.ApplyResources(this.button5, "button5");
            this.button5.Name = "button5";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(0, 45, 150);
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.ExpandableControl = this.expandablePanel1;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(0, 45, 150);
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.SystemColors.ControlText;
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.SystemColors.ControlText;
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(223, 237, 254);
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(254, 142, 75);
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(255, 207, 139);
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(0, 45, 150);
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.SystemColors.ControlText;
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(0, 45, 150);
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(223, 237, 254);
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            resources.ApplyResources(this.expandableSplitter1, "expandableSplitter1");
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.TabStop = false;
            this.expandableSplitter1.Click += new System.EventHandler(this.expandableSplitter1_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.button9);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Controls.Add(this.button3);
            this.panel2.Controls.Add(this.button7);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.button4);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // button9
            // 
            this.button9.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.button9.BtnShape = MyXPButton.emunType.BtnShape.Ellipse;
            this.button9.BtnStyle = MyXPButton.emunType.XPStyle.Default;
            this.button9.Image = ImagePlatSimple.Properties.Resources.setup;
            resources.ApplyResources(this.button9, "button9");
            this.button9.Name = "button9";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button2
            // 
            this.button2.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.button2.BtnShape = MyXPButton.emunType.BtnShape.Ellipse;
            this.button2.BtnStyle = MyXPButton.emunType.XPStyle.Default;
            this.button2.Image = ImagePlatSimple.Properties.Resources.@get;
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.button3.BtnShape = MyXPButton.emunType.BtnShape.Ellipse;
            this.button3.BtnStyle = MyXPButton.emunType.XPStyle.Default;
            this.button3.Image = ImagePlatSimple.Properties.Resources.camera;
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button7
            // 
            this.button7.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.button7.BtnShape = MyXPButton.emunType.BtnShape.Ellipse;
            this.button7.BtnStyle = MyXPButton.emunType.XPStyle.Default;
            this.button7.Image = ImagePlatSimple.Properties.Resources.folder;
            resources.ApplyResources(this.button7, "button7");
            this.button7.Name = "button7";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.browerMenuToolStripMenuItem_Click);
            // 
            // button1
            // 
            this.button1.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.button1.BtnShape = MyXPButton.emunType.BtnShape.Ellipse;
            this.button1.BtnStyle = MyXPButton.emunType.XPStyle.Default;
            this.button1.Image = ImagePlatSimple.Properties.Resources.sanner;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button4
            // 
            this.button4.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.button4.BtnShape = MyXPButton.emunType.BtnShape.Ellipse;
            this.button4.BtnStyle = MyXPButton.emunType.XPStyle.Default;
            this.button4.Image = ImagePlatSimple.Properties.Resources.play;
            resources.ApplyResources(this.button4, "button4");
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.videoSourcePlayer1);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // videoSourcePlayer1
            // 
            resources.ApplyResources(this.videoSourcePlayer1, "videoSourcePlayer1");
            this.videoSourcePlayer1.Name = "videoSourcePlayer1";
            this.videoSourcePlayer1.VideoSource = null;
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.expandableSplitter1);
            this.Controls.Add(this.expandablePanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.DoubleBuffered = true;
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.expandablePanel1.ResumeLayout(false);
            this.expandablePanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel1;
        private Manina.Windows.Forms.ImageListView imageListView1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox2;
        private Sunisoft.IrisSkin.SkinEngine skinEngine1;
        private MyXPButton.MyXPButton button5;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem browerMenuToolStripMenuItem;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox3;
        private MyXPButton.MyXPButton button6;
        private System.Windows.Forms.ToolStripMenuItem 保存pdfToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pdfToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tifToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 刷新ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ftp上传ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pdf并上传ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tif并上传ToolStripMenuItem;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox4;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private MyXPButton.MyXPButton button8;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 清空ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ftp设置ToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private AForge.Controls.VideoSourcePlayer videoSourcePlayer1;
        private MyXPButton.MyXPButton button7;
        private MyXPButton.MyXPButton button1;
        private MyXPButton.MyXPButton button4;
        private MyXPButton.MyXPButton button2;
        private MyXPButton.MyXPButton button3;
        private MyXPButton.MyXPButton button9;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
    }
}
