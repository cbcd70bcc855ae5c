/*
 * Runs MainForm's FTP upload against a real local FTP server and checks the FTP settings dialog.
 * Through IClassFixture, xUnit builds one FtpServer for all of FtpTest's tests and disposes it
 * after the last one, so the tests share the server and its Root folder. FtpServer starts Python's
 * pyftpdlib with the address, port, user and password from the app settings. It returns as soon as
 * a TCP connection to that port succeeds. The upload tests fill the form's list from the names
 * given to Ui.Open, then check what lands under Root or what the error dialog reports.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ImagePlatSimple.Tests
{
    /// <summary>
    /// Starts Debian's pyftpdlib on the address, port, user and password that App.config names,
    /// serving a temporary folder.
    /// </summary>
    public class FtpServer : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "imageplat-ftp-" + Guid.NewGuid().ToString("N"));
        readonly Process server;

        public FtpServer()
        {
            Directory.CreateDirectory(Root);
            var settings = ConfigurationManager.AppSettings;
            // -i and -p bind the address and port, -w grants write access, -d serves Root, and -u
            // and -P set the single account. UseShellExecute has to be false for the error stream
            // to be redirected.
            server = Process.Start(new ProcessStartInfo("/usr/bin/python3", string.Format("-m pyftpdlib -i {0} -p {1} -w -d {2} -u {3} -P {4}",
                settings["ftpadress"], settings["ftpport"], Root, settings["ftpuser"], settings["ftppwd"])) { UseShellExecute = false, RedirectStandardError = true });
            // stderr is read asynchronously into an empty handler so the server's log lines are
            // drained. Left unread, a full pipe could stall the server.
            server.ErrorDataReceived += delegate { };
            server.BeginErrorReadLine();
            // Polls up to 100 times, 100 ms apart, for about 10 seconds. It returns at the first
            // accepted connection. If none ever succeeds, the constructor still ends without an
            // error, and the failure only shows up in the tests.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient(settings["ftpadress"], int.Parse(settings["ftpport"])))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            // The process is stopped and waited for, so it has exited before its folder is
            // deleted.
            server.Kill();
            server.WaitForExit();
            Directory.Delete(Root, true);
        }
    }

    public class FtpTest : IClassFixture<FtpServer>
    {
        readonly FtpServer server;

        public FtpTest(FtpServer server)
        {
            this.server = server;
        }

        [Fact]
        public void UploadPutsSelectedFilesInDayFolder()
        {
            // null means no devices folder. The three names become the form's list items in this
            // order.
            MainForm form = Ui.Open(null, "a.jpg", "b.png", "c.jpg");
            try
            {
                Ui.List(form).Items[0].Selected = true;
                Ui.List(form).Items[2].Selected = true;
                // Only items 0 and 2, a.jpg and c.jpg, are selected, so b.png must not reach the
                // server. The day folder's name is year, month and day as eight digits, taken from
                // this machine's clock.
                form.Upload(Ui.List(form).SelectedItems);
                string day = Path.Combine(server.Root, DateTime.Now.ToString("yyyyMMdd"));
                Assert.Equal(new[] { "a.jpg", "c.jpg" }, Array.ConvertAll(Directory.GetFiles(day), Path.GetFileName));
            }
            finally
            {
                Ui.Close(form);
            }
        }

        [Fact]
        public void RefusedLoginReturnsFalseAndNamesEveryFailedFile()
        {
            MainForm form = Ui.Open(null, "a.jpg", "b.jpg");
            try
            {
                // Sets the private ftppwd field by reflection so the server refuses the login.
                // UploadFileBy must then return false.
                typeof(MainForm).GetField("ftppwd", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, "wrong");
                Assert.False((bool)Ui.Call(form, "UploadFileBy", Ui.List(form).Items[0].FileName));
                // Ctrl+A selects every item before the menu handler uploads the selection. Since
                // both uploads fail, the dialog text must contain both a.jpg and b.jpg.
                Ui.Keys(form, Keys.Control | Keys.A);
                var answered = Ui.OnDialog(d => Ui.Press(d, "OK"));
                Ui.Handle(form, "ftp上传ToolStripMenuItem_Click");
                Assert.Contains("a.jpg", answered());
                Assert.Contains("b.jpg", answered());
            }
            finally
            {
                Ui.Close(form);
            }
        }

        [Fact]
        public void SettingsDialogOkWritesEditedValues()
        {
            // The dialog's OK button writes to the program's config file, so its text is saved
            // here and written back in finally.
            string file = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            string saved = File.ReadAllText(file);
            try
            {
                using (FtpForm form = new FtpForm())
                {
                    form.Show();
                    // textBox2 starts with the config's port, 2121. It is left untouched, so after
                    // OK the port stays 2121 while the address and path take the typed values.
                    Assert.Equal("2121", Ui.Get<TextBox>(form, "textBox2").Text);
                    Ui.Get<TextBox>(form, "textBox1").Text = "localhost";
                    Ui.Get<TextBox>(form, "textBox5").Text = "/scans/";
                    Ui.Get<Button>(form, "button1").PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                Configuration after = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                Assert.Equal("localhost", after.AppSettings.Settings["ftpadress"].Value);
                Assert.Equal("/scans/", after.AppSettings.Settings["ftppath"].Value);
                Assert.Equal("2121", after.AppSettings.Settings["ftpport"].Value);
            }
            finally
            {
                File.WriteAllText(file, saved);
            }
        }
    }
}
