/*
 * Exercises the thumbnail list of an open MainForm by calling its handlers by name and feeding key
 * presses to the list's OnKeyDown. It then checks both the list items and the files left in the
 * image folder. Ui.Open writes each picture a minute older than the next, so the list order is the
 * argument order reversed. Message boxes are answered by a timer armed with Ui.OnDialog before the
 * call that blocks on them.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Manina.Windows.Forms;
using Xunit;

namespace ImagePlatSimple.Tests
{
    public class ListTest
    {
        [Fact]
        public void RefreshListsOnlyImagesNewestFirst()
        {
            MainForm form = Ui.Open(null, "old.jpg", "mid.png");
            try
            {
                // This is written after Open with the current time, so it is newer than old.jpg
                // (two minutes back) and mid.png (one minute back), while new.txt must stay out of
                // the list.
                Ui.Picture(Path.Combine(Ui.ImageDir, "new.jpg"), System.Drawing.Color.Red);
                File.WriteAllText(Path.Combine(Ui.ImageDir, "new.txt"), "text");
                Ui.Handle(form, "刷新ToolStripMenuItem_Click");
                Assert.Equal(new[] { "new.jpg", "mid.png", "old.jpg" }, Ui.Names(Ui.List(form).Items));
            }
            finally
            {
                Ui.Close(form);
            }
        }

        [Fact]
        public void CtrlAThenConfirmedDeleteRemovesFilesAndItems()
        {
            MainForm form = Ui.Open(null, "a.jpg", "b.jpg", "c.png");
            try
            {
                Ui.Keys(form, Keys.Control | Keys.A);
                // The watcher is armed before the Delete key because the handler waits in the
                // modal confirmation until the timer presses Yes; answered() then stops the timer
                // and yields the message, or null if none opened.
                var answered = Ui.OnDialog(d => Ui.Press(d, "Yes"));
                Ui.Keys(form, Keys.Delete);
                Assert.StartsWith("是否删除当前选中的文件", answered());
                Assert.Empty(Ui.List(form).Items);
                Assert.Empty(Directory.GetFiles(Ui.ImageDir));
            }
            finally
            {
                Ui.Close(form);
            }
        }

        [Fact]
        public void DeclinedDeleteKeepsFilesAndEmptySelectionOnlyWarns()
        {
            MainForm form = Ui.Open(null, "a.jpg", "b.jpg");
            try
            {
                var answered = Ui.OnDialog(d => Ui.Press(d, "OK"));
                Ui.Handle(form, "删除ToolStripMenuItem_Click");
                Assert.Equal("至少选中一个文件", answered());
                Ui.Keys(form, Keys.Control | Keys.A);
                answered = Ui.OnDialog(d => Ui.Press(d, "No"));
                Ui.Handle(form, "删除ToolStripMenuItem_Click");
                // Only the presence of the confirmation is checked here, not its wording.
                Assert.NotNull(answered());
                Assert.Equal(2, Ui.List(form).Items.Count);
                Assert.Equal(2, Directory.GetFiles(Ui.ImageDir).Length);
            }
            finally
            {
                Ui.Close(form);
            }
        }

        [Fact]
        public void ShiftSelectsFromFirstSelectedToLastClicked()
        {
            MainForm form = Ui.Open(null, "0.jpg", "1.jpg", "2.jpg", "3.jpg", "4.jpg", "5.jpg");
            try
            {
                ImageListView list = Ui.List(form);
                list.Items[1].Selected = true;
                Ui.Call(form, "imageListView1_ItemClick", list, new ItemClickEventArgs(list.Items[4]));
                // This sends the Shift key code with the Shift modifier, as a real Shift press
                // arrives; the selection spans from item 1, already selected, to item 4, which was
                // passed to the click handler.
                Ui.Keys(form, Keys.ShiftKey | Keys.Shift);
                Assert.Equal(new[] { 1, 2, 3, 4 }, Enumerable.Range(0, 6).Where(i => list.Items[i].Selected));
                Ui.Keys(form, Keys.Control | Keys.I);
                Assert.Equal(new[] { 0, 5 }, Enumerable.Range(0, 6).Where(i => list.Items[i].Selected));
                Ui.Keys(form, Keys.Control | Keys.U);
                Assert.Equal(0, list.SelectedItems.Count);
            }
            finally
            {
                Ui.Close(form);
            }
        }
    }
}
