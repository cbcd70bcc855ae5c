/*
 * Opens MainForm with IMAGEPLAT_DEVICES cleared and checks the startup state: only the two
 * pictures are listed, b.png first as the newer, notes.txt is left out, and each device box and
 * the title show placeholder text.
 */
using System.Windows.Forms;
using Xunit;

namespace ImagePlatSimple.Tests
{
    public class StartTest
    {
        [Fact]
        public void ListsTheImagesOfImageFolderAndShowsPlaceholders()
        {
            MainForm form = Ui.Open(null, "a.jpg", "notes.txt", "b.png");
            try
            {
                Assert.Equal(new[] { "b.png", "a.jpg" }, Ui.Names(Ui.List(form).Items));
                Assert.Equal("无扫描仪", Ui.Get<ComboBox>(form, "comboBox4").Text);
                Assert.Equal("无相机", Ui.Get<ComboBox>(form, "comboBox3").Text);
                Assert.Equal("无高拍", Ui.Get<ComboBox>(form, "comboBox2").Text);
                Assert.Equal("紫图输入法：当前设备为扫描仪", form.Text);
            }
            finally
            {
                Ui.Close(form);
            }
        }
    }
}
