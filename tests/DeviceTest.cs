/*
 * Builds a temporary tree of picture files laid out the way the device stubs read it, hands that
 * folder to Ui.Open, and drives MainForm's handlers and controls by name through the Ui helpers.
 * Files saved to Ui.ImageDir are told apart by the end of their names: s.jpg after button1, w.jpg
 * after button2 and c.jpg after button3. Most capture tests also count the items in the form's
 * list. Every test closes the form in a finally block, and Dispose then removes the tree and
 * writes the config file back as it was read, so settings one test writes never reach the next.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ImagePlatSimple.Tests
{
    /// <summary>
    /// Runs each capture job through MainForm against a stand-in devices folder: two TWAIN pages,
    /// a WIA scanner with two items, a WIA camera with one picture and a webcam with two frames.
    /// </summary>
    public class DeviceTest : IDisposable
    {
        /// <summary>
        /// A new folder name for each instance. xUnit builds a fresh DeviceTest for every test, so
        /// each test gets its own tree from the constructor and its own deletion in Dispose.
        /// </summary>
        readonly string devices = Path.Combine(Path.GetTempPath(), "imageplat-devices-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Path of the running program's own config file. MainForm writes this file on close, and
        /// CloseWritesDeviceTypeAndChosenNames reads it back.
        /// </summary>
        readonly string configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
        readonly string config;

        public DeviceTest()
        {
            // Read before any test touches the file, so Dispose can restore the exact text.
            config = File.ReadAllText(configFile);
            // Pages as large as a scan, so that saving one takes longer than the millisecond that
            // tells their names apart.
            Ui.Picture(Path.Combine(devices, "twain", "Feeder", "1.jpg"), Color.Red, null, 1600);
            Ui.Picture(Path.Combine(devices, "twain", "Feeder", "2.png"), Color.Green, null, 1600);
            Ui.Picture(Path.Combine(devices, "wia", "scanner", "Flatbed", "1.jpg"), Color.Blue, null, 1600);
            Ui.Picture(Path.Combine(devices, "wia", "scanner", "Flatbed", "2.jpg"), Color.Yellow, null, 1600);
            // No size is passed, so the camera picture takes Ui.Picture's default size. The webcam
            // frames below are 640.
            Ui.Picture(Path.Combine(devices, "wia", "camera", "Camera", "1.jpg"), Color.Black);
            Ui.Picture(Path.Combine(devices, "webcam", "Webcam", "1.jpg"), Color.White, null, 640);
            Ui.Picture(Path.Combine(devices, "webcam", "Webcam", "2.jpg"), Color.Gray, null, 640);
        }

        public void Dispose()
        {
            // A recursive delete is needed because the tree holds device folders with files in
            // them. It also copes with a test removing part of the tree, as
            // UnpluggedWiaDeviceLeavesFormEnabled does with the camera folder.
            Directory.Delete(devices, true);
            // Closing the form saves the devices that a test chose; the next test starts from the settings as they were.
            File.WriteAllText(configFile, config);
        }

        static string[] Saved(string suffix)
        {
            // Matches only on the end of the name. Saved("w.jpg") therefore counts every such
            // file, including earlier captures in the same test, which is why the WIA test expects
            // 2 and then 3.
            return Directory.GetFiles(Ui.ImageDir, "*" + suffix);
        }

        [Fact]
        public void ListsDevicesAtStartAndOnRefresh()
        {
            MainForm form = Ui.Open(devices);
            try
            {
                ComboBox scanners = Ui.Get<ComboBox>(form, "comboBox4");
                // comboBox4 holds the TWAIN sources and comboBox2 the webcams. comboBox3 holds the
                // WIA devices, scanner first and then camera, because DeviceManager adds scanner
                // types before camera types.
                Assert.Equal(new object[] { "Feeder" }, scanners.Items.Cast<object>());
                Assert.Equal(new object[] { "Flatbed", "Camera" }, Ui.Get<ComboBox>(form, "comboBox3").Items.Cast<object>());
                Assert.Equal(new object[] { "Webcam" }, Ui.Get<ComboBox>(form, "comboBox2").Items.Cast<object>());
                // The Duplex source is created after the form has opened, so it can only appear
                // through the refresh button. The expected list puts it ahead of Feeder.
                Ui.Picture(Path.Combine(devices, "twain", "Duplex", "1.jpg"), Color.Red);
                Ui.Get<MyXPButton.MyXPButton>(form, "button6").PerformClick();
                Assert.Equal(new object[] { "Duplex", "Feeder" }, scanners.Items.Cast<object>());
            }
            finally
            {
                Ui.Close(form);
            }
        }

        [Fact]
        public void ScanSavesEveryPageUnderItsOwnName()
        {
            MainForm form = Ui.Open(devices);
            try
            {
                Ui.Handle(form, "button1_Click");
                // Two files rather than one shows that the two Feeder pages did not overwrite each
                // other.
                Assert.Equal(2, Saved("s.jpg").Length);
                Assert.Equal(2, Ui.List(form).Items.Count);
            }
            finally
            {
                Ui.Close(form);
            }
        }

        [Fact]
        public void ScanWithoutScannerShowsCheckDeviceMessage()
        {
            // Opened without a devices folder, so no TWAIN source is listed. The answerer is set
            // up before the click because a modal message box would block the handler. answered()
            // then gives the text the box showed.
            MainForm form = Ui.Open();
            try
            {
                var answered = Ui.OnDialog(d => Ui.Press(d, "OK"));
                Ui.Handle(form, "button1_Click");
                Assert.Equal("请检查设备，是否连接正常!", answered());
                Assert.Empty(Ui.List(form).Items);
            }
            finally
            {
                Ui.Close(form);
            }
        }

        [Fact]
        public void WiaAcquiresEveryScannerItemAndTheCameraPicture()
        {
            MainForm form = Ui.Open(devices);
            try
            {
                // As the count of 2 shows, comboBox3 starts on Flatbed, and both of its items are
                // saved. Index 1 is the camera with one picture, which raises the total to 3.
                Ui.Handle(form, "button2_Click");
                Assert.Equal(2, Saved("w.jpg").Length);
                Ui.Get<ComboBox>(form, "comboBox3").SelectedIndex = 1;
                Ui.Handle(form, "button2_Click");
                Assert.Equal(3, Saved("w.jpg").Length);
                Assert.Equal(3, Ui.List(form).Items.Count);
            }
            finally
            {
                Ui.Close(form);
            }
        }

        [Fact]
        public void UnpluggedWiaDeviceLeavesFormEnabled()
        {
            MainForm form = Ui.Open(devices);
            try
            {
                // The camera folder is removed after startup, so comboBox3 still lists it.
                // Choosing it must throw, and the form must still be enabled afterwards.
                Directory.Delete(Path.Combine(devices, "wia", "camera", "Camera"), true);
                Assert.ThrowsAny<Exception>(() => Ui.Get<ComboBox>(form, "comboBox3").SelectedIndex = 1);
                Assert.True(form.Enabled);
            }
            finally
            {
                Ui.Close(form);
            }
        }

        [Fact]
        public void WebcamPreviewTurnsOnAndOffAndCaptures()
        {
            MainForm form = Ui.Open(devices);
            try
            {
                // radioButton3 is set before the first button4 click, which starts the preview.
                // The second button4 click, further down, stops it.
                Ui.Get<RadioButton>(form, "radioButton3").Checked = true;
                AForge.Controls.VideoSourcePlayer player = Ui.Get<AForge.Controls.VideoSourcePlayer>(form, "videoSourcePlayer1");
                Ui.Handle(form, "button4_Click");
                Assert.True(player.IsRunning);
                // Waits up to 50 rounds of 50 ms, about 2.5 seconds, for the player's first frame
                // before capturing. The message loop is pumped each round so frames can arrive.
                for (int i = 0; i < 50 && player.GetCurrentVideoFrame() == null; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Ui.Handle(form, "button3_Click");
                Ui.Handle(form, "button3_Click");
                Assert.Equal(2, Saved("c.jpg").Length);
                Assert.Equal(2, Ui.List(form).Items.Count);
                Ui.Handle(form, "button4_Click");
                Assert.False(player.IsRunning);
            }
            finally
            {
                Ui.Close(form);
            }
        }

        [Fact]
        public void CloseWritesDeviceTypeAndChosenNames()
        {
            MainForm form = Ui.Open(devices);
            try
            {
                // Only the device type and the WIA choice are changed. The TWAIN and webcam names
                // checked below are the single devices of each kind that the form picked by
                // itself.
                Ui.Get<RadioButton>(form, "radioButton2").Checked = true;
                Ui.Get<ComboBox>(form, "comboBox3").SelectedIndex = 1;
            }
            finally
            {
                Ui.Close(form);
            }
            // Read only after Ui.Close, because closing the form is what writes these settings. A
            // fresh OpenExeConfiguration call reads them from disk.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            Assert.Equal("2", config.AppSettings.Settings["devicetype"].Value);
            Assert.Equal("Camera", config.AppSettings.Settings["wianame"].Value);
            Assert.Equal("Feeder", config.AppSettings.Settings["scannername"].Value);
            Assert.Equal("Webcam", config.AppSettings.Settings["cameraname"].Value);
        }
    }
}
