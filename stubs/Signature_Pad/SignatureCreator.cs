// Stand-in for the Signature_Pad signature-capture component (a signature-pad device and its form), which cannot be had here.
// The caller shows it as a dialog and reads FileName: the path of the captured signature image, or "" when none was captured.
// Here the signature is drawn with the mouse and saved as a PNG file.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Signature_Pad
{
    public class SignatureCreator : Form
    {
        private readonly Bitmap image = new Bitmap(400, 150);
        private readonly PictureBox pad = new PictureBox();
        private Point last;
        private bool drawn;

        public string FileName { get; private set; } = "";

        public SignatureCreator(string title)
        {
            Text = title;
            ClientSize = new Size(420, 210);
            StartPosition = FormStartPosition.CenterParent;
            using (Graphics g = Graphics.FromImage(image)) g.Clear(Color.White);
            pad.SetBounds(10, 10, 400, 150);
            pad.BorderStyle = BorderStyle.FixedSingle;
            pad.Image = image;
            pad.MouseDown += (s, e) => last = e.Location;
            pad.MouseMove += Pad_MouseMove;
            Button save = new Button { Text = "Save", Name = "btnSave" };
            save.SetBounds(230, 170, 85, 28);
            save.Click += Save_Click;
            Button cancel = new Button { Text = "Cancel", Name = "btnCancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(325, 170, 85, 28);
            Button clear = new Button { Text = "Clear", Name = "btnClear" };
            clear.SetBounds(10, 170, 85, 28);
            clear.Click += (s, e) => { using (Graphics g = Graphics.FromImage(image)) g.Clear(Color.White); drawn = false; pad.Invalidate(); };
            Controls.AddRange(new Control[] { pad, save, cancel, clear });
            AcceptButton = save;
            CancelButton = cancel;
        }

        private void Pad_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            DrawLine(last, e.Location);
            last = e.Location;
        }

        private void DrawLine(Point from, Point to)
        {
            using (Graphics g = Graphics.FromImage(image))
            using (Pen pen = new Pen(Color.Black, 2))
                g.DrawLine(pen, from, to);
            drawn = true;
            pad.Invalidate();
        }

        private void Save_Click(object sender, EventArgs e)
        {
            if (drawn)
            {
                FileName = Path.Combine(Path.GetTempPath(), "signature_" + Guid.NewGuid().ToString("N") + ".png");
                image.Save(FileName, ImageFormat.Png);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
