/*
 * Tests the watermarking form and ImageHelper.AddWaterText on blank white images. A run copies
 * every image, subfolders included, into a single new ModifiedImages_ folder under the target,
 * keeps each image's format and marks every copy. Transparency, rotation and spacing must each
 * visibly change the mark. The font and colour dialogs feed the form's fields, and each invalid
 * field stops the run with its own message before anything is written. Changed measures how much a
 * mark altered an image.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ResizePic;
using Xunit;

namespace Tests
{
    public class ResizePicTests
    {
        /// <summary>
        /// A 400 by 300 white image, its folder made first, so any drawn text shows up as changed
        /// pixels.
        /// </summary>
        static string MakeImage(string path, ImageFormat format)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (Bitmap bitmap = new Bitmap(400, 300))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                    graphics.Clear(Color.White);
                bitmap.Save(path, format);
            }
            return path;
        }

        /// <summary>
        /// Samples every second pixel each way: 400 by 300 gives 200 by 150, or 30000 samples. The
        /// sizes must match, as AddWaterText keeps the source size.
        /// </summary>
        static int Changed(string original, string copy)
        {
            using (Bitmap a = new Bitmap(original), b = new Bitmap(copy))
            {
                Assert.Equal(a.Size, b.Size);
                int changed = 0;
                for (int x = 0; x < a.Width; x += 2)
                    for (int y = 0; y < a.Height; y += 2)
                        if (a.GetPixel(x, y).ToArgb() != b.GetPixel(x, y).ToArgb())
                            changed++;
                return changed;
            }
        }

        [Fact]
        public void StartWatermarksEveryImageIntoAStampedFolder()
        {
            string source = Ui.NewFolder(), target = Ui.NewFolder();
            // A GIF is indexed, so AddWaterText has to draw it on a 32-bit copy before saving it
            // back as a GIF.
            var images = new[] { ("a.jpg", ImageFormat.Jpeg), ("b.png", ImageFormat.Png), (Path.Combine("sub", "c.gif"), ImageFormat.Gif) };
            foreach (var (name, format) in images)
                MakeImage(Path.Combine(source, name), format);
            // The source bytes are kept to show that only copies are written.
            byte[] before = File.ReadAllBytes(Path.Combine(source, "b.png"));
            Environment.CurrentDirectory = Ui.NewFolder();
            using (MainForm form = new MainForm())
            {
                form.Show();
                // Ends with the separator, as a drive root such as "C:\" does.
                Ui.Set(form, "sourcePath", source + Path.DirectorySeparatorChar);
                Ui.Set(form, "targetPath", target);
                Ui.Get<TextBox>(form, "tb_content").Text = "MARK";
                // The bar as a run on a folder with no images leaves it.
                Ui.Get<ProgressBar>(form, "pb_present").Maximum = 0;
                Assert.Empty(Ui.Click(form, "bt_start"));
            }
            // Exactly one new folder under target, holding the copies at their relative paths.
            string output = Directory.GetDirectories(target).Single();
            Assert.StartsWith("ModifiedImages_", Path.GetFileName(output));
            foreach (var (name, format) in images)
            {
                string copy = Path.Combine(output, name);
                // The copy keeps its format because AddWaterText saves with the source's
                // RawFormat.
                using (Image image = Image.FromFile(copy))
                    Assert.Equal(format.Guid, image.RawFormat.Guid);
                // More than 500 of the 30000 samples must differ, so each copy was marked.
                Assert.True(Changed(Path.Combine(source, name), copy) > 500, name);
            }
            Assert.Equal(before, File.ReadAllBytes(Path.Combine(source, "b.png")));
            // One log line per image.
            Assert.Equal(images.Length, File.ReadAllLines("log.csv").Length);
            // The run ends by handing the output folder to xdg-open.
            Assert.True(Ui.WasOpened(output));
        }

        [Fact]
        public void TransparencyRotationAndSpacingShapeTheWatermark()
        {
            string source = MakeImage(Path.Combine(Ui.NewFolder(), "a.png"), ImageFormat.Png);
            // Four outputs from one source, each differing from the solid one in a single setting.
            string clear = source + ".clear.png", solid = source + ".solid.png", turned = source + ".turned.png", sparse = source + ".sparse.png";
            using (Font font = new Font(FontFamily.GenericSansSerif, 20))
            {
                // Alpha 0 draws the text fully clear, so no sample may change.
                GarmevexCommon.ImageHelper.AddWaterText(source, "MARK", clear, font, Color.Red, 0, 10, 0);
                GarmevexCommon.ImageHelper.AddWaterText(source, "MARK", solid, font, Color.Red, 0, 10, 255);
                GarmevexCommon.ImageHelper.AddWaterText(source, "MARK", turned, font, Color.Red, 45, 10, 255);
                GarmevexCommon.ImageHelper.AddWaterText(source, "MARK", sparse, font, Color.Red, 0, 150, 255);
            }
            Assert.Equal(0, Changed(source, clear));
            // Some pixel in the centre column, x = 200, must be close to pure red. The tiles
            // repeat every text height plus 10 pixels, so the 300-pixel column crosses text.
            using (Bitmap bitmap = new Bitmap(solid))
                Assert.Contains(Enumerable.Range(0, 300).Select(y => bitmap.GetPixel(200, y)), p => p.R > 200 && p.G < 50);
            // A 45-degree turn moves the text, so the turned and upright copies must differ.
            Assert.True(Changed(solid, turned) > 500);
            // Spacing 150 instead of 10 adds 140 pixels between tiles each way, so fewer copies
            // fit and under half as many samples change.
            Assert.True(Changed(source, sparse) < Changed(source, solid) / 2);
        }

        [Fact]
        public void FontAndColorDialogsChangeTheWatermark()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                // The choices are preset because Ui.Answer only confirms the dialogs with OK.
                Ui.Get<FontDialog>(form, "fontDialog1").Font = new Font("WenQuanYi Zen Hei", 20, FontStyle.Italic);
                Ui.Get<ColorDialog>(form, "colorDialog1").Color = Color.Red;
                Ui.Click(form, "btn_font");
                Ui.Click(form, "btn_color");
                // The label joins the font's name, size and style with commas.
                Assert.Equal("WenQuanYi Zen Hei,20,Italic", Ui.Get<Label>(form, "lb_font").Text);
                Assert.Equal(20, Ui.Get<Font>(form, "font").Size);
                // Compared as ARGB values, since Color equality also compares names.
                Assert.Equal(Color.Red.ToArgb(), Ui.Get<Button>(form, "bt_color").BackColor.ToArgb());
                Assert.Equal(Color.Red.ToArgb(), Ui.Get<Color>(form, "color").ToArgb());
            }
        }

        [Fact]
        public void EachInvalidFieldStopsWithItsMessage()
        {
            string source = Ui.NewFolder(), target = Ui.NewFolder();
            MakeImage(Path.Combine(source, "a.png"), ImageFormat.Png);
            // Each case uses a new form with default fields and changes one field, so its message
            // shows which check failed. 361 and 256 probe the upper limits of 360 and 255.
            foreach (var (field, value, message) in new[] {
                ("tb_content", "", "Step 2: Please enter watermark text"),
                ("tb_trans", "", "Step 2: Please enter transparency value"),
                ("tb_repeat", "x", "Spacing must be an integer"),
                ("tb_rotate", "1.5", "Rotation angle must be an integer"),
                ("tb_rotate", "361", "Rotation angle must be between 0 and 360"),
                ("tb_trans", "256", "Transparency must be between 0 and 255") })
            {
                using (MainForm form = new MainForm())
                {
                    form.Show();
                    // Before the folders are set, the first click names step 1.
                    Assert.Equal(new[] { "Step 1: Please select the folder containing images" }, Ui.Click(form, "bt_start"));
                    Ui.Set(form, "sourcePath", source);
                    Ui.Set(form, "targetPath", target);
                    Ui.Get<TextBox>(form, field).Text = value;
                    Assert.Equal(new[] { message }, Ui.Click(form, "bt_start"));
                }
            }
            // No case may leave anything in target.
            Assert.Empty(Directory.GetFileSystemEntries(target));
        }
    }
}
