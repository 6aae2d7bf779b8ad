/*
 * Builds a small window to try out iceBtn: six buttons stacked down the left side and a status
 * label at the bottom that shows the last CheckedChanged or CheckClicked event. Buttons 0 and 1
 * are toggles, 2 to 4 are radios, and 5 starts disabled with its own red image. Solid supplies the
 * plain-colour bitmaps for every button's images. Main must run on an STA thread, because Windows
 * Forms requires it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IceControls.Example
{
    // Hosts a few iceBtn: two toggle buttons, a radio group of three, and one that starts disabled.
    static class Program
    {
        /// <summary>
        /// Returns a new 24 by 24 bitmap filled with one colour. The Graphics is disposed here, but
        /// the bitmap goes to the caller to keep as a button image.
        /// </summary>
        static Bitmap Solid(Color color)
        {
            var bitmap = new Bitmap(24, 24);
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(color);
            }
            return bitmap;
        }

        [STAThread]
        static void Main()
        {
            var form = new Form { Text = "iceBtn example", ClientSize = new Size(300, 240) };
            var status = new Label { Left = 10, Top = 210, Width = 280, Text = "Click a button" };
            form.Controls.Add(status);

            string[] captions = { "Bold", "Italic", "Left", "Centre", "Right", "Locked" };
            for (int i = 0; i < captions.Length; i++)
            {
                // Each row is 32 pixels below the last, so the last button (i = 5) sits at Top
                // 170, clear of the status label at 210.
                var btn = new iceBtn { ButtonText = captions[i], Left = 10, Top = 10 + i * 32 };
                // The toggles each have a group of their own; the three radios share group 10.
                btn.IsRadio = i >= 2 && i <= 4;
                btn.GroupIndex = btn.IsRadio ? 10 : i;
                btn.imgDefault = Solid(Color.Gray);
                btn.imgChecked = Solid(Color.SeaGreen);
                if (i == 5)
                {
                    btn.imgDisabled = Solid(Color.Firebrick);
                    btn.Enabled = false;
                }
                // btn is declared inside the loop, so each handler reads its own button. The label
                // keeps only the text of the latest event.
                btn.CheckedChanged += (s, e) => status.Text = "CheckedChanged: " + btn.ButtonText + (btn.Checked ? " checked" : " unchecked");
                btn.CheckClicked += (s, e) => status.Text = "CheckClicked: " + btn.ButtonText;
                form.Controls.Add(btn);
            }
            Application.Run(form);
        }
    }
}
