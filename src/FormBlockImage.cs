/*
 * Lets the user pick a square image no larger than 300 pixels a side and keeps it in Value as
 * "data:" followed by the Base64 of the file's bytes. The picture box previews whatever Value
 * holds, both when the form loads and after a new file is accepted.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace EditMyBlocks
{
    public partial class FormBlockImage : Form
    {
        public string Value { get; set; } = "";

        public FormBlockImage()
        {
            InitializeComponent();
        }

        private void FormBlockImage_Load(object sender, EventArgs e)
        {
            LoadImage();
        }

        private void LoadImage()
        {
            try
            {
                Image previous = pictureBox.BackgroundImage;
                pictureBox.BackgroundImage = ClassSystem.ToImage(Value);
                // The old image is disposed only after the new one is set, so if ToImage throws,
                // the previous preview stays.
                previous?.Dispose();
            }
            catch
            {

            }
        }

        private void but_loadimage_Click(object sender, EventArgs e)
        {
            try
            {
                openFileDialog.Filter = Properties.Resources.ImageFilter;
                if (openFileDialog.ShowDialog() != DialogResult.OK) return;

                // Disposing the image before ReadAllBytes releases the file, and storing the raw
                // bytes keeps the file's own format. For example, 256x256 passes, while 300x200
                // and 320x320 are refused.
                using (Image img = Image.FromFile(openFileDialog.FileName))
                {
                    int width = img.Width;
                    int height = img.Height;
                    if (width > 300 || height > 300)
                    {
                        ClassSystem.MessageError(this, Properties.Resources.ImageLoadErrorWrongSize);
                        return;
                    }
                    if (width != height)
                    {
                        ClassSystem.MessageError(this, Properties.Resources.ImageLoadErrorWrongSize);
                        return;
                    }
                }
                byte[] loadedBytes = File.ReadAllBytes(openFileDialog.FileName);
                Value = "data:" + Convert.ToBase64String(loadedBytes);
                LoadImage();
            }
            catch
            {
                ClassSystem.MessageError(this, Properties.Resources.ImageLoadErrorWrongFile);
                return;
            }
        }
    }
}
