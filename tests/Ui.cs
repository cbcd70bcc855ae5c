using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Manina.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ImagePlatSimple.Tests
{
    /// <summary>
    /// Opens MainForm as Program does and reaches its private members by name.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static string ImageDir
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "image"); }
        }

        /// <summary>
        /// Points the stand-in devices at a folder, fills image/ with the given pictures (and
        /// nothing else), then shows a new MainForm.
        /// </summary>
        public static MainForm Open(string devices = null, params string[] pictures)
        {
            Environment.SetEnvironmentVariable("IMAGEPLAT_DEVICES", devices);
            if (Directory.Exists(ImageDir))
                Directory.Delete(ImageDir, true);
            Directory.CreateDirectory(ImageDir);
            for (int i = 0; i < pictures.Length; i++)
                if (pictures[i].EndsWith(".txt"))
                    File.WriteAllText(Path.Combine(ImageDir, pictures[i]), "text");
                else
                    Picture(Path.Combine(ImageDir, pictures[i]), Color.FromArgb(40 * i, 90, 200), DateTime.Now.AddMinutes(i - pictures.Length));
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static void Close(MainForm form)
        {
            form.Close();
            Application.Idle -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, typeof(MainForm).GetMethod("Application_Idle", Any));
            form.Dispose();
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, Any).Invoke(owner, args);
        }

        /// <summary>Runs a MainForm event handler as its control would.</summary>
        public static void Handle(MainForm form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        public static ImageListView List(MainForm form)
        {
            return Get<ImageListView>(form, "imageListView1");
        }

        /// <summary>Presses keys on the thumbnail list, as its KeyDown handler receives them.</summary>
        public static void Keys(MainForm form, Keys keys)
        {
            Call(List(form), "OnKeyDown", new KeyEventArgs(keys));
        }

        public static string[] Names(IEnumerable<ImageListViewItem> items)
        {
            return items.Select(item => Path.GetFileName(item.FileName)).ToArray();
        }

        /// <summary>Writes a picture of one colour, in the format its extension names.</summary>
        public static string Picture(string file, Color color, DateTime? written = null, int width = 40)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (Bitmap bitmap = new Bitmap(width, width * 3 / 4))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(color);
                bitmap.Save(file, file.EndsWith(".png") ? ImageFormat.Png : ImageFormat.Jpeg);
            }
            if (written != null)
                File.SetLastWriteTime(file, written.Value);
            return file;
        }

        /// <summary>
        /// Runs answer on the next dialog that opens over the form while a handler waits in its
        /// modal loop; returns what answer saw.
        /// </summary>
        public static Func<string> OnDialog(Func<Form, string> answer)
        {
            string seen = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog != null)
                {
                    timer.Stop();
                    seen = answer(dialog);
                }
            };
            timer.Start();
            return () => { timer.Stop(); return seen; };
        }

        /// <summary>Clicks the button of a message box ("OK", "Yes", "No"); returns its message.</summary>
        public static string Press(Form dialog, string button)
        {
            string text = (string)dialog.GetType().GetField("msgbox_text", Any).GetValue(dialog);
            dialog.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
            return text;
        }
    }
}
