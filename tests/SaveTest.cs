/*
 * Calls MainForm.SavePdf and SaveTif directly on the list's selected items and inspects the output
 * with iTextSharp and System.Drawing. It then checks that a bad input file and an empty selection
 * are reported through message boxes. Output goes to temporary files removed in the finally
 * blocks.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ImagePlatSimple.Tests
{
    public class SaveTest
    {
        [Fact]
        public void SavesSelectionAsOnePdfPageAndOneTifFramePerImage()
        {
            MainForm form = Ui.Open(null, "a.jpg", "b.png", "c.jpg");
            // GetTempFileName creates both files empty, so the saves write over files that already
            // exist.
            string pdf = Path.GetTempFileName(), tif = Path.GetTempFileName();
            try
            {
                // Items 0 and 1 are c.jpg and b.png, newest first, so the counts of 2 show that
                // the unselected a.jpg is left out.
                Ui.List(form).Items[0].Selected = true;
                Ui.List(form).Items[1].Selected = true;
                form.SavePdf(pdf, Ui.List(form).SelectedItems);
                form.SaveTif(tif, Ui.List(form).SelectedItems);
                using (iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(pdf))
                    Assert.Equal(2, reader.NumberOfPages);
                using (Image image = Image.FromFile(tif))
                    Assert.Equal(2, image.GetFrameCount(FrameDimension.Page));
            }
            finally
            {
                Ui.Close(form);
                File.Delete(pdf);
                File.Delete(tif);
            }
        }

        [Fact]
        public void DamagedImageIsReportedAndStopsPdfAndTifSave()
        {
            MainForm form = Ui.Open(null, "a.jpg");
            string pdf = Path.GetTempFileName(), tif = Path.GetTempFileName();
            try
            {
                // This is text under a .jpg name; the refresh brings it into the list so that
                // Ctrl+A selects it along with a.jpg.
                File.WriteAllText(Path.Combine(Ui.ImageDir, "b.jpg"), "not a picture");
                Ui.Handle(form, "刷新ToolStripMenuItem_Click");
                Ui.Keys(form, Keys.Control | Keys.A);
                // Each save gets its own dialog watcher and must both show a message and throw.
                foreach (Action save in new Action[] { () => form.SavePdf(pdf, Ui.List(form).SelectedItems), () => form.SaveTif(tif, Ui.List(form).SelectedItems) })
                {
                    var answered = Ui.OnDialog(d => Ui.Press(d, "OK"));
                    Exception thrown = Record.Exception(save);
                    Assert.NotNull(answered());
                    Assert.NotNull(thrown);
                }
                // libfreeimage keeps this cache beside the target while the multipage file is open.
                Assert.False(File.Exists(Path.ChangeExtension(tif, ".ficache")));
            }
            finally
            {
                Ui.Close(form);
                File.Delete(pdf);
                File.Delete(tif);
            }
        }

        [Fact]
        public void SaveMenusWithoutSelectionOnlyWarn()
        {
            MainForm form = Ui.Open(null, "a.jpg");
            try
            {
                // Each of these five menu handlers is called with no item selected by the test and
                // must show only the selection warning.
                foreach (string handler in new[] { "pdfToolStripMenuItem_Click", "tifToolStripMenuItem_Click", "pdf并上传ToolStripMenuItem_Click", "tif并上传ToolStripMenuItem_Click", "ftp上传ToolStripMenuItem_Click" })
                {
                    var answered = Ui.OnDialog(d => Ui.Press(d, "OK"));
                    Ui.Handle(form, handler);
                    Assert.Equal("至少选中一个文件", answered());
                }
            }
            finally
            {
                Ui.Close(form);
            }
        }
    }
}
