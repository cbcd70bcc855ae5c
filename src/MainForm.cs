/*
 * Captures images from TWAIN scanners, WIA devices and DirectShow webcams, saves each as a
 * timestamped JPEG in an "image" folder beside the executable, and lists that folder as
 * thumbnails. MainForm_Load reads appSettings, builds the three device lists and fills the
 * thumbnail view. From then on Application_Idle rechecks the selection and device counts on each
 * idle pass, and shows, hides or enables controls for the device type picked by the radio buttons.
 * Selected thumbnails can be bundled into an A4 PDF or a multipage TIFF, uploaded over FTP into a
 * dated folder, opened in Explorer or deleted from disk. Device names, device type and panel state
 * go back to the config file when the form closes.
 */
using Manina.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TwainDotNet;
using TwainDotNet.WinFroms;
using WIA;

namespace ImagePlatSimple
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Declares the Windows multimedia PlaySound function; the shutter sound in button3_Click
        /// goes through it.
        /// </summary>
        [DllImport("winmm.dll")]
        public static extern bool PlaySound(string pszSound, int hmod, int fdwSound);
        /// <summary>
        /// With SND_FILENAME the first argument is read as a file path; SND_ASYNC returns at once
        /// while the sound plays, so the capture does not wait for it.
        /// </summary>
        public const int SND_FILENAME = 0x00020000;
        public const int SND_ASYNC = 0x0001;

        /// <summary>
        /// Each resize rebuilds the rounded clipping region, because a region is fixed in pixels
        /// and does not follow a new size by itself.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            SetWindowRegion();
        }
        /// <summary>
        /// Clips the form to a rounded rectangle. The rectangle starts at -1,-1 and is one pixel
        /// wider than the form, so for an 800 by 600 form its right edge is at 800 and its bottom
        /// at 599.
        /// </summary>
        public void SetWindowRegion()
        {
            Rectangle rect = new Rectangle(-1, -1, this.Width + 1, this.Height);
            GraphicsPath FormPath = GetRoundedRectPath(rect, 30);
            this.Region = new Region(FormPath);
        }
        /// <summary>
        /// Builds a closed path of four corner arcs, with GraphicsPath joining consecutive arcs by
        /// straight edges. The radius argument is used directly as the side of each arc's bounding
        /// square, so 30 gives 30 by 30 boxes; for the 800 by 600 case the right arcs start at x
        /// 770 and the bottom arcs at y 569. The last box is grown by two pixels before its arc is
        /// added.
        /// </summary>
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();

            // 左上角
            path.AddArc(arcRect, 185, 90);
            // 右上角
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 275, 90);
            // 右下角
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 356, 90);
            // 左下角
            arcRect.X = rect.Left;
            arcRect.Width += 2;
            arcRect.Height += 2;
            path.AddArc(arcRect, 90, 90);
            path.CloseFigure();
            return path;  //返回闭环的路径

        }

        /// <summary>
        /// The region is also recomputed on every paint, so it matches the current size even when a
        /// paint arrives without a resize.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            SetWindowRegion();
        }
        /// <summary>
        /// Capture folder; it ends with a directory separator, so file names are appended by plain
        /// string concatenation.
        /// </summary>
        private string scanpath = "";
        public MainForm()
        {
            InitializeComponent();
            // The folder is the "image" subfolder next to the running assembly and is created here
            // if absent, so every later save and PopulateListView can assume it exists.
            scanpath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + "image" + Path.DirectorySeparatorChar;
            if (!System.IO.Directory.Exists(scanpath))
            {
                System.IO.Directory.CreateDirectory(scanpath);
            }
            // The skin path is read straight from appSettings; without a "skinfile" key, ToString
            // throws here, before the form is shown.
            this.skinEngine1.SkinFile = System.Configuration.ConfigurationManager.AppSettings["skinfile"].ToString();
            // The idle handler drives all visibility and enabling of controls. It reads list,
            // videoDevices and manager, which MainForm_Load fills.
            Application.Idle += Application_Idle;
            ToolTip tip = new ToolTip();

            // One shared ToolTip serves every button, in balloon style, and each tip stays up for
            // 5000 ms.
            tip.AutoPopDelay = 5000;
            //将 InitialDelay 属性更改为 1000 毫秒（1 秒）
            tip.InitialDelay = 1000;
            //将 ReshowDelay 属性更改为 500 毫秒（半秒）
            tip.ReshowDelay = 500;

            tip.IsBalloon = true;
            //设置 ToolTip 的样式。
            tip.ToolTipIcon = ToolTipIcon.None;
            //指定 ToolTip 的可见性。
            tip.ShowAlways = true;

            //设置 ToolTip 的自定义框。
            tip.SetToolTip(this.expandableSplitter1, "单击显示或隐藏参数和操作");
            tip.SetToolTip(this.button5, "单击显示或隐藏参数和操作");

            tip.SetToolTip(this.button9, "单击显示或隐藏参数和操作");


            tip.SetToolTip(this.button6, "刷新设备列表");
            tip.SetToolTip(this.button8, "图像操作功能");
            tip.SetToolTip(this.button7, "浏览文件列表");
            tip.SetToolTip(this.button3, "拍照");
            tip.SetToolTip(this.button4, "开启或关闭摄像头");
            tip.SetToolTip(this.button1, "扫描");
            tip.SetToolTip(this.button2, "获取图像");
            this.CenterToScreen();

        }
        /// <summary>
        /// Scan options, rebuilt for each scan in button1_Click.
        /// </summary>
        TwainDotNet.ScanSettings _settings;
        /// <summary>
        /// TWAIN session created in MainForm_Load; its TransferImage and ScanningComplete events
        /// deliver the scanned pages.
        /// </summary>
        Twain _twain;
        /// <summary>
        /// Webcams found by GetCameraList. Their order matches comboBox2's items, which StartCamera
        /// relies on when it indexes by SelectedIndex.
        /// </summary>
        private AForge.Video.DirectShow.FilterInfoCollection videoDevices;
        /// <summary>
        /// WIA device list, recreated by each GetWiaList call; comboBox3_SelectedIndexChanged walks
        /// it to find the chosen device.
        /// </summary>
        private WIA.DeviceManager manager;
        /// <summary>
        /// Connected WIA device chosen in comboBox3. It stays null until a connection succeeds, and
        /// button2_Click does nothing while it is null.
        /// </summary>
        private WIA.Device device;
        /// <summary>
        /// FTP settings, read by GetConfig and again by GetFtpConfig after the FTP dialog is
        /// confirmed; UploadFileBy uses them on each upload.
        /// </summary>
        private string ftpaddress;
        private string ftpport;
        private string ftpuser;
        private string ftppwd;
        private string ftppath;
        /// <summary>
        /// Device names saved from the last session; each list builder preselects the entry with
        /// the same name.
        /// </summary>
        private string scannername;
        private string wianame;
        private string cameraname;
        /// <summary>
        /// Path of the image file that MainForm_Load turns into the window icon.
        /// </summary>
        private string logo;
        /// <summary>
        /// TWAIN source names from the last GetScannerList call; the idle handler shows the scanner
        /// controls only when this is not empty.
        /// </summary>
        private IList<string> list;
        /// <summary>
        /// Kind of the connected WIA device: 0 scanner, 1 camera, 2 video, 3 anything else.
        /// button2_Click sends 1 through the camera acquire dialog and every other value through
        /// per-item transfer.
        /// </summary>
        private int type;
        #region 配置
        /// <summary>
        /// Loads window and device settings from appSettings. Everything sits in one try with an
        /// empty catch, so the first missing or non-numeric key ends the method and every setting
        /// after it keeps its earlier value.
        /// </summary>
        private void GetConfig()
        {
            try
            {
                // The opened configuration is discarded. RefreshSection makes the next AppSettings
                // read come from the file on disk instead of the cached copy, so values written by
                // SaveConfig or the FTP dialog are seen.
                System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                System.Configuration.ConfigurationManager.RefreshSection("appSettings");
                // A value of 1 expands the parameter panel; any other number collapses it.
                this.expandableSplitter1.Expanded = Convert.ToInt32(ConfigurationManager.AppSettings["expanded"]) == 1 ? true : false;
                // thumbtype only controls where the thumbnail panel docks: 0 is bottom, anything
                // else is top.
                int thumbtype = Convert.ToInt32(ConfigurationManager.AppSettings["thumbtype"]);
                switch (thumbtype)
                {
                    case 0:
                        panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
                        break;
                    case 1:
                    default:
                        panel1.Dock = System.Windows.Forms.DockStyle.Top;
                        break;
                }

                // The key read here is spelled "ftpadress", so the config file must use that
                // spelling.
                ftpaddress = ConfigurationManager.AppSettings["ftpadress"].ToString();
                ftpport = ConfigurationManager.AppSettings["ftpport"].ToString();
                ftpuser = ConfigurationManager.AppSettings["ftpuser"].ToString();
                ftppwd = ConfigurationManager.AppSettings["ftppwd"].ToString();
                ftppath = ConfigurationManager.AppSettings["ftppath"].ToString();
                scannername = System.Configuration.ConfigurationManager.AppSettings["scannername"].ToString();
                wianame = System.Configuration.ConfigurationManager.AppSettings["wianame"].ToString();
                cameraname = System.Configuration.ConfigurationManager.AppSettings["cameraname"].ToString();
                logo = System.Configuration.ConfigurationManager.AppSettings["logo"].ToString();
                // devicetype picks the radio button and the window title: 2 camera, 3 webcam, and
                // 1 or any other number scanner. SaveConfig writes back the same codes.
                int devicetype = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["devicetype"].ToString());
                switch (devicetype)
                {
                    case 2:
                        this.radioButton2.Checked = true;
                        this.Text = "紫图输入法：当前设备为相机";
                        break;
                    case 3:
                        this.radioButton3.Checked = true;
                        this.Text = "紫图输入法：当前设备为摄像头";
                        break;
                    case 1:
                    default:
                        this.radioButton1.Checked = true;
                        this.Text = "紫图输入法：当前设备为扫描仪";
                        break;

                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Rereads only the five FTP keys, for use after FtpForm closes with OK. A failing key
        /// stops the reads, and that key and every later one keep their old values.
        /// </summary>
        private void GetFtpConfig()
        {
            try
            {
                System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                System.Configuration.ConfigurationManager.RefreshSection("appSettings");
                ftpaddress = ConfigurationManager.AppSettings["ftpadress"].ToString();
                ftpport = ConfigurationManager.AppSettings["ftpport"].ToString();
                ftpuser = ConfigurationManager.AppSettings["ftpuser"].ToString();
                ftppwd = ConfigurationManager.AppSettings["ftppwd"].ToString();
                ftppath = ConfigurationManager.AppSettings["ftppath"].ToString();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Writes the panel state, the chosen device names and the device type back to the
        /// executable's config file. Each key must already exist in appSettings, because
        /// Settings[key] is only indexed, never added. When a placeholder such as "无扫描仪" is the
        /// selection, it is stored as the device name.
        /// </summary>
        private void SaveConfig()
        {
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings["expanded"].Value = (this.expandableSplitter1.Expanded == true) ? "1" : "0";


            if (comboBox4.SelectedItem != null)
                config.AppSettings.Settings["scannername"].Value = comboBox4.SelectedItem.ToString();
            if (comboBox3.SelectedItem != null)
                config.AppSettings.Settings["wianame"].Value = comboBox3.SelectedItem.ToString();
            if (comboBox2.SelectedItem != null)
                config.AppSettings.Settings["cameraname"].Value = comboBox2.SelectedItem.ToString();
            // The codes 1, 2 and 3 mirror the devicetype switch in GetConfig.
            if (radioButton1.Checked == true)
            {
                config.AppSettings.Settings["devicetype"].Value = "1";
            }
            else if (radioButton2.Checked == true)
            {
                config.AppSettings.Settings["devicetype"].Value = "2";
            }
            else if (radioButton3.Checked == true)
            {
                config.AppSettings.Settings["devicetype"].Value = "3";
            }
            // Save writes the file; GetConfig's RefreshSection is what lets a later read see it.
            config.Save();
        }
        /// <summary>
        /// Runs each time the message queue empties, so control state follows the selection and the
        /// device counts without further event wiring. The menu items that act on a selection are
        /// disabled, with a hint in the status bar, while nothing is selected; the clear item
        /// depends only on the item count.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            if (this.imageListView1.SelectedItems.Count <= 0)
            {
                this.toolStripStatusLabel1.Text = "选中缩略图才能进行相应的操作!";
                this.保存pdfToolStripMenuItem.Enabled = false;
                this.pdfToolStripMenuItem.Enabled = false;
                this.tifToolStripMenuItem.Enabled = false;
                this.ftp上传ToolStripMenuItem.Enabled = false;
                this.删除ToolStripMenuItem.Enabled = false;
            }
            else
            {
                this.toolStripStatusLabel1.Text = "";
                this.保存pdfToolStripMenuItem.Enabled = true;
                this.pdfToolStripMenuItem.Enabled = true;
                this.tifToolStripMenuItem.Enabled = true;
                this.ftp上传ToolStripMenuItem.Enabled = true;
                this.删除ToolStripMenuItem.Enabled = true;
            }

            if (this.imageListView1.Items.Count > 0)
            {
                this.清空ToolStripMenuItem.Enabled = true;

            }
            else
            {
                this.清空ToolStripMenuItem.Enabled = false;
            }
#region 设备
            // Scanner controls are hidden when no TWAIN source exists. With the scanner radio
            // checked, each idle pass also stops the webcam preview and resets its button icon;
            // StopCamera acts only while the player runs.
            if (list.Count <= 0)
            {
                comboBox4.Visible = false;
                label4.Visible = false;
                button1.Visible = false;
            }
            else
            {

                comboBox4.Visible = true;
                label4.Visible = true;
                if (this.radioButton1.Checked == true)
                {
                    this.Text = "紫图输入法：当前设备为扫描仪";
                    button1.Visible = true;
                    comboBox2.Enabled = false;
                    comboBox3.Enabled = false;
                    comboBox4.Enabled = true;
                    this.StopCamera();
                    this.button4.Image = ImagePlatSimple.Properties.Resources.play;
                }
                else
                {
                    button1.Visible = false;
                }
            }



            // Webcam controls are shown when at least one video input device exists, and the
            // capture and start buttons appear only in webcam mode.
            if (videoDevices.Count <= 0)
            {
                comboBox2.Visible = false;
                label2.Visible = false;
                button3.Visible = false;
                button4.Visible = false;

            }
            else
            {
                comboBox2.Visible = true;
                label2.Visible = true;
                if (this.radioButton3.Checked == true)
                {
                    this.Text = "紫图输入法：当前设备为摄像头";
                    button3.Visible = true;
                    button4.Visible = true;
                    comboBox2.Enabled = true;
                    comboBox3.Enabled = false;
                    comboBox4.Enabled = false;
                }
                else
                {
                    button3.Visible = false;
                    button4.Visible = false;

                }
            }
            // WIA controls follow the same pattern, and camera mode stops the webcam preview as
            // the scanner branch does. Only one radio button is checked, so at most one of the
            // three branches sets the combo boxes' Enabled state on a pass.
            if (manager.DeviceInfos.Count <= 0)
            {
                comboBox3.Visible = false;
                label3.Visible = false;
                button2.Visible = false;

            }
            else
            {
                comboBox3.Visible = true;
                label3.Visible = true;
                if (this.radioButton2.Checked == true)
                {
                    button2.Visible = true;
                    this.Text = "紫图输入法：当前设备为相机";
                    this.comboBox2.Enabled = false;
                    this.comboBox3.Enabled = true;
                    comboBox4.Enabled = false;
                    this.StopCamera();
                    this.button4.Image = ImagePlatSimple.Properties.Resources.play;
                }
                else
                {
                    this.button2.Visible = false;
                }
            }
#endregion
        }
        /// <summary>
        /// Fills comboBox4 with TWAIN source names and selects the one matching scannername, or the
        /// first if none matches; if two sources carry the saved name, the later one wins. For
        /// sources {A, B} and a saved name B, index ends at 1. With no source, a placeholder is
        /// added and selected.
        /// </summary>
        private void GetScannerList()
        {
            comboBox4.Items.Clear();
            list = _twain.SourceNames;

            if (list.Count <= 0)
            {
                comboBox4.Items.Add("无扫描仪");
                comboBox4.SelectedIndex = 0;
            }
            else
            {
                int i = 0;
                int index = 0;
                foreach (string str in list)
                {
                    if (str == scannername)
                        index = i;
                    comboBox4.Items.Add(str);

                    i++;
                }
                comboBox4.SelectedIndex = index;
            }
           

        }
        /// <summary>
        /// Enumerates DirectShow video input devices into comboBox2 in the same order as
        /// videoDevices and preselects the saved camera name, or else index 0. With no device, a
        /// placeholder sits at index 0 while videoDevices stays empty.
        /// </summary>
        private void GetCameraList()
        {
            comboBox2.Items.Clear();
            //枚举所有视频输入设备
            videoDevices = new AForge.Video.DirectShow.FilterInfoCollection(AForge.Video.DirectShow.FilterCategory.VideoInputDevice);
            if (videoDevices.Count == 0)
            {
                comboBox2.Items.Add("无高拍");
                comboBox2.SelectedIndex = 0;
                return;
            }
            else
            {
                int i = 0;
                int index = 0;
                // p runs from 1, so p - 1 is the zero-based device index; i tracks the same value.
                for (int p = 1; p <= videoDevices.Count; p++)
                {
                    if (videoDevices[p - 1].Name == cameraname)
                        index = i;
                    comboBox2.Items.Add(videoDevices[p - 1].Name);
                    i++;
                }
                comboBox2.SelectedIndex =index;
            }
        }
        /// <summary>
        /// Lists WIA devices in comboBox3, adding one entry for each property named "name" in any
        /// letter case, and preselects the saved name. Setting SelectedIndex raises
        /// SelectedIndexChanged, which connects to the chosen device, so this method also opens the
        /// connection.
        /// </summary>
        private void GetWiaList()
        {
            comboBox3.Items.Clear();
            manager = new WIA.DeviceManager();
            if (manager.DeviceInfos.Count == 0)
            {
                comboBox3.Items.Add("无相机");
                comboBox3.SelectedIndex = 0;
            }
            else
            {
                int i = 0;
                int index = 0;
                foreach (WIA.DeviceInfo info in manager.DeviceInfos)
                {
                    foreach (WIA.Property prop in info.Properties)
                    {
                        if (prop.Name.ToLower() == "name")
                        {
                            if (prop.Value.ToString() == wianame)
                                index = i;
                            comboBox3.Items.Add((prop.Value).ToString());
                            i++;
                        }
                    }
                }
                // comboBox3_SelectedIndexChanged maps this index back by counting devices, so the
                // two stay in step only while each device has a single name property.
                comboBox3.SelectedIndex = index;
            }
        }

        /// <summary>
        /// The TWAIN session and its events are set up first. GetConfig then runs before the three
        /// list builders, so the saved device names are known when each list picks its selection.
        /// Last, the thumbnail view gets its columns, a newest-modified-first sort and the images
        /// of the capture folder.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Init twain
            _twain = new Twain(new WinFormsWindowMessageHook(FindForm()));
            _twain.TransferImage += _twain_TransferImage;
            _twain.ScanningComplete += _twain_ScanningComplete;
            GetConfig();
            GetScannerList();
            GetCameraList();
            GetWiaList();
            // The logo bitmap is turned into an icon handle. A missing or unreadable logo file
            // throws here, so the columns and thumbnails below are not set up.
            this.Icon = System.Drawing.Icon.FromHandle(new System.Drawing.Bitmap(logo).GetHicon());
            //设置根目录下的图片;
            imageListView1.Columns.Add(ColumnType.Name, "名称");
            imageListView1.Columns.Add(ColumnType.FileType, "文件类型");
            imageListView1.Columns.Add(ColumnType.Dimensions, "尺寸");
            imageListView1.Columns.Add(ColumnType.FileSize, "文件大小");
            imageListView1.Columns.Add(ColumnType.DateCreated, "创建时间");
            imageListView1.Columns.Add(ColumnType.DateModified, "修改时间");
            imageListView1.Columns.Add(ColumnType.DateAccessed, "访问时间");
            imageListView1.SortColumn = (int)ColumnType.DateModified;
            imageListView1.SortOrder = Manina.Windows.Forms.SortOrder.Descending;
            PopulateListView(new DirectoryInfo(scanpath));


            
        }
        // Populates imageListView with the image files found in a directory
        List<string> limage = new List<string>();
        /// <summary>
        /// Replaces the view's items with the files of one folder, not of its subfolders, whose
        /// names end in one of the listed extensions, compared without regard to case. Layout is
        /// suspended during the adds so the view does not lay itself out once per file.
        /// </summary>
        private void PopulateListView(DirectoryInfo path)
        {
            imageListView1.Items.Clear();
            imageListView1.SuspendLayout();
            foreach (FileInfo f in path.GetFiles("*.*"))
            {
                if (f.Name.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) ||
                    f.Name.EndsWith(".png", StringComparison.OrdinalIgnoreCase) ||
                    f.Name.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase) ||
                    f.Name.EndsWith(".ico", StringComparison.OrdinalIgnoreCase) ||
                    f.Name.EndsWith(".cur", StringComparison.OrdinalIgnoreCase) ||
                    f.Name.EndsWith(".emf", StringComparison.OrdinalIgnoreCase) ||
                    f.Name.EndsWith(".wmf", StringComparison.OrdinalIgnoreCase) ||
                    f.Name.EndsWith(".tif", StringComparison.OrdinalIgnoreCase) ||
                    f.Name.EndsWith(".tiff", StringComparison.OrdinalIgnoreCase) ||
                    f.Name.EndsWith(".gif", StringComparison.OrdinalIgnoreCase))
                        imageListView1.Items.Add(f.FullName);

            }
            imageListView1.ResumeLayout();
        }
        /// <summary>
        /// Runs once the TWAIN batch ends. The pages saved by _twain_TransferImage were held in
        /// limage, so they are added here in one AddRange and the buffer is emptied for the next
        /// scan. Setting the scrollbar to its maximum and copying that value into the view offset
        /// scrolls to the end, where the newest items are.
        /// </summary>
        void _twain_ScanningComplete(object sender, ScanningCompleteEventArgs e)
        {
           
            imageListView1.Items.AddRange(limage.ToArray());
            imageListView1.vScrollBar.Value = imageListView1.vScrollBar.Maximum;
            imageListView1.mViewOffset.Y = imageListView1.vScrollBar.Value;
            imageListView1.Refresh();
            limage.Clear();
        }

        /// <summary>
        /// Called for each page the scanner hands over: the page is saved as JPEG at once and its
        /// path queued in limage. Setting ContinueScanning asks the source for the next page; a
        /// null image is skipped and the flag is not set.
        /// </summary>
        void _twain_TransferImage(object sender, TransferImageEventArgs e)
        {
            if (e.Image != null)
            {
                // The file name has millisecond resolution, so each page of a batch gets its own
                // name. The "s", "c" and "w" suffixes mark the capture source: scanner, camera or WIA.
                string file = scanpath + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "s.jpg";
                e.Image.Save(file, ImageFormat.Jpeg);
                limage.Add(file);
                e.ContinueScanning = true;
            }
        }



        /// <summary>
        /// Builds a new capture device from the entry at comboBox2's position and starts the
        /// preview. With no device, comboBox2 holds only a placeholder and indexing videoDevices
        /// throws; button4_Click catches that.
        /// </summary>
        private void StartCamera()
        {
            AForge.Video.DirectShow.VideoCaptureDevice videoSource = new AForge.Video.DirectShow.VideoCaptureDevice(videoDevices[comboBox2.SelectedIndex].MonikerString);
            videoSourcePlayer1.VideoSource = videoSource;

            videoSourcePlayer1.Start();
        }
        /// <summary>
        /// Signals the capture thread and blocks until it has ended, so the device is released
        /// before the form closes or another source takes over. It does nothing while the preview
        /// is not running.
        /// </summary>
        private void StopCamera()
        {

            if (videoSourcePlayer1.IsRunning)
            {
                videoSourcePlayer1.SignalToStop();
                videoSourcePlayer1.WaitForStop();
            }

        }
        /// <summary>
        /// Plays the shutter sound from Bo.WAV beside the executable, then saves the current
        /// preview frame with a "c" suffix and scrolls to it.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            PlaySound(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Bo.WAV"), 0, SND_FILENAME | SND_ASYNC);

            // The current frame is null until the preview has produced a frame. Each call hands
            // out a new copy of the frame, so it is taken once and disposed after saving.
            Bitmap frame = videoSourcePlayer1.GetCurrentVideoFrame();
            if (frame != null)
            {
                string file = scanpath + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "c.jpg";
                frame.Save(file,
                        System.Drawing.Imaging.ImageFormat.Jpeg);
                frame.Dispose();
                imageListView1.Items.Add(file);
                imageListView1.vScrollBar.Value = imageListView1.vScrollBar.Maximum;
                imageListView1.mViewOffset.Y = imageListView1.vScrollBar.Value;
                imageListView1.Refresh();
            }
        }

        /// <summary>
        /// Settings are saved before the preview is stopped, and both steps run on every close.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveConfig();
            this.StopCamera();
        }
        /// <summary>
        /// Joins the selected images into one multipage TIFF at filename. The file is opened with
        /// create_new set, so an existing file is replaced; each item is then loaded according to
        /// its extension and appended as a page.
        /// </summary>
        public void SaveTif(string filename, ImageListView.ImageListViewSelectedItemCollection sitem)
        {
            FreeImageAPI.FIMULTIBITMAP dst = default(FreeImageAPI.FIMULTIBITMAP);
            try
            {
                dst = FreeImageAPI.FreeImage.OpenMultiBitmap(
                    FreeImageAPI.FREE_IMAGE_FORMAT.FIF_TIFF, filename, true,
                    false, false, FreeImageAPI.FREE_IMAGE_LOAD_FLAGS.DEFAULT);
                FreeImageAPI.FIBITMAP src = default(FreeImageAPI.FIBITMAP);
                foreach (ImageListViewItem item in sitem)
                {
                    src = default(FreeImageAPI.FIBITMAP);
                    // .tif, .jpg, .png and .bmp load with their own format; every other extension,
                    // including .tiff, .jpeg and .gif, goes through FIF_UNKNOWN.
                    switch (System.IO.Path.GetExtension(item.FileName).ToLower())
                    {
                        case ".tif":
                            src = FreeImageAPI.FreeImage.Load(
                                FreeImageAPI.FREE_IMAGE_FORMAT.FIF_TIFF,
                                item.FileName,
                                FreeImageAPI.FREE_IMAGE_LOAD_FLAGS.DEFAULT);
                            break;
                        case ".jpg":
                            src = FreeImageAPI.FreeImage.Load(
                                FreeImageAPI.FREE_IMAGE_FORMAT.FIF_JPEG,
                                item.FileName,
                                FreeImageAPI.FREE_IMAGE_LOAD_FLAGS.DEFAULT);
                            break;
                        case ".png":
                            src = FreeImageAPI.FreeImage.Load(
                                FreeImageAPI.FREE_IMAGE_FORMAT.FIF_PNG,
                                item.FileName,
                                FreeImageAPI.FREE_IMAGE_LOAD_FLAGS.DEFAULT);
                            break;
                        case ".bmp":
                            src = FreeImageAPI.FreeImage.Load(
                                FreeImageAPI.FREE_IMAGE_FORMAT.FIF_BMP,
                                item.FileName,
                                FreeImageAPI.FREE_IMAGE_LOAD_FLAGS.DEFAULT);
                            break;
                        default:
                            src = FreeImageAPI.FreeImage.Load(FreeImageAPI.FREE_IMAGE_FORMAT.FIF_UNKNOWN,
                                item.FileName,
                                FreeImageAPI.FREE_IMAGE_LOAD_FLAGS.DEFAULT);
                            break;
                    }
                    // When FreeImage returns a null handle, the page gets a second attempt through
                    // System.Drawing and is converted from that bitmap.
                    if (src.IsNull)
                        using (Bitmap bitmap = new Bitmap(item.FileName))
                            src = FreeImageAPI.FreeImage.CreateFromBitmap(bitmap);
                    FreeImageAPI.FreeImage.AppendPage(dst, src);
                    // Each page bitmap is unloaded right after it is appended.
                    FreeImageAPI.FreeImage.Unload(src);
                }
                // The pages are written with CCITT Group 4 compression when the file is closed.
                // Closing frees the handle even when writing fails, so it is not closed twice.
                FreeImageAPI.FIMULTIBITMAP written = dst;
                dst = default(FreeImageAPI.FIMULTIBITMAP);
                if (!FreeImageAPI.FreeImage.CloseMultiBitmap(written, FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.TIFF_CCITTFAX4))
                    throw new IOException(filename);
            }
            catch (System.Exception ex)
            {
                // A page that fails to load leaves the multipage file open; closing a null
                // handle does nothing. The error is shown, then thrown on, so that the caller
                // neither opens nor uploads the file.
                FreeImageAPI.FreeImage.CloseMultiBitmap(dst, FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.DEFAULT);
                MessageBox.Show(ex.Message);
                throw;
            }

        }
        /// <summary>
        /// Writes the selected images to an A4 PDF at filename, one image per page, in the order of
        /// the selected-items collection. Metadata and viewer preferences are set before the
        /// document is opened.
        /// </summary>
        public void SavePdf(string filename, ImageListView.ImageListViewSelectedItemCollection sitem)
        {
            //新建一个文档 A4纸
            iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4);
            FileStream stream = null;
            try
            {
                //以PDF格式保存文件，并直接流输出    
                iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, stream = new FileStream(filename, System.IO.FileMode.Create));

                // All five metadata fields get the same fixed text.
                doc.AddTitle("belvizo");
                doc.AddSubject("belvizo");
                doc.AddKeywords("belvizo");
                doc.AddCreator("belvizo");
                doc.AddAuthor("belvizo");
                doc.AddHeader("Expires", "0");
                writer.SetPdfVersion(iTextSharp.text.pdf.PdfWriter.PdfVersion17);
                writer.AddViewerPreference(iTextSharp.text.pdf.PdfName.Printscaling, iTextSharp.text.pdf.PdfName.None);
                writer.AddViewerPreference(iTextSharp.text.pdf.PdfName.Numcopies, new iTextSharp.text.pdf.PdfNumber(3));
                writer.AddViewerPreference(iTextSharp.text.pdf.PdfName.Picktraybypdfsize, iTextSharp.text.pdf.PdfBoolean.Pdftrue);
                writer.AddViewerPreference(iTextSharp.text.pdf.PdfName.Pagelayout, new iTextSharp.text.pdf.PdfNumber(512));
                writer.SetFullCompression();

                doc.Open();//打开文档


                foreach (ImageListViewItem item in sitem)
                {

                    // NewPage comes before each image; on the still-empty first page it has no
                    // effect, so the first image lands on page one.
                    doc.NewPage();//新建一个页面
                    iTextSharp.text.Image img = iTextSharp.text.Image.GetInstance(item.FileName);

                    img.CompressionLevel = 9;//设定图片的显示方式，此属性默认质量会降低图片在pdf上的显示质量，可以设置9
                    // Position 0,0 is the lower-left corner of the page in PDF coordinates.
                    img.SetAbsolutePosition(0, 0);//设置图片显示的位置
                    // ScaleToFit keeps the aspect ratio inside A4, which iText gives as 595 by
                    // 842. An image of 1190 by 1684 is scaled by one half to 595 by 842, and one
                    // of 1000 by 1000 becomes 595 by 595.
                    img.ScaleToFit(iTextSharp.text.PageSize.A4.Width, iTextSharp.text.PageSize.A4.Height);
                    img.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                    doc.Add(img);//写入内容到文档的
                }

                // Closing the document also closes the output stream, which is why the success
                // path does not dispose stream.
                doc.Close();//关闭文档
            }
            catch (Exception ex)
            {
                // A page that fails leaves the document open: its file is released here. The
                // error is shown, then thrown on, so that the caller neither opens nor uploads it.
                if (stream != null)
                    stream.Dispose();
                MessageBox.Show(ex.Message);
                throw;
            }
        }
        /// <summary>
        /// True while the preview started by button4 is running; only button4_Click changes it.
        /// </summary>
        private bool startstate = false;
        /// <summary>
        /// Toggles the webcam preview. The flag and the icon change only after the start or stop
        /// call returns, so a failed start, whose exception is swallowed, leaves the button showing
        /// play.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            try
            {
                if (startstate == true)
                {
                    this.StopCamera();
                    this.button4.Image = ImagePlatSimple.Properties.Resources.play;
                    startstate = false;
                }
                else
                {
                    this.StartCamera();
                    this.button4.Image = ImagePlatSimple.Properties.Resources.stop;
                    startstate = true;
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Acquires images from the connected WIA device: type 1 opens the WIA camera dialog for
        /// one JPEG, and any other type transfers each item of the device after its scan properties
        /// are set. Each image passes through a temp file, is re-encoded as JPEG with a "w" suffix
        /// in the capture folder and is added to the view.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (device == null)
                return;
            WIA.ImageFile image = null;
            WIA.CommonDialog collectionDialog = new WIA.CommonDialog();
            if (type == 1)
            {
                try
                {
                    // CancelError is true, so cancelling the dialog throws into the catch, and
                    // image stays null.
                    image = collectionDialog.ShowAcquireImage(WIA.WiaDeviceType.CameraDeviceType, WIA.WiaImageIntent.ColorIntent, WIA.WiaImageBias.MinimizeSize, WIA.FormatID.wiaFormatJPEG, true, true, true);
                }
                catch (Exception ex)
                {
                    image = null;
                }
                if (image != null)
                {
                    // GetTempFileName creates an empty file. It is deleted so that WIA's SaveFile,
                    // which does not overwrite, can write under that name.
                    string tempPath = Path.GetTempFileName();
                    if (File.Exists(tempPath))
                        File.Delete(tempPath);
                    image.SaveFile(tempPath);//保存
                    Image picture = Image.FromFile(tempPath);
                    string filename = scanpath + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "w.jpg"; //储存地址
                    picture.Save(filename, System.Drawing.Imaging.ImageFormat.Jpeg);
                    // The picture is disposed before the temp file is deleted, because
                    // Image.FromFile keeps the file locked until then.
                    picture.Dispose();
                    File.Delete(tempPath);
                    imageListView1.Items.Add(filename);
                }
            }
            else
            {
                // WIA item collections are 1-based, so i runs from 1 to Count.
                for (int i = 1; i <= device.Items.Count; i++)
                {
                    try
                    {

                        // 100 is passed as the resolution and 0 for every other value, so width
                        // and height keep the item's defaults.
                        AdjustScannerSettings(device.Items[i], 100, 0, 0, 0, 0, 0, 0);

                        // CancelError is true here as well, so a cancelled or failed transfer
                        // skips this item and the loop moves on.
                        image = collectionDialog.ShowTransfer(device.Items[i], "{00000000-0000-0000-0000-000000000000}", true) as ImageFile;
                    }
                    catch (Exception ex)
                    {
                        image = null;
                    }
                    if (image != null)
                    {
                        string tempPath =Path.GetTempFileName();
                        if (File.Exists(tempPath))
                            File.Delete(tempPath);
                        image.SaveFile(tempPath);//保存
                        Image picture = Image.FromFile(tempPath);
                        string filename = scanpath  + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "w.jpg"; //储存地址
                        picture.Save(filename, System.Drawing.Imaging.ImageFormat.Jpeg);
                        picture.Dispose();
                        File.Delete(tempPath);
                        imageListView1.Items.Add(filename);
                    }
                }
            }
            // The view scrolls to the end even when nothing was added.
            imageListView1.vScrollBar.Value = imageListView1.vScrollBar.Maximum;
            imageListView1.mViewOffset.Y = imageListView1.vScrollBar.Value;
            imageListView1.Refresh();
        }
        /// <summary>
        /// Writes scan parameters to a WIA item by numeric property id. The resolution value goes
        /// to two ids, and width and height are written only when non-zero, so 0 keeps the item's
        /// own extent.
        /// </summary>
        static void AdjustScannerSettings(IItem scannerItem, int scanResolutionDPI, int scanStartLeftPixel, int scanStartTopPixel,
            int scanWidthPixels, int scanHeightPixels, int brightnessPercents, int contrastPercents)
        {
            SetWIAProperty(scannerItem.Properties, "6147", scanResolutionDPI);
            SetWIAProperty(scannerItem.Properties, "6148", scanResolutionDPI);
            SetWIAProperty(scannerItem.Properties, "6149", scanStartLeftPixel);
            SetWIAProperty(scannerItem.Properties, "6150", scanStartTopPixel);

            if (scanWidthPixels != 0)
                SetWIAProperty(scannerItem.Properties, "6151", scanWidthPixels);
            if (scanHeightPixels != 0)
                SetWIAProperty(scannerItem.Properties, "6152", scanHeightPixels);

            SetWIAProperty(scannerItem.Properties, "6154", brightnessPercents);
            SetWIAProperty(scannerItem.Properties, "6155", contrastPercents);
        }
        /// <summary>
        /// Sets the item property with the given id to the value.
        /// </summary>
        static void SetWIAProperty(WIA.Properties properties, object propName, object propValue)
        {
            // Indexing by an id the item lacks throws; in button2_Click that lands in the catch
            // and the item is skipped.
            properties[propName].Value = propValue;
        }
        /// <summary>
        /// Starts a TWAIN scan from the source named in comboBox4, using the document feeder,
        /// duplex and all pages, with no driver UI. Pages arrive later through
        /// _twain_TransferImage, and the batch ends in _twain_ScanningComplete. Only TwainException
        /// is caught and reported.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                _twain.SelectSource(comboBox4.SelectedItem.ToString());
                _settings = new ScanSettings();
                _settings.UseDocumentFeeder = true;
                _settings.ShowTwainUI = false;
                _settings.ShowProgressIndicatorUI = false;
                _settings.UseDuplex = true;
                _settings.ShouldTransferAllPages = true;
                _twain.StartScanning(_settings);
            }catch(TwainException ex)
            {
                MessageBox.Show("请检查设备，是否连接正常!" );
            }
           
        }

        /// <summary>
        /// Remembers the last clicked item as the anchor for Shift handling in
        /// imageListView1_KeyDown.
        /// </summary>
        private void imageListView1_ItemClick(object sender, ItemClickEventArgs e)
        {
            ishift = e.Item;
        }

        /// <summary>
        /// Opens the double-clicked image in a modal viewer.
        /// </summary>
        private void imageListView1_ItemDoubleClick(object sender, ItemClickEventArgs e)
        {
            ShowImageForm form = new ShowImageForm(e.Item.FileName);
            form.ShowDialog();
        }

        /// <summary>
        /// Same toggle as button9; both flip the splitter, which shows or hides the parameter
        /// panel.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {

            this.expandableSplitter1.Expanded = !this.expandableSplitter1.Expanded;
        }
        /// <summary>
        /// Opens Explorer on the first selected file with that file highlighted, or on the capture
        /// folder when nothing is selected. button7 is wired to this handler too.
        /// </summary>
        private void browerMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (imageListView1.SelectedItems.Count > 0)
            {
                ProcessStartInfo info = new ProcessStartInfo("Explorer.exe");
                info.Arguments = "/e,/select," + imageListView1.SelectedItems[0].FileName;
                System.Diagnostics.Process.Start(info);
            }
            else
            {
                ProcessStartInfo info = new ProcessStartInfo("Explorer.exe");
                info.Arguments = "/e," + scanpath;
                System.Diagnostics.Process.Start(info);
            }

        }

        private void panel5_Paint(object sender, PaintEventArgs e)
        {

        }
    
        /// <summary>
        /// Connects to the WIA device at the chosen position by counting through DeviceInfos; an
        /// index of -1 matches no device. The form is disabled while connecting, so no other action
        /// starts meanwhile. type is set only after Connect returns, so a failing Connect keeps the
        /// previous device and type.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (manager.DeviceInfos.Count > 0)
            {
                this.Enabled = false;
                int i = 0;
                try
                {
                    foreach (WIA.DeviceInfo info in manager.DeviceInfos)
                    {
                        if (i == comboBox3.SelectedIndex)
                        {
                            if(info.Type ==WiaDeviceType.ScannerDeviceType )
                            {
                                device = info.Connect();
                                type = 0;
                            }    
                            else if (info.Type == WiaDeviceType.CameraDeviceType)
                            {
                                 device = info.Connect();
                                type = 1;
                            }
                            else if(info.Type == WiaDeviceType.VideoDeviceType)
                            {
                                device = info.Connect();
                                type = 2;
                            }
                            else
                            {
                                device = info.Connect();
                                type = 3;
                            }
                        }
                        i++;
                    }
                }
                finally
                {
                    // Connect throws for a busy or unplugged device; the form is enabled again.
                    this.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds all three device lists; rebuilding the WIA list reconnects through comboBox3's
        /// selection change.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            GetScannerList();
            GetCameraList();
            GetWiaList();
        }

        /// <summary>
        /// Saves the selection as a PDF at a path chosen in a save dialog, then opens it with its
        /// default program. SavePdf shows its own error and rethrows, and the empty catch here
        /// absorbs it.
        /// </summary>
        private void pdfToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (imageListView1.SelectedItems.Count <= 0)
            {
                MessageBox.Show("至少选中一个文件");
                return;
            }
            try
            {

                SaveFileDialog saveFileDialog = new SaveFileDialog();

                saveFileDialog.Filter = "pdf文件（*.pdf）|*.pdf";

                saveFileDialog.FilterIndex = 1;

                saveFileDialog.RestoreDirectory = true;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // SavePdf shows and throws its own errors, so a failed file is not opened.
                    this.SavePdf(saveFileDialog.FileName, imageListView1.SelectedItems);
                    Process.Start(saveFileDialog.FileName);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Same flow as the PDF item, writing a multipage TIFF through SaveTif.
        /// </summary>
        private void tifToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (imageListView1.SelectedItems.Count <= 0)
            {
                MessageBox.Show("至少选中一个文件");
                return;
            }
            try
            {

                SaveFileDialog saveFileDialog = new SaveFileDialog();

                saveFileDialog.Filter = "mtif文件（*.tif）|*.tif";

                saveFileDialog.FilterIndex = 1;

                saveFileDialog.RestoreDirectory = true;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.SaveTif(saveFileDialog.FileName, imageListView1.SelectedItems);
                    Process.Start(saveFileDialog.FileName);
                }
                
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Reloads the view from the capture folder, picking up files added or removed outside the
        /// program.
        /// </summary>
        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PopulateListView(new DirectoryInfo(this.scanpath));
        }
        /// <summary>
        /// Uploads one file and reports success. Each call opens, logs in and closes its own
        /// connection. With a non-empty ftppath it first moves into that folder, then makes sure a
        /// folder named for the current date as yyyyMMdd exists and stores the file there. Any
        /// exception closes the connection and returns false.
        /// </summary>
        private bool UploadFileBy(string filename)
        {
            if (!File.Exists(filename))
                return false;
            FtpLib.FtpConnection ftpconnect = null;
            try
            {
                // FTP上传, 将文件保存到FTP中间服务器上
                ftpconnect = new FtpLib.FtpConnection(this.ftpaddress, Convert.ToInt32(this.ftpport), this.ftpuser, this.ftppwd);
                ftpconnect.Open();//打开连接
                ftpconnect.Login();//登录

                if (ftppath != "")
                    ftpconnect.SetCurrentDirectory(ftppath); // FTP服务器储存文件夹地址

                // 以日期建文件夹分类
                if (!ftpconnect.DirectoryExists(ftppath + DateTime.Now.ToString("yyyyMMdd")))
                    ftpconnect.CreateDirectory(ftppath + DateTime.Now.ToString("yyyyMMdd"));

                ftpconnect.SetCurrentDirectory(ftppath + DateTime.Now.ToString("yyyyMMdd") + "//");
                ftpconnect.PutFile(filename);//上传
                ftpconnect.Close();
                return true;
            }
            catch (System.Exception ex)
            {
                if (ftpconnect != null)
                    ftpconnect.Close();
                return false;
            }
        }
        /// <summary>
        /// Each file gets its own connection, so one failed file does not stop the rest.
        /// </summary>
        public void Upload(ImageListView.ImageListViewSelectedItemCollection sitem)
        {
            List<string> failed = new List<string>();
            foreach(ImageListViewItem item in sitem)
            {
                // Files that fail to upload are named in one message at the end.
                if (!this.UploadFileBy(item.FileName))
                    failed.Add(item.FileName);
            }
            if (failed.Count > 0)
                MessageBox.Show("FTP上传失败\r\n" + string.Join("\r\n", failed));

        }
        private void ftp上传ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (imageListView1.SelectedItems.Count <= 0)
            {
                MessageBox.Show("至少选中一个文件");
                return;
            }
            this.Upload(imageListView1.SelectedItems);
        }

        /// <summary>
        /// Saves the PDF, uploads it, names the file if the upload fails, and opens it whether or
        /// not the upload worked. A save failure rethrown by SavePdf skips both the upload and the
        /// opening.
        /// </summary>
        private void pdf并上传ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (imageListView1.SelectedItems.Count <= 0)
            {
                MessageBox.Show("至少选中一个文件");
                return;
            }
            try
            {

                SaveFileDialog saveFileDialog = new SaveFileDialog();

                saveFileDialog.Filter = "pdf文件（*.pdf）|*.pdf";

                saveFileDialog.FilterIndex = 1;

                saveFileDialog.RestoreDirectory = true;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.SavePdf(saveFileDialog.FileName, imageListView1.SelectedItems);
                    if (!this.UploadFileBy(saveFileDialog.FileName))
                        MessageBox.Show("FTP上传失败\r\n" + saveFileDialog.FileName);
                    Process.Start(saveFileDialog.FileName);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Same flow as the PDF-and-upload item, using SaveTif.
        /// </summary>
        private void tif并上传ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (imageListView1.SelectedItems.Count <= 0)
            {
                MessageBox.Show("至少选中一个文件");
                return;
            }
            try
            {

                SaveFileDialog saveFileDialog = new SaveFileDialog();

                saveFileDialog.Filter = "mtif文件（*.tif）|*.tif";

                saveFileDialog.FilterIndex = 1;

                saveFileDialog.RestoreDirectory = true;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.SaveTif(saveFileDialog.FileName, imageListView1.SelectedItems);
                    if (!this.UploadFileBy(saveFileDialog.FileName))
                        MessageBox.Show("FTP上传失败\r\n" + saveFileDialog.FileName);
                    Process.Start(saveFileDialog.FileName);
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void expandableSplitter1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Asks for confirmation, then deletes the selected files from disk and removes them from
        /// the view. The Delete key also calls this with null arguments, which it does not read.
        /// </summary>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (imageListView1.SelectedItems.Count <= 0)
            {
                MessageBox.Show("至少选中一个文件");
                return;
            }
            try
            {
                DialogResult result = MessageBox.Show("是否删除当前选中的文件\r\n点击‘是’，删除文件！\r\n点击‘否’，不删除！\r\n", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    imageListView1.SuspendLayout();
                    // Each file is deleted before its item is removed. If a delete throws, the
                    // loop stops, the rest of the selection stays on disk and in the view, and the
                    // error is shown. The loop runs over a copy, as it removes selected items.
                    foreach (ImageListViewItem item in new List<ImageListViewItem>(imageListView1.SelectedItems))
                    {
                        File.Delete(item.FileName);
                        imageListView1.Items.Remove(item);
                    }
                    imageListView1.ResumeLayout(true);
                }


            }
            catch (Exception ex)
            {
                // Layout resumes on the error path as well, so the view repaints after a partial
                // delete.
                imageListView1.ResumeLayout(true);
                MessageBox.Show(ex.Message);
            }
        }

        private void imageListView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.A)
                    imageListView1.SelectAll();
                else if (e.KeyCode == Keys.U)
                    imageListView1.ClearSelection();
                else if (e.KeyCode == Keys.I)
                    imageListView1.InvertSelection();
            }
            if (e.KeyCode == Keys.Delete)
            {
                this.删除ToolStripMenuItem_Click(null, null);
            }
            // This runs for any key pressed while Shift is down, including Shift itself.
            if(e.Shift && ishift != null)
            {
                // first becomes the 1-based position of the first selected item, or the item count
                // when nothing is selected.
                int first = 0;
                foreach (ImageListViewItem item in imageListView1.Items)
                {
                    if (item.Selected)
                    {
                        first++;
                        break;
                    }
                    else
                        first++;
                }
               
                
                // end becomes the 1-based position of the anchor, matched by file name, or the
                // count when no item matches.
                int end = 0;
                foreach (ImageListViewItem item in imageListView1.Items)
                {
                    if (item.FileName == ishift.FileName)
                    {
                        end++;
                        break;
                    }
                    else
                        end++;
                }
                // Zero-based indices first to end - 1 are selected, from the item after the first
                // selected one up to the anchor. With the first selection at index 1 and the
                // anchor at index 4, first is 2 and end is 5, so items 2, 3 and 4 are selected; an
                // anchor above the first selection selects nothing.
                for (int i = first; i < end; i++)
                {
                    imageListView1.Items[i].Selected = true;
                }
            }
        }
        /// <summary>
        /// Set by imageListView1_ItemClick; null until the first click.
        /// </summary>
        private ImageListViewItem ishift = null;
        /// <summary>
        /// Opens the image actions menu at a point a third of the way across the button and halfway
        /// down.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            this.contextMenuStrip1.Show(this.button8, new Point(this.button8.Width / 3, this.button8.Height / 2));
        }

        /// <summary>
        /// Deletes every listed file from disk, then empties the view. If a delete throws, Clear is
        /// skipped, so files already deleted stay listed until a refresh, and the error is shown.
        /// </summary>
        private void 清空ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (imageListView1.Items.Count <= 0)
            {
                MessageBox.Show("至少选中一个文件");
                return;
            }
            try
            {
                DialogResult result = MessageBox.Show("是否清空文件\r\n点击‘是’，清空文件！\r\n点击‘否’，不清空！\r\n", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    imageListView1.SuspendLayout();
                    foreach (ImageListViewItem item in imageListView1.Items)
                    {
                        File.Delete(item.FileName);
                    }
                    imageListView1.Items.Clear();
                    imageListView1.ResumeLayout(true);
                }


            }
            catch (Exception ex)
            {
                imageListView1.ResumeLayout(true);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the FTP settings dialog; the FTP values are reread from the config file only when
        /// it returns OK.
        /// </summary>
        private void ftp设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FtpForm form = new FtpForm();
            if (form.ShowDialog() == DialogResult.OK)
            {
                GetFtpConfig();
            }
        }

        /// <summary>
        /// The designer sets this timer to fire every 1000 ms; each tick writes the current time,
        /// right-aligned, in the status bar.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            toolStripStatusLabel2.Alignment = ToolStripItemAlignment.Right;
            this.toolStripStatusLabel2.Text = "当前时间：" + DateTime.Now.ToString();
        }

        private void button9_Click(object sender, EventArgs e)
        {
            this.expandableSplitter1.Expanded = !this.expandableSplitter1.Expanded;
        }

        private void expandablePanel1_ExpandedChanged(object sender, DevComponents.DotNetBar.ExpandedChangeEventArgs e)
        {

        }

        /// <summary>
        /// Opens help.pdf with its default program, resolved against the current working directory;
        /// any failure is ignored.
        /// </summary>
        private void 帮助ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("help.pdf");
            }
            catch(Exception ex)
            {

            }
        }
    }
    #endregion
}
