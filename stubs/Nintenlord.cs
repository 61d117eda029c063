// Stand-in for Nintenlord's GBA ROM-hacking library, which no package registry serves: only the
// members that the viewer calls, written from its callers.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Nintenlord.Forms.Utility;

namespace Nintenlord.ROMHacking.GBA
{
    /// <summary>
    /// A game image read whole into memory.
    /// </summary>
    public class GBAROM
    {
        byte[] data;

        public int Length
        {
            get { return this.data.Length; }
        }

        public void OpenROM(string path)
        {
            this.data = File.ReadAllBytes(path);
        }

        public void CloseROM()
        {
            this.data = null;
        }

        public byte[] GetData(int offset, int length)
        {
            byte[] result = new byte[length];
            Array.Copy(this.data, offset, result, 0, length);
            return result;
        }

        /// <summary>
        /// The image offset that the 32-bit little-endian pointer at offset points to; the
        /// cartridge is mapped from 0x08000000.
        /// </summary>
        public int ReadPointer(int offset)
        {
            return BitConverter.ToInt32(this.data, offset) - 0x08000000;
        }

        /// <summary>
        /// Unpacks the BIOS LZ77 block at offset: header 0x10 and a 24-bit size, then flag bytes
        /// whose bits, highest first, mark a literal byte (0) or a two-byte back-reference (1).
        /// Returns null where no whole block is there.
        /// </summary>
        public byte[] DecompressLZ77CompressedData(int offset)
        {
            if (offset < 0 || offset + 4 > this.data.Length || this.data[offset] != 0x10)
                return null;

            byte[] output = new byte[this.data[offset + 1] | this.data[offset + 2] << 8 | this.data[offset + 3] << 16];
            int source = offset + 4;
            int written = 0;
            while (written < output.Length)
            {
                if (source >= this.data.Length)
                    return null;
                byte flags = this.data[source++];
                for (int bit = 7; bit >= 0 && written < output.Length; bit--)
                {
                    if ((flags >> bit & 1) == 0)
                    {
                        if (source >= this.data.Length)
                            return null;
                        output[written++] = this.data[source++];
                        continue;
                    }
                    if (source + 1 >= this.data.Length)
                        return null;
                    int length = (this.data[source] >> 4) + 3;
                    int distance = ((this.data[source] & 0xF) << 8 | this.data[source + 1]) + 1;
                    source += 2;
                    if (distance > written)
                        return null;
                    for (int i = 0; i < length && written < output.Length; i++, written++)
                        output[written] = output[written - distance];
                }
            }
            return output;
        }
    }
}

namespace Nintenlord.ROMHacking.GBA.Graphics
{
    public enum GraphicsMode
    {
        S4bpp
    }

    public static class GBAGraphics
    {
        /// <summary>
        /// Draws length bytes of 4bpp 8x8 tiles from data[index], width / 8 tiles a row, as colour
        /// numbers of an 8-bit indexed bitmap; empty_places counts the 8x8 places no tile filled.
        /// </summary>
        public static Bitmap ToBitmap(byte[] data, int length, int index, Color[] palette, int width,
            GraphicsMode mode, out int empty_places)
        {
            int tiles = length / 32;
            int tiles_per_row = width / 8;
            int rows = (tiles + tiles_per_row - 1) / tiles_per_row;
            empty_places = rows * tiles_per_row - tiles;

            Bitmap bmp = new Bitmap(width, rows * 8, PixelFormat.Format8bppIndexed);
            bmp.InsertColorsToPalette(palette);
            BitmapData bits = bmp.LockBits(new Rectangle(Point.Empty, bmp.Size), ImageLockMode.WriteOnly, bmp.PixelFormat);
            byte[] pixels = new byte[bits.Stride * bits.Height];
            // Pixel i is pixel i % 64 of tile i / 64; the low nibble of each byte is the left one.
            for (int i = 0; i < tiles * 64; i++)
            {
                int x = i / 64 % tiles_per_row * 8 + i % 8;
                int y = i / 64 / tiles_per_row * 8 + i / 8 % 8;
                pixels[y * bits.Stride + x] = (byte)(data[index + i / 2] >> (i % 2 * 4) & 0xF);
            }
            Marshal.Copy(pixels, 0, bits.Scan0, pixels.Length);
            bmp.UnlockBits(bits);
            return bmp;
        }
    }

    public static class GBAPalette
    {
        /// <summary>
        /// Reads amount 15-bit little-endian colours, red in the lowest five bits.
        /// </summary>
        public static Color[] ToPalette(byte[] data, int index, int amount)
        {
            Color[] colors = new Color[amount];
            for (int i = 0; i < amount; i++)
            {
                int c = data[index + i * 2] | data[index + i * 2 + 1] << 8;
                colors[i] = Color.FromArgb((c & 0x1F) << 3, (c >> 5 & 0x1F) << 3, (c >> 10 & 0x1F) << 3);
            }
            return colors;
        }
    }
}

namespace Nintenlord.Forms.Utility
{
    public static class BitmapHelpers
    {
        /// <summary>
        /// Writes colors into the palette from entry 0 on; the palette is assigned back so that it
        /// takes.
        /// </summary>
        public static void InsertColorsToPalette(this Bitmap bmp, Color[] colors)
        {
            ColorPalette palette = bmp.Palette;
            Array.Copy(colors, palette.Entries, Math.Min(colors.Length, palette.Entries.Length));
            bmp.Palette = palette;
        }
    }
}
