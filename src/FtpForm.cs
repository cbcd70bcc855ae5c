/*
 * Loads five appSettings values into the text boxes when the form opens, and on OK writes them
 * back to the exe's config file. It then reloads the cached section so later reads in the process
 * see the new values.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace ImagePlatSimple
{
    /// <summary>
    /// Edits the FTP keys of the exe's config file. OK writes them and closes with
    /// DialogResult.OK, so the caller rereads them; Cancel writes nothing.
    /// </summary>
    public partial class FtpForm : Form
    {
        /// <summary>
        /// Paired with boxes by index, so keys[i] is shown in and saved from boxes[i]; both arrays
        /// must keep the same order and length.
        /// </summary>
        private static readonly string[] keys = { "ftpadress", "ftpport", "ftpuser", "ftppwd", "ftppath" };

        private readonly TextBox[] boxes;

        public FtpForm()
        {
            InitializeComponent();
            // Built after InitializeComponent, since the text boxes exist only from then on.
            boxes = new TextBox[] { textBox1, textBox2, textBox3, textBox4, textBox5 };
        }

        private void FtpForm_Load(object sender, EventArgs e)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Each key must already exist in appSettings, because Settings[key] returns null for
            // an absent key.
            for (int i = 0; i < keys.Length; i++)
                boxes[i].Text = config.AppSettings.Settings[keys[i]].Value;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            for (int i = 0; i < keys.Length; i++)
                config.AppSettings.Settings[keys[i]].Value = boxes[i].Text;
            config.Save();
            // Without this, ConfigurationManager.AppSettings would keep serving the values cached
            // before the save.
            ConfigurationManager.RefreshSection("appSettings");
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
