/*
 * Drives the viewer's palette form on the image from fe7_image and checks that each change reaches
 * the viewer's tileset_palette and the drawn TilesetImg; the YetiGraphics colour conversions are
 * also checked on their own. Controls, fields and private handlers are reached by reflection
 * through get and call from SyntheticRom. Buttons that open a file dialog are clicked by
 * click_with_file, which accepts the dialog from a timer, because the click does not return while
 * a modal window is up.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static GBAFE_Tilesets.Tests.SyntheticRom;

namespace GBAFE_Tilesets.Tests
{
    public class PaletteFormTests
    {
        /// <summary>
        /// Selects the loaded viewer's tileset and gives the palette form that the viewer created.
        /// </summary>
        static TilesetPaletteForm selected_palette_form(TilesetViewerForm form)
        {
            ((ListBox)get(form, "TilesetListBox")).SelectedIndex = 0;
            // Index 0 is the only tileset listed, since all three chapters in the image name
            // tileset 5; the palette form is read from the viewer after the selection.
            return (TilesetPaletteForm)get(form, "PaletteForm");
        }

        static void click(TilesetPaletteForm palette_form, string button)
        {
            ((Button)get(palette_form, button)).PerformClick();
        }

        /// <summary>
        /// Clicks a button that opens a file dialog, and accepts the dialog with path.
        /// </summary>
        static void click_with_file(TilesetPaletteForm palette_form, string button, string dialog, string path)
        {
            ((FileDialog)get(palette_form, dialog)).FileName = path;
            // A Windows Forms timer ticks on the UI thread, also inside the message loop that a
            // modal window runs, so it can act while the click below has not yet returned.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    var open = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (open != null)
                    {
                        // The timer is stopped before the click, so the modal form's AcceptButton
                        // is pressed only once.
                        timer.Stop();
                        ((Button)open.AcceptButton).PerformClick();
                    }
                };
                timer.Start();
                // The timer has to be started before the click, as the click does not come back
                // until the opened window is closed; if no modal form appears, the timer is
                // disposed once the click returns.
                click(palette_form, button);
            }
        }

        [Fact]
        public void edited_colour_goes_back_to_tileset_and_images()
        {
            using (var form = loaded_viewer(fe7_image()))
            {
                var palette_form = selected_palette_form(form);
                // The point (52, 36) lies in cell column 3, row 2 of 16-pixel cells, which selects
                // colour 2 * 16 + 3 = 35, the colour that SyntheticRom sets.
                call(palette_form, "PalettePictureBox_MouseDown", null,
                    new MouseEventArgs(MouseButtons.Left, 1, 3 * 16 + 4, 2 * 16 + 4, 0));
                var selector = get(palette_form, "colorSelector1");
                // Pixel (3, 4) is in the left half of tile 1 in metatile 0, drawn with colour 3 of
                // palette 2, that is entry 35.
                Func<Color> shown = () => ((Bitmap)get(form, "TilesetImg")).GetPixel(3, 4);
                Color before = ((Color[])get(form, "tileset_palette"))[35];

                ((NumericUpDown)get(selector, "RedSpinner")).Value = 10;
                // The red spinner counts 5-bit levels, so 10 becomes 10 << 3 = 80, and green and
                // blue keep their values.
                Assert.Equal(Color.FromArgb(80, before.G, before.B).ToArgb(), ((Color[])get(form, "tileset_palette"))[35].ToArgb());
                Assert.Equal(Color.FromArgb(80, before.G, before.B).ToArgb(), shown().ToArgb());

                ((NumericUpDown)get(selector, "LightnessSpinner")).Value = 0;
                // Lightness 0 gives black whatever the hue.
                Assert.Equal(Color.Black.ToArgb(), shown().ToArgb());

                ((NumericUpDown)get(selector, "ValueSpinner")).Value = 255;
                // Full value comes out as grey at 248 in each channel, which is the top 5-bit
                // level 31 shifted left by 3.
                Assert.Equal(Color.FromArgb(248, 248, 248).ToArgb(), shown().ToArgb());
            }
        }

        [Theory]
        [InlineData(30, 255, 127, 0)]
        [InlineData(90, 127, 255, 0)]
        [InlineData(150, 0, 255, 127)]
        [InlineData(210, 0, 127, 255)]
        [InlineData(270, 127, 0, 255)]
        [InlineData(330, 255, 0, 127)]
        [InlineData(-30, 255, 0, 127)]
        public void hue_sectors_give_same_colours_in_hsl_and_hsv(double hue, int r, int g, int b)
        {
            // Each row is the middle of one 60-degree hue sector, where one channel is half way;
            // that channel comes out as 127, not 128, and -30 wraps round to the same colour as
            // 330.
            Assert.Equal(Color.FromArgb(r, g, b), YetiGraphics.color_from_hsl(hue, 1, 0.5));
            Assert.Equal(Color.FromArgb(r, g, b), YetiGraphics.color_from_hsv(hue, 1, 1));
        }

        [Fact]
        public void colour_rules_for_greys_and_bit_depths()
        {
            Assert.Equal(Color.FromArgb(0, 0, 0), YetiGraphics.color_from_hsl(40, 1, 0));
            Assert.Equal(Color.FromArgb(0, 0, 0), YetiGraphics.color_from_hsv(40, 1, 0));
            // Grey at half lightness is 127.5 in 8 bits; cut to five bits it is level 15, shown as
            // 15 << 3 = 120.
            Assert.Equal(Color.FromArgb(120, 120, 120), YetiGraphics.color_from_hsl(40, 0, 0.5, Color_Bit_Depth.R5G5B5));
            Assert.Equal(Color.FromArgb(120, 120, 120), YetiGraphics.color_from_hsv(40, 0, 0.5, Color_Bit_Depth.R5G5B5));

            // R5G6B5 has 32, 64 and 32 levels for red, green and blue; alpha is not part of it and
            // reports 256.
            Assert.Equal(new[] { 32, 64, 32, 256 }, new[] { Color_Channels.Red, Color_Channels.Green, Color_Channels.Blue, Color_Channels.Alpha }
                .Select(c => YetiGraphics.channel_bit_depth(Color_Bit_Depth.R5G6B5, c)));
            // Going from R5G5B5 to R8G8B8 keeps the top five bits of each channel: 255 becomes
            // 248, 130 (binary 10000010) becomes 128 and 7 becomes 0.
            Assert.Equal(Color.FromArgb(248, 128, 0),
                YetiGraphics.convert_color_bit_depth(Color.FromArgb(255, 130, 7), Color_Bit_Depth.R5G5B5, Color_Bit_Depth.R8G8B8));
        }

        [Fact]
        public void clipboard_copies_hex_and_pastes_images()
        {
            using (var form = loaded_viewer(fe7_image()))
            {
                var palette_form = selected_palette_form(form);
                click(palette_form, "CopyPaletteHexButton");
                Assert.Equal(string.Concat(YetiGraphics.color_array_to_hex(palette_form.palette).Select(x => x.ToString("X2"))),
                    Clipboard.GetText());
                // Each palette byte becomes two hex digits, so 640 characters are 320 bytes, the
                // size of a palette block in the synthetic image.
                Assert.Equal(640, Clipboard.GetText().Length);

                var copied = palette_form.palette;
                click(palette_form, "CopyPaletteImageButton");
                var palettes = (ListBox)get(form, "PaletteListBox");
                // 1 - index switches between the two palettes listed for the tileset.
                palettes.SelectedIndex = 1 - palettes.SelectedIndex;
                Assert.NotEqual(copied, palette_form.palette);
                click(palette_form, "PastePaletteImageButton");
                Assert.Equal(copied, palette_form.palette);
                Assert.Equal(copied, (Color[])get(form, "tileset_palette"));

                // A 16 by 9 image holds 144 pixels against the palette's 160 colours, and pasting
                // it leaves the palette unchanged.
                Clipboard.SetDataObject(new DataObject(new Bitmap(16, 9)));
                click(palette_form, "PastePaletteImageButton");
                Assert.Equal(copied, palette_form.palette);
            }
        }

        [Fact]
        public void save_and_load_palette_files()
        {
            using (var form = loaded_viewer(fe7_image()))
            {
                var palette_form = selected_palette_form(form);
                var saved = palette_form.palette;
                // A fresh file name, so that no file from an earlier run is read back.
                string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bin");
                click_with_file(palette_form, "SavePaletteButton", "PaletteSaveDialog", path);
                // The saved file holds exactly the bytes that color_array_to_hex gives for the
                // palette.
                Assert.Equal(YetiGraphics.color_array_to_hex(saved), File.ReadAllBytes(path));

                var palettes = (ListBox)get(form, "PaletteListBox");
                palettes.SelectedIndex = 1 - palettes.SelectedIndex;
                click_with_file(palette_form, "LoadPaletteButton", "PaletteOpenDialog", path);
                Assert.Equal(saved, palette_form.palette);
                Assert.Equal(saved, (Color[])get(form, "tileset_palette"));

                // A file of 0x13E bytes, two short of a palette block, is refused on load, and the
                // palette stays as it was.
                File.WriteAllBytes(path, new byte[0x13E]);
                click_with_file(palette_form, "LoadPaletteButton", "PaletteOpenDialog", path);
                Assert.Equal(saved, palette_form.palette);
            }
        }
    }
}
