using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ImagePlatSimple
{
    /// <summary>
    /// Shows one image whole, scaled to fit the window. The file is read into memory, so it
    /// stays free to be deleted while the dialog is open.
    /// </summary>
    public partial class ShowImageForm : Form
    {
        public ShowImageForm(string fileName)
        {
            InitializeComponent();
            this.Text = Path.GetFileName(fileName);
            using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(fileName)))
            using (Image image = Image.FromStream(stream))
            {
                this.pictureBox1.Image = new Bitmap(image);
            }
        }
    }
}
