/*
 * Drives the viewer and browse commands. A double-click on a thumbnail must open a modal form for
 * that image, and the browse menu must start Explorer.exe with select or folder arguments. The
 * second test puts an executable shell script of that name first on PATH to record those
 * arguments.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ImagePlatSimple.Tests
{
    public class ViewerTest
    {
        [Fact]
        public void DoubleClickShowsClickedImage()
        {
            MainForm form = Ui.Open(null, "a.jpg", "b.png");
            try
            {
                // Index 1 is a.jpg because the newer b.png is listed first; the click lands 5
                // pixels inside that item's bounds.
                Rectangle second = (Rectangle)Ui.Call(Ui.List(form), "ItemBounds", 1);
                var shown = Ui.OnDialog(d =>
                {
                    string seen = d.GetType().Name + ":" + d.Text;
                    d.Close();
                    return seen;
                });
                Ui.Call(Ui.List(form), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, second.X + 5, second.Y + 5, 0));
                Assert.Equal("ShowImageForm:a.jpg", shown());
            }
            finally
            {
                Ui.Close(form);
            }
        }

        [Fact]
        public void BrowseStartsExplorerWithSelectedFile()
        {
            string bin = Path.Combine(Path.GetTempPath(), "imageplat-bin-" + Guid.NewGuid().ToString("N"));
            string record = Path.Combine(bin, "args");
            Directory.CreateDirectory(bin);
            // The script appends its whole argument string to the record file, one line per start.
            File.WriteAllText(Path.Combine(bin, "Explorer.exe"), "#!/bin/sh\necho \"$*\" >> " + record + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "Explorer.exe")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            MainForm form = Ui.Open(null, "a.jpg", "b.png");
            try
            {
                Ui.List(form).Items[1].Selected = true;
                Ui.Handle(form, "browerMenuToolStripMenuItem_Click");
                // This polls up to 50 times at 100 ms, about five seconds, because the started
                // process writes its record on its own schedule.
                for (int i = 0; i < 50 && !File.Exists(record); i++)
                    System.Threading.Thread.Sleep(100);
                Ui.List(form).ClearSelection();
                // With nothing selected, the second call is expected to open the folder itself,
                // with a trailing separator.
                Ui.Handle(form, "browerMenuToolStripMenuItem_Click");
                for (int i = 0; i < 50 && File.ReadAllLines(record).Length < 2; i++)
                    System.Threading.Thread.Sleep(100);
                Assert.Equal(new[] { "/e,/select," + Path.Combine(Ui.ImageDir, "a.jpg"), "/e," + Ui.ImageDir + Path.DirectorySeparatorChar },
                    File.ReadAllLines(record));
            }
            finally
            {
                Ui.Close(form);
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(bin, true);
            }
        }
    }
}
