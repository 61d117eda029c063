/*
 * Checks the viewer's main form on images built by SyntheticRom: the table presets and custom
 * tables chosen per game, the list of unique tilesets, raw and assembled drawing in the chosen
 * palette, fog, adding and removing palettes, and the terrain table copied to the clipboard.
 * TilesetProcessing, FEGraphics and TilesetData are also called directly. Private controls and
 * fields are reached by reflection through get and call, so renaming them breaks these tests at
 * run time, not at build.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Nintenlord.ROMHacking.GBA;
using Xunit;
using static GBAFE_Tilesets.Tests.SyntheticRom;

namespace GBAFE_Tilesets.Tests
{
    public class ViewerTests
    {
        /// <summary>
        /// Same unpacking as GBAPalette.ToPalette: five bits per channel, red lowest, each shifted
        /// left by 3.
        /// </summary>
        static Color color_of(int c)
        {
            return Color.FromArgb((c & 0x1F) << 3, (c >> 5 & 0x1F) << 3, (c >> 10 & 0x1F) << 3);
        }

        [Fact]
        public void start_shows_palette_form_with_fe7_chosen()
        {
            using (var form = new TilesetViewerForm())
            {
                form.Show();
                Application.DoEvents();
                Assert.True(((Form)get(form, "PaletteForm")).Visible);
                Assert.Equal("FE7", ((ComboBox)get(form, "VersionComboBox")).Text);
                // The FE7 preset fills the boxes with eight hex digits after 0x, matching
                // FE7_MAIN_TABLE and FE7_CHAPTER_TABLE.
                Assert.Equal("0x00C9C9C8", ((TextBox)get(form, "MainChapterTextBox")).Text);
                Assert.Equal("0x00C9A200", ((TextBox)get(form, "ChapterDataTextBox")).Text);
            }
        }

        [Fact]
        public void load_lists_each_tileset_once_with_its_palettes()
        {
            using (var form = loaded_viewer(fe7_image()))
            {
                // Chapters 0 and 2 give indices 1, 2, 3, 5 and chapter 1 gives 1, 2, 4, 5; all
                // name tileset 5 with graphics 1 and 2, so a single entry results, holding
                // palettes 3 and 4.
                Assert.Equal(new[] { "Tileset 05; Graphics 01,02; 2 entries" },
                    ((ListBox)get(form, "TilesetListBox")).Items.Cast<string>());
            }
        }

        [Fact]
        public void load_with_custom_tables()
        {
            using (var form = new TilesetViewerForm())
            {
                // Index 3 is the choice whose table boxes can be edited; the text 40 has no 0x and
                // is still read as 0x40, where image put the chapter records.
                form.Show();
                ((ComboBox)get(form, "VersionComboBox")).SelectedIndex = 3;
                ((TextBox)get(form, "MainChapterTextBox")).Text = "0x100";
                ((TextBox)get(form, "ChapterDataTextBox")).Text = "40";
                ((NumericUpDown)get(form, "ChapterCountSpinner")).Value = 3;
                ((NumericUpDown)get(form, "ChapterLengthSpinner")).Value = 8;
                call(form, "load_game", write(image(0x100, 0x40, 8, 0x4000)));
                Assert.Equal(new[] { "Tileset 05; Graphics 01,02; 2 entries" },
                    ((ListBox)get(form, "TilesetListBox")).Items.Cast<string>());
            }
        }

        [Fact]
        public void image_shorter_than_tables_has_no_tilesets()
        {
            var rom = new GBAROM();
            rom.OpenROM(write(new byte[0x1000]));
            // 0x1000 bytes end long before FE7's tables at 0xC9A200 and 0xC9C9C8, so
            // get_unique_tilesets gives null rather than a list.
            Assert.Null(TilesetProcessing.get_unique_tilesets(rom, FEVersion.FE7,
                TilesetProcessing.DEFAULT_CHAPTER_DATA[FEVersion.FE7]));
        }

        [Fact]
        public void view_draws_raw_and_assembled_tiles_in_palette_colours()
        {
            using (var form = loaded_viewer(fe7_image()))
            {
                ((ListBox)get(form, "TilesetListBox")).SelectedIndex = 0;
                var palettes = (ListBox)get(form, "PaletteListBox");
                // Pal 04 is found by its name, since the test does not fix the order of the list.
                int pal_4 = palettes.Items.IndexOf("Pal 04");
                palettes.SelectedIndex = pal_4;
                var assembled = (Bitmap)get(form, "TilesetImg");
                var raw = (Bitmap)get(form, "RawTilesetImg");
                Assert.Equal(new Size(512, 512), assembled.Size);
                Assert.Equal(new Size(256, 256), raw.Size);
                // Metatile 0's top-left entry 0x2001 is tile 1 with palette 2, so pixel (3, 4), in
                // that tile's left half, is colour 3 of row 2, which is entry 35 of palette 4.
                Assert.Equal(color_of(COLOR_35_PAL_4).ToArgb(), assembled.GetPixel(3, 4).ToArgb());
                // In the raw image, tile 1 is the second tile of the top row, at x 8 to 15.
                Assert.Equal(color_of(COLOR_35_PAL_4).ToArgb(), raw.GetPixel(8 + 3, 4).ToArgb());
                // Palettes from 5 up show the magenta slots; bit 10 mirrors the tile left to right.
                Assert.Equal(Color.Magenta.ToArgb(), assembled.GetPixel(32 + 3, 4).ToArgb());
                // Metatile 3, entry 0x2401 at x 48 to 63, sets bit 10, so the colour-3 half moves
                // to the right: column 3 becomes 7 - 3 = 4.
                Assert.Equal(color_of(COLOR_35_PAL_4).ToArgb(), assembled.GetPixel(48 + 4, 4).ToArgb());
                Assert.NotEqual(color_of(COLOR_35_PAL_4).ToArgb(), assembled.GetPixel(48 + 3, 4).ToArgb());

                palettes.SelectedIndex = 1 - pal_4;
                // With palette 3 selected, the same pixel shows that palette's entry 35 instead.
                Assert.Equal(color_of(COLOR_35).ToArgb(), ((Bitmap)get(form, "TilesetImg")).GetPixel(3, 4).ToArgb());

                // A tile whose last column would fall on the right edge is not drawn into the next row.
                using (var edge = new Bitmap(16, 16, System.Drawing.Imaging.PixelFormat.Format8bppIndexed))
                {
                    var palette = (Color[])get(form, "tileset_palette");
                    TilesetProcessing.set_tileset_palette(edge, palette);
                    FEGraphics.copy_indexed_subtile(edge, new Point(9, 0), (Bitmap)get(form, "RawTilesetImg"), 1, 0, true, false, palette);
                    // Placed at x 9 on a 16-wide bitmap, the tile's last column would land on x
                    // 16; pixel (0, 1) keeps entry 0 instead of taking it.
                    Assert.Equal(palette[0].ToArgb(), edge.GetPixel(0, 1).ToArgb());
                }
            }
        }

        [Fact]
        public void terrain_stats_button_copies_fe7_table()
        {
            var rom = fe7_image();
            // Six rows of 0x41 bytes from 0xBE44F9 get 10 to 15 at byte 1, the Plains column.
            for (int row = 0; row < 6; row++)
                rom[0xBE44F9 + row * 0x41 + 1] = (byte)(10 + row);
            // Three further tables, at 0xBE3888 and at 0x451 and 0x861 past it, get 1, 2 and 3 at
            // byte 1.
            rom[0xBE3888 + 1] = 1;
            rom[0xBE3888 + 0x451 + 1] = 2;
            rom[0xBE3888 + 0x861 + 1] = 3;
            using (var form = loaded_viewer(rom))
            {
                var button = (Button)get(form, "TerrainStatsButton");
                button.PerformClick();
                var lines = Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.None);
                // The header's non-empty fields, less two, count 15 columns.
                Assert.Equal(15, lines[0].Split('\t').Count(x => x.Length > 0) - 2);
                string zeros = string.Concat(Enumerable.Repeat("0\t", 14));
                // Rows 0 and 3 give Avo its 10 and 13, rows 1 and 4 give Def, rows 2 and 5 give
                // Res; the three further tables give Clear, Rain and Snow. The other fourteen
                // columns are zero, as is the rest of the image.
                Assert.Equal("Plains\tAvo:\t10\t13\tClear:\t1\t" + zeros, lines[4]);
                Assert.Equal("\tDef:\t11\t14\tRain:\t2\t" + zeros, lines[5]);
                Assert.Equal("\tRes:\t12\t15\tSnow:\t3\t" + zeros, lines[6]);

                ((ComboBox)get(form, "VersionComboBox")).SelectedIndex = 0;
                // Choosing version index 0 disables the terrain button.
                Assert.False(button.Enabled);
            }
        }

        [Fact]
        public void choosing_a_game_locks_or_unlocks_its_table_boxes()
        {
            using (var form = new TilesetViewerForm())
            {
                var version = (ComboBox)get(form, "VersionComboBox");
                var main = (TextBox)get(form, "MainChapterTextBox");
                var count = (NumericUpDown)get(form, "ChapterCountSpinner");
                version.SelectedIndex = 3;
                // Index 3 leaves the table boxes editable.
                Assert.False(main.ReadOnly);
                Assert.True(main.Enabled && count.Enabled);

                version.SelectedIndex = 2;
                // Index 2 locks the boxes and fills in its own tables, a chapter count of 0x4F and
                // a chapter length of 0x94.
                Assert.True(main.ReadOnly);
                Assert.False(main.Enabled || count.Enabled);
                Assert.Equal("0x008B363C", main.Text);
                Assert.Equal("0x008B0890", ((TextBox)get(form, "ChapterDataTextBox")).Text);
                Assert.Equal(0x4F, count.Value);
                Assert.Equal(0x94, ((NumericUpDown)get(form, "ChapterLengthSpinner")).Value);
            }
        }

        [Theory]
        [InlineData("0xZZ")]
        [InlineData("")]
        public void address_that_is_not_hex_is_refused(string text)
        {
            using (var form = new TilesetViewerForm())
            {
                ((ComboBox)get(form, "VersionComboBox")).SelectedIndex = 3;
                ((TextBox)get(form, "MainChapterTextBox")).Text = text;
                // Text with bad hex digits, or with no text at all, is marked invalid and its
                // value is -1.
                Assert.False((bool)get(form, "main_chapter_entry_valid"));
                Assert.Equal(-1, (int)get(form, "main_chapter_value"));
            }
        }

        [Fact]
        public void subtile_palettes_mark_unused_tiles()
        {
            using (var form = loaded_viewer(fe7_image()))
            {
                var subtiles = ((List<TilesetData>)get(form, "Tilesets"))[0].subtile_palettes();
                // Metatile 0's other three entries are zero, that is tile 0 with palette 0.
                Assert.Equal(0, subtiles[0].Value);
                // Metatile 1 uses tile 1 with palette 3 after metatile 0 used it with palette 2.
                Assert.Equal(2, subtiles[1].Value);
                // Tile 2 is never referenced, so it gets no palette.
                Assert.True(subtiles[2].IsNothing);
            }
            var tsa = new byte[18];
            tsa[0] = 2;
            // A map whose first byte is 2, over 0x8000 bytes of graphics and with no palettes,
            // makes subtile_palettes give null.
            var out_of_range = new TilesetData(Tuple.Create<byte, byte, byte>(1, 2, 5), new byte[0x8000],
                new List<Tuple<byte, Color[]>>(), tsa);
            Assert.Null(out_of_range.subtile_palettes());
        }

        [Fact]
        public void fog_takes_colours_from_entry_0x50()
        {
            using (var form = loaded_viewer(fe7_image()))
            {
                ((ListBox)get(form, "TilesetListBox")).SelectedIndex = 0;
                var palette = (Color[])get(form, "tileset_palette");
                ((CheckBox)get(form, "FogCheckBox")).Checked = true;
                var entries = ((Bitmap)get(form, "TilesetImg")).Palette.Entries;
                // Fog shifts the colours by 0x50, so entry 35 shows palette entry 115.
                Assert.Equal(palette[0x50 + 35], entries[35]);
                // With fog on, entry 240 shows magenta.
                Assert.Equal(Color.Magenta.ToArgb(), entries[240].ToArgb());
            }
            var full = Enumerable.Range(0, 256).Select(i => Color.FromArgb(i, 0, 0)).ToArray();
            using (var bmp = new Bitmap(8, 8, System.Drawing.Imaging.PixelFormat.Format8bppIndexed))
            {
                TilesetProcessing.set_tileset_palette(bmp, full);
                // A full 256-colour array passes entry 250 through unchanged.
                Assert.Equal(full[250].ToArgb(), bmp.Palette.Entries[250].ToArgb());
            }
        }

        [Fact]
        public void copy_and_remove_palette()
        {
            using (var form = loaded_viewer(fe7_image()))
            {
                ((ListBox)get(form, "TilesetListBox")).SelectedIndex = 0;
                var palettes = (ListBox)get(form, "PaletteListBox");
                var remove = (Button)get(form, "RemovePaletteButton");
                ((Button)get(form, "AddPaletteButton")).PerformClick();
                // Add appends an entry named Pal FF at index 2 and selects it.
                Assert.Equal("Pal FF", palettes.Items[2]);
                Assert.Equal(2, palettes.SelectedIndex);

                remove.PerformClick();
                Assert.Equal(2, palettes.Items.Count);
                // Removing the selected last entry moves the selection to the entry before it.
                Assert.Equal(1, palettes.SelectedIndex);
                remove.PerformClick();
                // With one palette left, the button is disabled.
                Assert.False(remove.Enabled);
                call(form, "RemovePaletteButton_Click", null, EventArgs.Empty);
                // Calling the handler directly still keeps the last palette.
                Assert.Single(palettes.Items);
            }
        }
    }
}
