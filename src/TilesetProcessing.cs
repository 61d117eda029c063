/*
 * Reads tileset graphics, palettes and block maps out of a ROM through pointer tables, and renders
 * them into 8-bit indexed bitmaps. Each chapter record holds four one-byte indexes, and each index
 * selects a 4-byte pointer in MainChapterTable, so every loader multiplies its index by 4 before
 * reading that pointer. get_unique_tilesets collects the distinct index sets that resolve to
 * usable data. The two bitmap builders then join the LZ77-decompressed graphics into one
 * 0x8000-byte buffer, draw it through the palette, and place 8×8 tiles either by per-tile palette
 * or by 16×16 block entries. set_tileset_palette then installs a 256-colour palette on the result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Nintenlord.ROMHacking;
using Nintenlord.ROMHacking.GBA;
using Nintenlord.ROMHacking.GBA.Graphics;
using Nintenlord.Forms.Utility;
namespace GBAFE_Tilesets {
	static class TilesetProcessing {
		/// <summary>
		/// Chapter table layout per version; Unknown has no entry, so callers must supply their own
		/// FEChapterFormatInfo for it.
		/// </summary>
		internal static readonly Dictionary<FEVersion, FEChapterFormatInfo> DEFAULT_CHAPTER_DATA =
			new Dictionary<FEVersion, FEChapterFormatInfo> {
				{FEVersion.FE6, new FEChapterFormatInfo(0x664398, 0x6637A4, 0x44, 0x2D)},
				{FEVersion.FE7, new FEChapterFormatInfo(0xC9C9C8, 0xC9A200, 0x98, 0x43)},
			{FEVersion.FE8, new FEChapterFormatInfo(0x8B363C, 0x8B0890, 0x94, 0x4F)},
		};

		/// <summary>
		/// Byte position of the four tileset indexes inside a chapter record; Unknown is listed
		/// too, so the lookup in get_unique_tilesets does not throw for it.
		/// </summary>
		static readonly Dictionary<FEVersion, int> CHAPTER_DATA_TILESET_OFFSET = new Dictionary<FEVersion, int> {
				{FEVersion.FE6, 0x04},
				{FEVersion.FE7, 0x04},
				{FEVersion.FE8, 0x04},
			{FEVersion.Unknown, 0x04},
			};

		internal static HashSet<Tuple<byte, byte, byte, byte>> get_unique_tilesets(GBAROM rom, FEVersion version,
			FEChapterFormatInfo chapter_info) {
			// Returns null instead of an empty set when either table would start past the end of
			// the ROM.
			if (rom.Length < chapter_info.ChapterDataTable ||
				rom.Length < chapter_info.MainChapterTable) {
				return null;
			}
			int chapter_count = chapter_info.NumChapters;
			var tilesets = new HashSet<Tuple<byte, byte, byte, byte>>();
			for (int i = 0; i < chapter_count; i++) {
				// Record i is ChapterLength bytes long and starts at ChapterDataTable +
				// i*ChapterLength.
				var data = rom.GetData(chapter_info.ChapterDataTable + i * chapter_info.ChapterLength, chapter_info.ChapterLength);
				var offset = CHAPTER_DATA_TILESET_OFFSET[version];
				// Each index byte selects a 4-byte pointer slot; for example, index 0x10 reads the
				// pointer at MainChapterTable + 0x40.
				var tileset_obj = rom.ReadPointer(chapter_info.MainChapterTable + data[offset] * 4);
				var tileset_obj2 = rom.ReadPointer(chapter_info.MainChapterTable + data[offset + 1] * 4);
				var tileset_pal_offset = rom.ReadPointer(chapter_info.MainChapterTable + data[offset + 2] * 4);
				var tileset_map_offset = rom.ReadPointer(chapter_info.MainChapterTable + data[offset + 3] * 4);
				// Kept only if the first graphics block and the map decompress and the 0x140-byte
				// palette fits; the second graphics block is optional.
				if (tileset_obj < rom.Length && tileset_obj2 < rom.Length &&
					rom.DecompressLZ77CompressedData(tileset_obj) != null &&
						tileset_map_offset < rom.Length && tileset_pal_offset + 0x140 <= rom.Length &&
						rom.DecompressLZ77CompressedData(tileset_map_offset) != null) {
					// Tuple equality compares by value, so chapters that share the same four
					// indexes add only one entry.
					tilesets.Add(new Tuple<byte, byte, byte, byte>(data[offset], data[offset + 1], data[offset + 2], data[offset + 3]));
				}
			}
			return tilesets;
		}
		internal static byte[] load_tileset_data(GBAROM rom, FEChapterFormatInfo chapter_info,
			TilesetCoreData tileset) {
			return load_tileset_data(rom, chapter_info, tileset.DataOffsets);
		}
		internal static byte[] load_tileset_data(GBAROM rom, FEChapterFormatInfo chapter_info,
			Tuple<byte, byte, byte> tuple) {
			// Only the third index is used here; the block map is LZ77-decompressed from the
			// pointer it selects, and the result can be null if that data fails to decompress.
			var tileset_data_offset = tuple.Item3;
			var raw_tileset_data = rom.ReadPointer(chapter_info.MainChapterTable + tileset_data_offset * 4);
			return rom.DecompressLZ77CompressedData(raw_tileset_data);
		}

		internal static byte[] load_tileset_palette(GBAROM rom, FEChapterFormatInfo chapter_info,
			Tuple<byte, byte, byte, byte> tuple) {
			return load_tileset_palette(rom, chapter_info, tuple.Item3);
		}
		internal static byte[] load_tileset_palette(GBAROM rom, FEChapterFormatInfo chapter_info, byte pal_offset) {
			var raw_palette_data = rom.ReadPointer(chapter_info.MainChapterTable + pal_offset * 4);
			// 0x140 bytes hold 160 colours at 2 bytes each, which is ten 16-colour banks once
			// hex_to_color_array decodes them.
			return rom.GetData(raw_palette_data, 0x140);
		}
		internal static byte[] load_tileset_graphic_data(GBAROM rom, FEChapterFormatInfo chapter_info,
			TilesetCoreData tileset) {
			return load_tileset_graphic_data(rom, chapter_info, tileset.DataOffsets);
		}
		internal static byte[] load_tileset_graphic_data(GBAROM rom, FEChapterFormatInfo chapter_info,
			Tuple<byte, byte, byte> tuple) {
			byte[] tileset_graphics = load_tileset_object(rom, chapter_info, tuple.Item1);
			if (tileset_graphics == null) {
				return null;
			}
			// At 4 bits per pixel, 0x8000 bytes hold 1024 tiles of 32 bytes, which is the full
			// 0–0x3FF tile index range used by load_tileset_graphic.
			var tileset_final = new byte[0x8000];
			FEGraphics.copy_indexed_pixels(tileset_final, tileset_graphics, 0);
			tileset_graphics = load_tileset_object(rom, chapter_info, tuple.Item2);
			if (tileset_graphics != null) {
				// The second block starts at byte 0x4000, which is tile 512; if it is missing,
				// that half stays zeroed and only the first block's failure returns null.
				FEGraphics.copy_indexed_pixels(tileset_final, tileset_graphics, 0x4000);
			}
			return tileset_final;
		}

		internal static Bitmap load_raw_tileset_graphic(GBAROM rom, FEChapterFormatInfo chapter_info,
			TilesetData tileset, Color[] tileset_palette) {
			var tileset_graphic_data = load_tileset_graphic_data(rom, chapter_info, tileset.Data.DataOffsets);
			if (tileset_graphic_data == null) {
				return null;
			}
			// 256×256 pixels is a 32×32 grid of 8×8 tiles, one cell per tile of the 1024-tile
			// buffer.
			var bmp = new Bitmap(256, 256, PixelFormat.Format8bppIndexed);
			var subtile_palettes = tileset.subtile_palettes();
			if (subtile_palettes == null) {
				bmp.Dispose();
				return null;
			}
			int n;
			using (Bitmap bmp_raw = GBAGraphics.ToBitmap(tileset_graphic_data,
				tileset_graphic_data.Length, 0, tileset_palette, 0x100, GraphicsMode.S4bpp, out n)) {
				// Tile i goes to column i%32 and row i/32; for example, i=33 is drawn at pixel (8,
				// 8).
				for (short i = 0; i < subtile_palettes.Length; i++) {
					int x = i % 32;
					int y = i / 32;
					// No value gives bank 0, a value below 5 keeps that bank, and any value of 5
					// or more becomes 0xFF.
					byte pal = (byte)(!subtile_palettes[i].IsSomething || subtile_palettes[i].Value < 5 ?
						(subtile_palettes[i].IsNothing ? 0 : subtile_palettes[i].Value) : 0xFF);
					FEGraphics.copy_indexed_subtile(bmp, new Point(x * 8, y * 8), bmp_raw, i, pal, false, false,
						tileset_palette);
				}
			}
			return bmp;
		}

		internal static Bitmap load_tileset_graphic(GBAROM rom, FEChapterFormatInfo chapter_info,
			TilesetData tileset, Color[] tileset_palette) {
			var tileset_graphic_data = load_tileset_graphic_data(rom, chapter_info, tileset.Data.DataOffsets);
			if (tileset_graphic_data == null) {
				return null;
			}
			TilesetCoreData tileset_map = tileset.Data;
			// More than 0x400 entries would not fit the 32×32 grid of 16×16 blocks in a 512×512
			// bitmap, so the map is rejected.
			if (tileset_map.Tsa.Length / 0x09 > 0x400) { //Wrong map?
				return null;
			}
			var bmp = new Bitmap(512, 512, PixelFormat.Format8bppIndexed);
			int n;
			using (Bitmap bmp_raw = GBAGraphics.ToBitmap(tileset_graphic_data,
				tileset_graphic_data.Length, 0, tileset_palette, 0x100, GraphicsMode.S4bpp, out n)) {
				// Entry i is drawn as a 16×16 block at column i%32 and row i/32, built from four
				// tiles whose attributes are read from the 8 bytes at i*8.
				for (int i = 0; i < tileset_map.Tsa.Length / 0x09; i++) {
					int x = i % 32;
					int y = i / 32;
					for (int j = 0; j < 4; j++) {
						// Little-endian 16-bit attribute; j picks the quarter, so j=1 is the
						// top-right 8×8 and j=3 the bottom-right.
						ushort attribute = (ushort)(
							(tileset_map.Tsa[i * 0x08 + j * 2 + 1] << 8) + tileset_map.Tsa[i * 0x08 + j * 2]);
						// Bits 12–15 give the palette bank, bit 11 the vertical flip, bit 10 the
						// horizontal flip and bits 0–9 the tile; for example, 0x5C03 gives bank 5,
						// both flips and tile 3.
						byte pal = (byte)((attribute & 0xF000) >> 0xC);
						bool v_flip = ((attribute & 0x0800) >> 0xB) == 1;
						bool h_flip = ((attribute & 0x0400) >> 0xA) == 1;
						var tile_index = (short)(attribute & 0x03FF);
						// Same bank rule as the raw view: banks 0–4 are kept and higher banks
						// become 0xFF, so 0x5C03 is drawn with 0xFF.
						pal = (byte)(pal < 5 ? pal : 0xFF);
						FEGraphics.copy_indexed_subtile(bmp,
							new Point(x * 16 + (j % 2 * 8), y * 16 + ((j / 2) * 8)),
							bmp_raw, tile_index, pal, h_flip, v_flip, tileset_palette);
					}
				}
			}
			return bmp;
		}
		static byte[] load_tileset_object(GBAROM rom, FEChapterFormatInfo chapter_info, byte offset) {
			var raw_tileset_data = rom.ReadPointer(chapter_info.MainChapterTable + offset * 4);
			return rom.DecompressLZ77CompressedData(raw_tileset_data);
		}
		/// <summary>
		/// The caller owns bmp; only its palette is replaced.
		/// </summary>
		internal static void set_tileset_palette(Bitmap bmp, Color[] tileset_palette, bool fog = false) {
			var current_tileset_palette = new Color[tileset_palette.Length];
			if (fog) {
				// With fog, colour 0x50 becomes index 0, so bank n shows what bank n+5 held and
				// the last 0x50 entries stay default; the palette needs at least 0x50 colours for
				// this copy.
				Array.Copy(tileset_palette, 0x50, current_tileset_palette, 0, tileset_palette.Length - 0x50);
			} else {
				Array.Copy(tileset_palette, current_tileset_palette, tileset_palette.Length);
			}
			var new_pal = new Color[0x100];
			// The length here always equals the input length; a 160-colour palette fills 0–159,
			// leaves 160–239 default and marks 240–255 magenta.
			if (current_tileset_palette.Length > 240) {
				Array.Copy(current_tileset_palette, new_pal,
					Math.Min(current_tileset_palette.Length, new_pal.Length));
			} else {
				Array.Copy(current_tileset_palette, new_pal, current_tileset_palette.Length);
				//Set default
				for (int i = 240; i < 0x100; i++) {
					new_pal[i] = Color.Magenta;
				}
			}
			BitmapHelpers.InsertColorsToPalette(bmp, new_pal);
		}

	}
}
