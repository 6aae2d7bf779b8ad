/*
 * xUnit tests that drive iceBtn the way a program does. Buttons are placed on a shown form, and
 * clicks reach the named child controls through their protected OnClick. Log records event order
 * with the Checked value at the moment each event fires. Shown and ShownColour read back the
 * picture the button displays. Each test checks state, event sequence, displayed image or layout,
 * and disposes its form with using.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace IceControls.Tests
{
    public class iceBtnTests
    {
        /// <summary>
        /// The size parameter lets tests give images of 4, 20 or 40 pixels and check how the button
        /// resizes.
        /// </summary>
        static Bitmap Solid(Color color, int size)
        {
            var bitmap = new Bitmap(size, size);
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(color);
            }
            return bitmap;
        }

        /// <summary>
        /// Every button starts with a red default image and a lime checked image, so ShownColour
        /// can tell the two states apart. Tests add a disabled image only where they need one.
        /// </summary>
        static iceBtn Button(string text, bool isRadio, int groupIndex)
        {
            var btn = new iceBtn { ButtonText = text, IsRadio = isRadio, GroupIndex = groupIndex };
            btn.imgDefault = Solid(Color.Red, 20);
            btn.imgChecked = Solid(Color.Lime, 20);
            return btn;
        }

        // The buttons are placed in a form that is shown, as a program does.
        static Form Show(params Control[] controls)
        {
            var form = new Form();
            form.Controls.AddRange(controls);
            form.Show();
            return form;
        }

        // Raises Click on the inner PictureBox ("imgMain") or Label ("lblTitle"), through the control's own wiring.
        static void Click(iceBtn btn, string part)
        {
            // OnClick is protected on Control, so it is fetched with NonPublic | Instance and
            // invoked on the child found by name. An unknown name gives a null target, and Invoke
            // then throws.
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(btn.Controls[part], new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// The list keeps events in the order they are raised. Each entry shows Checked as it was
        /// during that event, such as "changed True" followed by "clicked True".
        /// </summary>
        static List<string> Log(iceBtn btn)
        {
            var log = new List<string>();
            btn.CheckedChanged += (s, e) => log.Add("changed " + btn.Checked);
            btn.CheckClicked += (s, e) => log.Add("clicked " + btn.Checked);
            return log;
        }

        static Image Shown(iceBtn btn)
        {
            // Returns whatever the PictureBox named imgMain displays right now, which can be null.
            return ((PictureBox)btn.Controls["imgMain"]).Image;
        }

        // The colour the button shows, by its strongest channel.
        static string ShownColour(iceBtn btn)
        {
            // Pixel (1, 1) lies inside even the smallest 20-pixel fill. Red (255,0,0) maps to
            // "red", Lime (0,255,0) to "green" and Blue to "blue". Any other colour falls through
            // to Color.ToString.
            Color c = ((Bitmap)Shown(btn)).GetPixel(1, 1);
            return c.R > 200 ? "red" : c.G > 200 ? "green" : c.B > 200 ? "blue" : c.ToString();
        }

        /// <summary>
        /// A click on either the picture or the caption is expected to flip Checked and raise
        /// CheckedChanged, then CheckClicked. A disabled button must ignore the click entirely, so
        /// the log stays at 4 entries.
        /// </summary>
        [Fact]
        public void ToggleClickChecksThenUnchecksAndDisabledIgnoresIt()
        {
            var btn = Button("toggle", false, 1);
            var log = Log(btn);
            using (Show(btn))
            {
                Click(btn, "imgMain");
                Assert.True(btn.Checked);
                Click(btn, "lblTitle");
                Assert.False(btn.Checked);
                Assert.Equal(new[] { "changed True", "clicked True", "changed False", "clicked False" }, log);

                btn.Enabled = false;
                Click(btn, "imgMain");
                Assert.False(btn.Checked);
                Assert.Equal(4, log.Count);
            }
        }

        /// <summary>
        /// Clicking a radio that is already checked is expected to raise no event at all, not even
        /// CheckClicked.
        /// </summary>
        [Fact]
        public void RadioClickChecksAndSecondClickChangesNothing()
        {
            var btn = Button("radio", true, 1);
            var log = Log(btn);
            using (Show(btn))
            {
                Click(btn, "imgMain");
                Click(btn, "lblTitle");
                Assert.True(btn.Checked);
                Assert.Equal(new[] { "changed True", "clicked True" }, log);
            }
        }

        [Fact]
        public void CheckingUnchecksOnlyItsGroupInTheSameParent()
        {
            // a and b share group 1 in the form, other is a toggle in group 2, and elsewhere is in
            // group 1 but inside a panel. Checking b should clear only a. b's handler is attached
            // after the earlier clicks, so the log gets only b's own change.
            iceBtn a = Button("a", true, 1), b = Button("b", true, 1), other = Button("other", false, 2), elsewhere = Button("elsewhere", true, 1);
            var panel = new Panel();
            panel.Controls.Add(elsewhere);
            var log = Log(a);
            using (Show(a, b, other, panel))
            {
                Click(a, "imgMain");
                Click(other, "imgMain");
                Click(elsewhere, "imgMain");
                b.CheckedChanged += (s, e) => log.Add("b changed " + b.Checked);
                Click(b, "imgMain");
                Assert.False(a.Checked);
                Assert.True(b.Checked);
                Assert.True(other.Checked);
                Assert.True(elsewhere.Checked);
                // The cleared sibling raises CheckedChanged before the clicked one does.
                Assert.Equal(new[] { "changed True", "clicked True", "changed False", "b changed True" }, log);
            }
        }

        [Fact]
        public void ShownImageFollowsTheState()
        {
            // Expected images: red by default, green once checked, blue while disabled, and green
            // again when re-enabled. plain has no disabled image and keeps showing red when
            // disabled.
            var btn = Button("images", false, 1);
            btn.imgDisabled = Solid(Color.Blue, 20);
            var plain = Button("plain", false, 2);
            using (Show(btn, plain))
            {
                Assert.Equal("red", ShownColour(btn));
                Click(btn, "imgMain");
                Assert.Equal("green", ShownColour(btn));
                btn.Enabled = false;
                Assert.Equal("blue", ShownColour(btn));
                btn.Enabled = true;
                Assert.Equal("green", ShownColour(btn));

                plain.Enabled = false;
                Assert.Equal("red", ShownColour(plain));
            }
        }

        [Fact]
        public void ImagesCanChangeSizeAndBeCleared()
        {
            // A 40-pixel default image should resize the picture and the button's height. Clearing
            // the disabled image while disabled and checked falls back to the checked image.
            // Clearing that leaves nothing shown, even though a default image is still set.
            var btn = Button("sizes", false, 1);
            using (Show(btn))
            {
                btn.imgDefault = Solid(Color.Red, 40);
                Assert.Equal(new Size(40, 40), btn.imgDefault.Size);
                Assert.Equal(new Size(40, 40), Shown(btn).Size);
                Assert.Equal(40, btn.Height);

                btn.imgChecked = Solid(Color.Lime, 40);
                btn.imgDisabled = Solid(Color.Blue, 40);
                Click(btn, "imgMain");
                btn.Enabled = false;
                Assert.Equal("blue", ShownColour(btn));
                btn.imgDisabled = null;
                Assert.Null(btn.imgDisabled);
                Assert.Equal("green", ShownColour(btn));
                btn.imgChecked = null;
                Assert.Null(btn.imgChecked);
                Assert.Null(Shown(btn));
                btn.imgDefault = null;
                Assert.Null(btn.imgDefault);
            }
        }

        [Fact]
        public void CaptionStandsRightOfTheImageCentredOnIt()
        {
            // The caption should sit 2 pixels right of the picture with vertical centres within 1
            // pixel. Height is expected to follow the taller part: 40 for the 40-pixel image, and
            // the label's own height for the 4-pixel one.
            iceBtn tall = new iceBtn { imgDefault = Solid(Color.Red, 40) }, flat = new iceBtn { imgDefault = Solid(Color.Red, 4) };
            using (Show(tall, flat))
            {
                tall.ButtonText = "Hello";
                Control img = tall.Controls["imgMain"], lbl = tall.Controls["lblTitle"];
                Assert.Equal("Hello", lbl.Text);
                Assert.Equal(img.Right + 2, lbl.Left);
                Assert.InRange(lbl.Top + lbl.Height / 2.0 - (img.Top + img.Height / 2.0), -1, 1);
                Assert.Equal(40, tall.Height);
                Assert.Equal(flat.Controls["lblTitle"].Height, flat.Height);
            }
        }
    }
}
