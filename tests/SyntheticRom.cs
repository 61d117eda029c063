using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GBAFE_Tilesets.Tests
{
    /// <summary>
    /// Builds small game images in code: chapter records whose tileset indices (+4) pick pointers
    /// to two LZ77 graphics blocks (1, 2), two raw palettes (3, 4) and an LZ77 map (5).
    /// </summary>
    static class SyntheticRom
    {
        internal const int FE7_MAIN_TABLE = 0xC9C9C8, FE7_CHAPTER_TABLE = 0xC9A200;
        // Palette colour 35, that is colour 3 of palette row 2, in both palettes.
        internal const int COLOR_35 = 0x1F | 0x10 << 5 | 0x05 << 10, COLOR_35_PAL_4 = 0x03 << 10;

        internal static byte[] lz77(byte[] data)
        {
            var block = new List<byte> { 0x10, (byte)data.Length, (byte)(data.Length >> 8), (byte)(data.Length >> 16) };
            for (int i = 0; i < data.Length; i++)
            {
                if (i % 8 == 0)
                    block.Add(0);
                block.Add(data[i]);
            }
            return block.ToArray();
        }

        static byte[] palette(int color_35)
        {
            var data = new byte[0x140];
            data[70] = (byte)color_35;
            data[71] = (byte)(color_35 >> 8);
            return data;
        }

        /// <summary>
        /// Tile 1 is colour 3 on its left half; metatile 0 shows it top left with palette 2, and
        /// metatiles 1 to 3 use it again with palette 3, palette 6 and, mirrored, palette 2.
        /// </summary>
        internal static byte[] image(int main_table, int chapter_table, int chapter_length, int size)
        {
            var rom = new byte[size];
            var graphics = new byte[64];
            for (int i = 32; i < 64; i += 4)
                graphics[i] = graphics[i + 1] = 0x33;
            var map = new byte[16 * 9];
            map[0] = 0x01; map[1] = 0x20;
            map[8] = 0x01; map[9] = 0x30;
            map[16] = 0x01; map[17] = 0x60;
            map[24] = 0x01; map[25] = 0x24;
            var blocks = new[] { lz77(graphics), lz77(new byte[32]), palette(COLOR_35), palette(COLOR_35_PAL_4), lz77(map) };
            int at = 0x1000;
            for (int i = 0; i < blocks.Length; i++)
            {
                BitConverter.GetBytes(0x08000000 + at).CopyTo(rom, main_table + (i + 1) * 4);
                blocks[i].CopyTo(rom, at);
                at += blocks[i].Length;
            }
            new byte[] { 1, 2, 3, 5 }.CopyTo(rom, chapter_table + 4);
            new byte[] { 1, 2, 4, 5 }.CopyTo(rom, chapter_table + chapter_length + 4);
            new byte[] { 1, 2, 3, 5 }.CopyTo(rom, chapter_table + 2 * chapter_length + 4);
            return rom;
        }

        internal static byte[] fe7_image()
        {
            return image(FE7_MAIN_TABLE, FE7_CHAPTER_TABLE, 0x98, FE7_MAIN_TABLE + 0x40);
        }

        /// <summary>
        /// One file for every image, since each is read whole when it is opened.
        /// </summary>
        internal static string write(byte[] rom)
        {
            string path = Path.Combine(Path.GetTempPath(), "GBAFE_Tilesets.Tests.gba");
            File.WriteAllBytes(path, rom);
            return path;
        }

        internal static object get(object owner, string name)
        {
            var flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            var field = owner.GetType().GetField(name, flags);
            return field != null ? field.GetValue(owner) : owner.GetType().GetProperty(name, flags).GetValue(owner);
        }

        internal static object call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        /// <summary>
        /// The main form as Program.Main starts it, shown, with the image loaded through load_game.
        /// </summary>
        internal static TilesetViewerForm loaded_viewer(byte[] rom)
        {
            var form = new TilesetViewerForm();
            form.Show();
            Application.DoEvents();
            call(form, "load_game", write(rom));
            return form;
        }
    }
}
