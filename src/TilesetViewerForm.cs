/*
 * Loads a GBA ROM, finds its tilesets through TilesetProcessing, lets the user pick a tileset and
 * one of its palettes, and draws two bitmaps of it while keeping a separate palette window in
 * sync. The version combo sets Version and fills or unlocks the chapter-table fields. The open
 * button checks those fields, then load_game replaces FERom and rebuilds Tilesets. Picking a
 * tileset refreshes the palette list and selects the first palette, which runs change_tileset.
 * That rebuilds both bitmaps, recolors them and invalidates the picture boxes, whose Paint
 * handlers draw them. The bitmaps, FERom and Chapter_Info are shared by all these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Nintenlord.ROMHacking.GBA;

namespace GBAFE_Tilesets
{
    public partial class TilesetViewerForm : Form
    {
        /// <summary>
        /// Set by casting the combo's selected index, so the combo's item order must line up with
        /// the FEVersion values.
        /// </summary>
        FEVersion Version;
        /// <summary>
        /// Owned by the form: closed when load_game replaces it and when the form closes.
        /// </summary>
        GBAROM FERom;
        List<TilesetData> Tilesets;
        /// <summary>
        /// Replaced and disposed as a pair; the raw image is only built when TilesetImg was built,
        /// so disposal is keyed on RawTilesetImg.
        /// </summary>
        Bitmap RawTilesetImg, TilesetImg;
        TilesetPaletteForm PaletteForm;

        /// <summary>
        /// Rebuilt by refresh_chapter_info, either from the per-version defaults or from the custom
        /// fields.
        /// </summary>
        FEChapterFormatInfo Chapter_Info;

        /// <summary>
        /// Guard for the tileset property, which does no bounds check of its own.
        /// </summary>
        bool tileset_exists
        {
            get
            {
                return Tilesets != null &&
                    TilesetListBox.SelectedIndex >= 0 &&
                    TilesetListBox.SelectedIndex < Tilesets.Count;
            }
        }

        /// <summary>
        /// Callers must check tileset_exists first, or an empty list or a SelectedIndex of -1 makes
        /// this indexer throw.
        /// </summary>
        TilesetData tileset
        {
            get
            {
                return Tilesets[TilesetListBox.SelectedIndex];
            }
        }

        /// <summary>
        /// Also needs a valid PaletteListBox selection; Item2 holds the colors and Item1 holds the
        /// palette id.
        /// </summary>
        Color[] tileset_palette
        {
            get
            {
                return tileset.Palettes[PaletteListBox.SelectedIndex].Item2;
            }
        }

        bool main_chapter_entry_valid
        {
            get
            {
                int value;
                // The "0x" prefix is stripped because AllowHexSpecifier parses bare hex digits
                // only, so "0x00ABCDEF" becomes "00ABCDEF" and parses as 11259375. Only a
                // lowercase "0x" is stripped, so "0X12" fails, as does an empty box.
                string text = MainChapterTextBox.Text.Length >= 2 && MainChapterTextBox.Text.Substring(0, 2) == "0x" ?
                MainChapterTextBox.Text.Substring(2, MainChapterTextBox.Text.Length - 2) : MainChapterTextBox.Text;
                return int.TryParse(text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value);
            }
        }

        int main_chapter_value
        {
            get
            {
                int value;
                string text = MainChapterTextBox.Text.Length >= 2 && MainChapterTextBox.Text.Substring(0, 2) == "0x" ?
                MainChapterTextBox.Text.Substring(2, MainChapterTextBox.Text.Length - 2) : MainChapterTextBox.Text;
                // Returns -1 on a parse failure. Hex parsing into int also yields -1 for
                // "FFFFFFFF", so the value alone cannot tell the two apart; callers check
                // main_chapter_entry_valid first.
                return !int.TryParse(text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value) ? -1 : value;
            }
        }

        bool chapter_data_entry_valid
        {
            get
            {
                int value;
                string text = ChapterDataTextBox.Text.Length >= 2 && ChapterDataTextBox.Text.Substring(0, 2) == "0x" ?
                    ChapterDataTextBox.Text.Substring(2, ChapterDataTextBox.Text.Length - 2) : ChapterDataTextBox.Text;
                return int.TryParse(text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value);
            }
        }

        int chapter_data_value
        {
            get
            {
                int value;
                string text = ChapterDataTextBox.Text.Length >= 2 && ChapterDataTextBox.Text.Substring(0, 2) == "0x" ?
                    ChapterDataTextBox.Text.Substring(2, ChapterDataTextBox.Text.Length - 2) : ChapterDataTextBox.Text;
                // Same -1 convention as main_chapter_value.
                return !int.TryParse(text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value) ? -1 : value;
            }
        }

        FEChapterFormatInfo chapter_info
        {
            get { return Chapter_Info; }
        }

        /// <summary>
        /// Setting SelectedIndex raises VersionComboBox_SelectedIndexChanged straight away, so
        /// Version and the address fields are filled before refresh_chapter_info reads them.
        /// PaletteForm must exist before then, and before its event is hooked.
        /// </summary>
        public TilesetViewerForm()
        {
            InitializeComponent();
            this.PaletteForm = new TilesetPaletteForm(this);

            VersionComboBox.SelectedIndex = 1;

            Shown += TilesetViewerForm_Shown;

            RawTilesetPictureBox.Paint += RawTilesetPictureBox_Paint;
            TilesetPictureBox.Paint += TilesetPictureBox_Paint;

            PaletteForm.PaletteChanged += PaletteForm_PaletteChanged;
            refresh_chapter_info();
        }

        private void load_game(string filename)
        {
            // Repeats the check from OpenFileButton_Click because refresh_chapter_info would
            // otherwise build custom chapter info from -1 addresses.
            if (!main_chapter_entry_valid || !chapter_data_entry_valid)
                return;

            // Chapter info is rebuilt at load time, so edits to the custom fields only take effect
            // on the next load.
            refresh_chapter_info();

            // The new ROM is opened before the old one is closed; if no tilesets are found, the
            // current ROM and tilesets stay as they were.
            var new_rom = new GBAROM();
            new_rom.OpenROM(filename);

            var unique_tilesets = TilesetProcessing.get_unique_tilesets(
                new_rom, this.Version, chapter_info);

            if (unique_tilesets == null || unique_tilesets.Count <= 0)
            {
                new_rom.CloseROM();

                MessageBox.Show("Could not find tileset data in the rom file.\nConfirm the game setting is correct.",
                    "Error Loading Rom", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (this.RawTilesetImg != null)
            {
                this.RawTilesetImg.Dispose();
                this.RawTilesetImg = null;

                this.TilesetImg.Dispose();
                this.TilesetImg = null;
            }

            if (this.FERom != null)
            {
                this.FERom.CloseROM();
                this.FERom = null;
            }

            this.FERom = new_rom;
            // Terrain export is offered only for FE7.
            TerrainStatsButton.Enabled = this.Version == FEVersion.FE7;

            // Each unique_tilesets entry is four bytes. Items 1, 2 and 4 form the tileset key, and
            // Item3 is a palette id collected per key.
            var one_byte_options =
                from x in unique_tilesets
                select new Tuple<byte, byte, byte>(
                    x.Item1,
                    x.Item2,
                    x.Item4);

            // The HashSet removes duplicate keys because Tuple compares by value.
            var tileset_options = new HashSet<Tuple<byte, byte, byte>>(one_byte_options);

            // Groups the palette ids under each key. For example, entries (1,2,5,3) and (1,2,6,3)
            // give key (1,2,3) with palettes {5,6}.
            var tileset_palette_graphics =
                from p in tileset_options
                select new KeyValuePair<Tuple<byte, byte, byte>, HashSet<byte>>(p,
                    new HashSet<byte>(
                        from x in unique_tilesets
                        where p.Item1 == x.Item1 && p.Item2 == x.Item2 && p.Item3 == x.Item4
                        select x.Item3));

            // This query is deferred and reads this.FERom, so it only runs at the ToList below,
            // after FERom has been replaced with the new ROM.
            var tileset_data =
                from p in tileset_palette_graphics
                select new TilesetData(
                    p.Key,
                    TilesetProcessing.load_tileset_graphic_data(
                        this.FERom,
                        chapter_info,
                        p.Key),
                    p.Value.Select(x =>
                        new Tuple<byte, byte[]>(
                            x,
                            TilesetProcessing.load_tileset_palette(
                                this.FERom,
                                chapter_info,
                                x))).ToArray(),
                    TilesetProcessing.load_tileset_data(
                        this.FERom,
                        chapter_info,
                        p.Key));

            Tilesets = tileset_data.ToList();

            refresh_tilesets();

            RawTilesetPictureBox.Invalidate();
            TilesetPictureBox.Invalidate();
        }

        private void refresh_tilesets()
        {
            // Each label shows the key's third byte as the tileset number and the first two as
            // graphics, all in two-digit hex.
            TilesetListBox.Items.Clear();

            // Copy is enabled whenever any tileset exists. Remove stays disabled until
            // change_tileset finds a selected palette in a tileset with more than one palette.
            AddPaletteButton.Enabled = Tilesets.Count > 0;
            RemovePaletteButton.Enabled = false;

            foreach (var t in Tilesets)
            {
                TilesetListBox.Items.Add(string.Format("Tileset {2}; Graphics {0},{1}; {3} entries",
                    t.Data.DataOffsets.Item1.ToString("X2"),
                    t.Data.DataOffsets.Item2.ToString("X2"),
                    t.Data.DataOffsets.Item3.ToString("X2"),
                    t.Palettes.Count));
            }

            refresh_palettes();
        }

        /// <summary>
        /// Leaves the list empty when no tileset is selected.
        /// </summary>
        private void refresh_palettes()
        {
            PaletteListBox.Items.Clear();

            if (tileset_exists)
            {
                foreach (var p in this.tileset.Palettes)
                {
                    PaletteListBox.Items.Add(string.Format("Pal {0}", p.Item1.ToString("X2")));
                }
            }
        }

        private void refresh_chapter_info()
        {
            // Known versions take their fixed defaults and ignore the text fields. Only Unknown,
            // the custom choice, reads the fields and spinners.
            this.Chapter_Info =
                this.Version != FEVersion.Unknown ?
                TilesetProcessing.DEFAULT_CHAPTER_DATA[this.Version] :
                new FEChapterFormatInfo(
                    this.main_chapter_value,
                    this.chapter_data_value,
                    (int)ChapterLengthSpinner.Value,
                    (int)ChapterCountSpinner.Value);
        }

        private void RawTilesetUnusedCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            RawTilesetPictureBox.Invalidate();
        }

        private void FogCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Recolors the existing bitmaps without reloading graphics from the ROM.
            refresh_palette();
        }

        private void TilesetListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            refresh_palettes();
            // Each new tileset selection starts on its first palette, which raises
            // PaletteListBox_SelectedIndexChanged.
            PaletteListBox.SelectedIndex = 0;
        }

        private void PaletteListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            change_tileset();
        }

        private void change_tileset()
        {
            if (tileset_exists && PaletteListBox.SelectedIndex >= 0)
            {
                PaletteForm.palette = tileset_palette;
                refresh_tileset_graphic();
                // Remove is allowed only while more than one palette remains, so each tileset
                // keeps at least one.
                RemovePaletteButton.Enabled = tileset.Palettes.Count > 1;
            }
            else
            {
                RemovePaletteButton.Enabled = false;
                // A null palette clears the palette window when nothing valid is selected.
                PaletteForm.palette = null;
            }
        }

        private void refresh_tileset_graphic()
        {
            if (this.RawTilesetImg != null)
            {
                this.RawTilesetImg.Dispose();
                this.RawTilesetImg = null;

                this.TilesetImg.Dispose();
                this.TilesetImg = null;
            }

            // The full tileset image is built first; if it comes back null, the raw image is
            // skipped and both stay null, so the Paint handlers draw nothing.
            this.TilesetImg = TilesetProcessing.load_tileset_graphic(
                this.FERom,
                chapter_info,
                tileset,
                tileset_palette);

            if (this.TilesetImg != null)
            {
                this.RawTilesetImg = TilesetProcessing.load_raw_tileset_graphic(
                    this.FERom,
                    chapter_info,
                    tileset,
                    tileset_palette);
            }

            // Applies the current palette and fog setting to the newly built images.
            refresh_palette();
        }

        void refresh_palette()
        {
            // Both bitmaps are recolored in place with the same palette and fog flag.
            if (this.RawTilesetImg != null)
            {
                TilesetProcessing.set_tileset_palette(
                    this.RawTilesetImg,
                    tileset_palette,
                    FogCheckBox.Checked);

                TilesetProcessing.set_tileset_palette(
                    this.TilesetImg,
                    tileset_palette,
                    FogCheckBox.Checked);
            }

            // Invalidates even when there is no image, so stale pictures are cleared.
            RawTilesetPictureBox.Invalidate();
            TilesetPictureBox.Invalidate();
        }

        private void AddPaletteButton_Click(object sender, System.EventArgs e)
        {
            if (tileset_exists)
            {
                int tileset_index = TilesetListBox.SelectedIndex;
                // A SelectedIndex of -1 is clamped to 0, so the first palette is copied when none
                // is selected.
                int palette_index = Math.Max(0, PaletteListBox.SelectedIndex);

                tileset.copy_palette(palette_index);

                // Rebuilding the list updates the palette count in the labels but clears both
                // selections, so they are restored afterwards.
                refresh_tilesets();

                TilesetListBox.SelectedIndex = tileset_index;
                // Selects the copy by taking the last index, which assumes copy_palette appends.
                // This line runs after the tileset handler has reset the palette selection to 0.
                PaletteListBox.SelectedIndex = tileset.Palettes.Count - 1;
            }
        }

        private void RemovePaletteButton_Click(object sender, System.EventArgs e)
        {
            if (tileset_exists &&
                tileset.Palettes.Count > 1 &&
                PaletteListBox.SelectedIndex >= 0 &&
                PaletteListBox.SelectedIndex < tileset.Palettes.Count)
            {
                int tileset_index = TilesetListBox.SelectedIndex;
                int palette_index = PaletteListBox.SelectedIndex;

                tileset.remove_palette(palette_index);

                refresh_tilesets();

                TilesetListBox.SelectedIndex = tileset_index;
                // Keeps the same position, or moves to the new last palette. For example, with
                // three palettes, removing index 2 leaves two and selects Min(2,1)=1.
                PaletteListBox.SelectedIndex = Math.Min(palette_index, tileset.Palettes.Count - 1);
            }
        }

        private void VersionComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Version = (FEVersion)VersionComboBox.SelectedIndex;
            // Needs a loaded ROM as well as FE7.
            TerrainStatsButton.Enabled = this.FERom != null && Version == FEVersion.FE7;

            switch (Version)
            {
                case FEVersion.Unknown:
                    // Custom layout: the fields become editable and keep whatever values they
                    // already hold.
                    this.MainChapterTextBox.ReadOnly = false;
                    this.ChapterDataTextBox.ReadOnly = false;

                    this.MainChapterTextBox.Enabled = true;
                    this.ChapterDataTextBox.Enabled = true;
                    this.ChapterCountSpinner.Enabled = true;
                    this.ChapterLengthSpinner.Enabled = true;

                    break;
                default:
                    this.MainChapterTextBox.ReadOnly = true;
                    this.ChapterDataTextBox.ReadOnly = true;

                    this.MainChapterTextBox.Enabled = false;
                    this.ChapterDataTextBox.Enabled = false;
                    this.ChapterCountSpinner.Enabled = false;
                    this.ChapterLengthSpinner.Enabled = false;

                    // Shows the defaults as "0x" plus eight hex digits, a form the validity
                    // properties parse back.
                    MainChapterTextBox.Text = string.Format("0x{0}",
                        TilesetProcessing.DEFAULT_CHAPTER_DATA[this.Version].MainChapterTable.ToString("X8"));

                    ChapterDataTextBox.Text = string.Format("0x{0}",
                        TilesetProcessing.DEFAULT_CHAPTER_DATA[this.Version].ChapterDataTable.ToString("X8"));

                    // Setting a NumericUpDown Value outside its Minimum/Maximum throws, so the
                    // defaults must fall within 1–256 chapters and 8–9999 bytes.
                    ChapterCountSpinner.Value = TilesetProcessing.DEFAULT_CHAPTER_DATA[this.Version].NumChapters;
                    ChapterLengthSpinner.Value = TilesetProcessing.DEFAULT_CHAPTER_DATA[this.Version].ChapterLength;
                    break;
            }
        }

        private void OpenFileButton_Click(object sender, System.EventArgs e)
        {
            // Both addresses are checked before the file dialog opens, so a bad entry costs no
            // file choice.
            if (!this.main_chapter_entry_valid)
            {
                MessageBox.Show("Main Chapter Table address is\nnot a valid hexadecimal number.",
                    "Invalid Main Chapter Table", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!this.chapter_data_entry_valid)
            {
                MessageBox.Show("Chapter Data Table address is\nnot a valid hexadecimal number.",
                    "Invalid Chapter Data Table", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (LoadRomDialog.ShowDialog() == DialogResult.OK)
            {
                load_game(LoadRomDialog.FileName);
            }
        }

        private void TerrainStatsButton_Click(object sender, System.EventArgs e)
        {
            // Places the parsed terrain text on the clipboard; the button is enabled only while an
            // FE7 ROM is loaded.
            Clipboard.SetText(Terrain_Stats.parsed_terrain_stats(this.FERom, this.Version));
        }

        private void TilesetViewerForm_Shown(object sender, System.EventArgs e)
        {
            PaletteForm.Show();
            // Placed after Show, at the main form's location offset by half its size. For example,
            // a 791x557 form at (100,100) puts it at (495,378).
            PaletteForm.Location = Point.Add(this.Location, new Size(this.Width / 2, this.Height / 2));
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Releases the ROM when the form closes.
            if (this.FERom != null)
            {
                this.FERom.CloseROM();
                this.FERom = null;
            }

            base.OnClosing(e);
        }

        private void PaletteForm_PaletteChanged(object sender, System.EventArgs e)
        {
            // The matching length means only an edited palette of the same size is written back
            // into the selected slot.
            if (tileset_exists && this.PaletteForm.palette != null &&
                this.tileset_palette.Length == this.PaletteForm.palette.Length)
            {
                int index = PaletteListBox.SelectedIndex;

                this.tileset.set_palette(index, this.PaletteForm.palette);

                this.refresh_palette();
            }
        }

        void RawTilesetPictureBox_Paint(object sender, PaintEventArgs e)
        {
            if (this.RawTilesetImg != null)
            {
                // Drawn at 1:1 scale from the top-left corner.
                e.Graphics.DrawImage(this.RawTilesetImg,
                    new Rectangle(Point.Empty,
                        this.RawTilesetImg.Size),
                    new Rectangle(Point.Empty,
                        this.RawTilesetImg.Size),
                    GraphicsUnit.Pixel);

                if (RawTilesetUnusedCheckBox.Checked)
                {
                    // One entry per 8x8 tile, laid out 32 tiles to a row to match the
                    // 256-pixel-wide image.
                    var unused = tileset.subtile_palettes();

                    if (unused != null)
                    {
                        for (short i = 0; i < unused.Length; i++)
                        {
                            // For example, i=33 gives column 1, row 1, and a square at (8,8).
                            int x = i % 32;
                            int y = i / 32;

                            var rect = new Rectangle(new Point(x * 8, y * 8), new Size(8, 8));
                            if (unused[i].IsNothing)
                            {
                                // A half-transparent (alpha 128) black square darkens tiles whose
                                // entry is IsNothing; the brush is disposed after each tile.
                                using (Brush highlight = new SolidBrush(Color.FromArgb(128, Color.Black)))
                                {
                                    e.Graphics.FillRectangle(highlight, rect);
                                }
                            }
                        }
                    }
                }
            }
        }

        void TilesetPictureBox_Paint(object sender, PaintEventArgs e)
        {
            if (tileset_exists)
            {
                // Draws only when the tileset has graphic data, a palette is selected and the
                // image was built.
                if (tileset.Data.GraphicData != null &&
                    PaletteListBox.SelectedIndex >= 0 &&
                    TilesetImg != null)
                {
                    e.Graphics.DrawImage(this.TilesetImg,
                        new Rectangle(Point.Empty,
                            this.TilesetImg.Size),
                        new Rectangle(Point.Empty,
                            this.TilesetImg.Size),
                        GraphicsUnit.Pixel);
                }
            }
        }
    }
}
