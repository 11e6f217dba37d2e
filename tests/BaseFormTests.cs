/*
 * Exercises BaseForm through TestForm, a subclass that counts its Cancel and ChangeLanguage calls
 * and looks up title-bar parts by name. Each test builds a form, sets IniSettings or form
 * properties, and checks the resulting title bar, drawing panel, colours, fonts or window state.
 * Events are raised by reflection on the protected On... methods, so no real clicks are needed,
 * though the drag test moves the real cursor. IniSettings is static, so values set by one test
 * stay in place for the tests after it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using SOLRINIX.Bases.Controls;
using SOLRINIX.Initializer;
using Xunit;

// The forms share IniSettings and one display, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SOLRINIX.Bases.Controls.Tests
{
    public class BaseFormTests
    {
        // The placeholder pictures differ in size only: max.png is 18 pixels wide, resd.png 19.
        private const int MaxImageWidth = 18;
        private const int RestoreImageWidth = 19;

        /// <summary>
        /// A form derived from BaseForm as a program would write it, counting its Cancel and
        /// ChangeLanguage calls.
        /// </summary>
        private class TestForm : BaseForm
        {
            /// <summary>
            /// Incremented by the Cancel override, so tests can confirm that both the close button
            /// and Escape reach Cancel.
            /// </summary>
            public int Cancels;
            /// <summary>
            /// Incremented on every ChangeLanguage call; one load is expected to make exactly one.
            /// </summary>
            public int LanguageChanges;

            public TestForm()
            {
                this.Size = new Size(300, 200);
            }

            public override void Cancel(object sender, EventArgs e)
            {
                this.Cancels++;
                // Calls the base so its closing behaviour still runs; the Escape test relies on
                // this to find the form disposed.
                base.Cancel(sender, e);
            }

            public override void ChangeLanguage()
            {
                // Does not call the base, so a language update only changes the count.
                this.LanguageChanges++;
            }

            public Control Part(string name)
            {
                // Finds a title-bar child by its control name, such as titleName or titleMax; an
                // unknown name gives null.
                return this.titleControl.Controls[name];
            }
        }

        /// <summary>
        /// Raises a control's event as Windows Forms does, through its protected On... method.
        /// </summary>
        private static void Raise(Control ctl, string method, EventArgs e)
        {
            // Picks the overload whose single parameter exactly matches the runtime type of e, so
            // MouseEventArgs selects OnMouseDown(MouseEventArgs) and EventArgs selects
            // OnClick(EventArgs).
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(ctl, new object[] { e });
        }

        private static MouseEventArgs LeftButton()
        {
            // Left button, one click, at (10, 10), no wheel delta; the drag expectations follow
            // Cursor.Position, not these coordinates.
            return new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0);
        }

        [Fact]
        public void CaptionShowsTextWithTheModeSuffixOfTheLanguage()
        {
            using (TestForm form = new TestForm())
            {
                // The caption is expected to be Text, a hyphen and the mode name in the current
                // language, even before the form is shown.
                IniSettings.AppsLanguage = LngType.Chinese;
                form.OperState = ActionType.Audit;
                form.Text = "Orders";
                Assert.Equal("Orders-审核", form.Part("titleName").Text);

                IniSettings.AppsLanguage = LngType.English;
                form.OperState = ActionType.Edit;
                form.Text = "Orders";
                form.Show();
                Assert.Equal("Orders-Edit", form.Part("titleName").Text);

                // Non is expected to add no suffix, leaving just the text.
                form.OperState = ActionType.Non;
                form.Text = "Orders";
                Assert.Equal("Orders", form.Part("titleName").Text);
            }
        }

        [Fact]
        public void LoadAndRefreshApplyTheSettings()
        {
            // The settings are set before Show because the form is expected to apply them when it
            // loads.
            IniSettings.AppsColor = Color.Beige;
            IniSettings.TitleBackColor = Color.Navy;
            IniSettings.ButtonForeColor = Color.Yellow;
            IniSettings.ButtonBackColor = Color.Green;
            IniSettings.ButtonDownColor = Color.Red;
            IniSettings.AppsFont = new Font(FontFamily.GenericSansSerif, 14f);
            // A null title icon is expected to give the blank 128-pixel-wide picture checked
            // below.
            IniSettings.TitleIcon = null;
            using (TestForm form = new TestForm())
            {
                TextBox box = new TextBox();
                Button button = new Button();
                Panel locked = new Panel();
                // A Tag of LOCKFONT marks a container whose children keep its font, so lockedBox
                // stays at 7 points while box takes the 14-point app font.
                locked.Tag = "LOCKFONT";
                locked.Font = new Font(FontFamily.GenericSerif, 7f);
                TextBox lockedBox = new TextBox();
                locked.Controls.Add(lockedBox);
                form.pnlDrawing.Controls.AddRange(new Control[] { box, button, locked });

                form.Show();

                Assert.Equal(Color.Beige, form.BackColor);
                Assert.Equal(Color.Navy, form.titleControl.BackColor);
                Assert.Equal(1, form.LanguageChanges);
                Assert.Equal(14f, box.Font.Size);
                Assert.Equal(7f, lockedBox.Font.Size);
                Assert.Equal(128, ((PictureBox)form.Part("titleIcon")).Image.Width);

                Assert.Equal(Color.Yellow, button.ForeColor);
                Assert.Equal(Color.Green, button.BackColor);
                // Pressing is expected to put the back colour (Green) in front and the down colour
                // (Red) behind. Releasing keeps Green in front and moves the fore colour (Yellow)
                // behind, so the two setting colours end up swapped.
                Raise(button, "OnMouseDown", LeftButton());
                Assert.Equal(Color.Green, button.ForeColor);
                Assert.Equal(Color.Red, button.BackColor);
                Raise(button, "OnMouseUp", LeftButton());
                Assert.Equal(Color.Green, button.ForeColor);
                Assert.Equal(Color.Yellow, button.BackColor);
                // Disabling is expected to restore the setting colours, Yellow on Green.
                button.Enabled = false;
                Assert.Equal(Color.Yellow, button.ForeColor);
                Assert.Equal(Color.Green, button.BackColor);

                // Refresh is expected to reapply AppsFont to the panel's controls, so the change
                // to 10 points shows without reloading.
                IniSettings.AppsFont = new Font(FontFamily.GenericSansSerif, 10f);
                form.Refresh();
                Assert.Equal(10f, box.Font.Size);
            }
        }

        [Fact]
        public void TitleButtonsMinimizeMaximizeRestoreAndClose()
        {
            using (TestForm form = new TestForm())
            {
                PictureBox max = (PictureBox)form.Part("titleMax");
                Assert.Equal(MaxImageWidth, max.Image.Width);

                // Each click on max toggles between Maximized and Normal and swaps its picture,
                // which the test tells apart by width.
                Raise(max, "OnClick", EventArgs.Empty);
                Assert.Equal(FormWindowState.Maximized, form.WindowState);
                Assert.Equal(RestoreImageWidth, max.Image.Width);

                Raise(max, "OnClick", EventArgs.Empty);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
                Assert.Equal(MaxImageWidth, max.Image.Width);

                Raise(form.Part("titleMin"), "OnClick", EventArgs.Empty);
                Assert.Equal(FormWindowState.Minimized, form.WindowState);

                // Close is expected to go through Cancel, counted once.
                Raise(form.Part("titleClose"), "OnClick", EventArgs.Empty);
                Assert.Equal(1, form.Cancels);
            }
        }

        [Fact]
        public void BorderStylesShapeTheTitleBar()
        {
            using (TestForm form = new TestForm())
            {
                Control caption = form.Part("titleName");
                // With a fixed border, double-clicking the caption is expected to leave the window
                // Normal; only Sizable toggles maximize.
                form.FormBorderStyle = FormBorderStyle.FixedSingle;
                Raise(caption, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
                form.FormBorderStyle = FormBorderStyle.Sizable;
                Raise(caption, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal(FormWindowState.Maximized, form.WindowState);
                Raise(caption, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal(FormWindowState.Normal, form.WindowState);

                form.Show();
                // No border is expected to hide the whole title bar, and FixedSingle brings it
                // back without minimize or maximize buttons.
                form.FormBorderStyle = FormBorderStyle.None;
                Assert.False(form.titleControl.Visible);

                form.FormBorderStyle = FormBorderStyle.FixedSingle;
                Assert.True(form.titleControl.Visible);
                Assert.False(form.Part("titleMin").Visible);
                Assert.False(form.Part("titleMax").Visible);

                // For tool windows, the icon, minimize and maximize parts are expected to stay
                // hidden even when ShowIcon, MinimizeBox and MaximizeBox are set to true after the
                // style.
                foreach (FormBorderStyle style in new[] { FormBorderStyle.FixedToolWindow, FormBorderStyle.SizableToolWindow })
                {
                    form.FormBorderStyle = style;
                    form.ShowIcon = true;
                    form.MinimizeBox = true;
                    form.MaximizeBox = true;
                    Assert.False(form.Part("titleIcon").Visible);
                    Assert.False(form.Part("titleMin").Visible);
                    Assert.False(form.Part("titleMax").Visible);
                }
            }
        }

        [Fact]
        public void DraggingTheCaptionMovesAndSnapsTheForm()
        {
            using (TestForm form = new TestForm())
            {
                form.Show();
                form.Location = new Point(200, 150);
                Control caption = form.Part("titleName");

                // Worked case: the form is at (200, 150), and pressing with the cursor at (250,
                // 160) keeps an offset of (50, 10). Moving the cursor to (290, 230) then puts the
                // form at (290 - 50, 230 - 10) = (240, 220).
                Cursor.Position = new Point(250, 160);
                Raise(caption, "OnMouseDown", LeftButton());
                Cursor.Position = new Point(290, 230);
                Raise(caption, "OnMouseMove", LeftButton());
                Assert.Equal(new Point(240, 220), form.Location);

                // Releasing near the left screen edge (x = 3) is expected to snap Left to 0 while
                // Top stays 220.
                Cursor.Position = new Point(3, 230);
                Raise(caption, "OnMouseUp", LeftButton());
                Assert.Equal(new Point(0, 220), form.Location);

                // A second release near the top edge (y = 3) snaps Top to 0, with no new press
                // before it.
                Cursor.Position = new Point(100, 3);
                Raise(caption, "OnMouseUp", LeftButton());
                Assert.Equal(0, form.Top);
            }
        }

        [Fact]
        public void EscapeClosesTheFormThroughCancel()
        {
            // Not in a using block, because Cancel is expected to close and dispose the form,
            // which the last assertion checks.
            TestForm form = new TestForm();
            TextBox box = new TextBox();
            form.pnlDrawing.Controls.Add(box);
            form.Show();
            box.Focus();

            // The key comes to the focused box as a WM_KEYDOWN, and KeyPreview hands it to the form.
            object[] key = { Message.Create(box.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero) };
            typeof(Control).GetMethod("ProcessKeyMessage", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, key);

            Assert.Equal(1, form.Cancels);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void LoadBackgroundUsesTheImageBesideTheExecutable()
        {
            // The loader is expected to read Image\background.png beside the executable.
            string folder = Path.Combine(Application.StartupPath, "Image");
            string file = Path.Combine(folder, "background.png");
            using (TestForm form = new TestForm())
            using (Bitmap before = new Bitmap(2, 2))
            {
                // While that file is absent, LoadBackground is expected to leave the existing
                // image in place.
                form.pnlDrawing.BackgroundImage = before;
                form.LoadBackground(form.pnlDrawing, ImageLayout.Center);
                Assert.Same(before, form.pnlDrawing.BackgroundImage);

                // Records whether the folder was created here, so cleanup removes only what this
                // test made.
                bool made = !Directory.Exists(folder);
                Directory.CreateDirectory(folder);
                using (Bitmap picture = new Bitmap(5, 4))
                {
                    // A 5 by 4 PNG makes the loaded image recognisable by its size.
                    picture.Save(file, ImageFormat.Png);
                }
                try
                {
                    form.LoadBackground(form.pnlDrawing, ImageLayout.Center);
                    Assert.Equal(new Size(5, 4), form.pnlDrawing.BackgroundImage.Size);
                    Assert.Equal(ImageLayout.Center, form.pnlDrawing.BackgroundImageLayout);
                }
                finally
                {
                    File.Delete(file);
                    if (made)
                    {
                        Directory.Delete(folder);
                    }
                }
            }
        }
    }
}
