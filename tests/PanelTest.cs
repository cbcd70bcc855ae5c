/*
 * Toggles the settings panel with button9, presses button5, closes the form, and reads the
 * expanded flag back from the application's config file.
 */
using System.Configuration;
using DevComponents.DotNetBar;
using Xunit;

namespace ImagePlatSimple.Tests
{
    public class PanelTest
    {
        [Fact]
        public void SetupButtonTogglesPanelAndCloseWritesExpanded()
        {
            MainForm form = Ui.Open();
            ExpandablePanel panel = Ui.Get<ExpandablePanel>(form, "expandablePanel1");
            try
            {
                Ui.Get<MyXPButton.MyXPButton>(form, "button9").PerformClick();
                Assert.False(panel.Expanded);
                Assert.False(panel.Visible);
                Ui.Get<MyXPButton.MyXPButton>(form, "button9").PerformClick();
                Assert.True(panel.Visible);
                Ui.Get<MyXPButton.MyXPButton>(form, "button5").PerformClick();
            }
            finally
            {
                Ui.Close(form);
            }
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            Assert.Equal("0", config.AppSettings.Settings["expanded"].Value);
            // The flag is put back to 1 and saved, so later runs do not inherit the 0 this test
            // left in the shared config file.
            config.AppSettings.Settings["expanded"].Value = "1";
            config.Save();
        }
    }
}
