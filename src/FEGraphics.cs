/*
 * Copies 8-bit indexed pixel data between bitmaps and byte arrays. It also draws 8x8 tiles out of
 * a 256-pixel-wide tile sheet, with optional flips and a choice of 16-colour palette bank. The
 * internal overloads lock a Bitmap's bits or pin an array, pass raw byte pointers to a private
 * overload that does the copying, and unlock afterwards. Pixels are addressed as one byte each,
 * with row y starting at y times the bitmap's width. A sheet counts as full when it holds 65,536
 * bytes: 256 by 256, 32 tiles across, 1,024 tiles in all.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Nintenlord.Forms.Utility;

namespace GBAFE_Tilesets
{
    class FEGraphics
    {
        #region Copying Pixels

        /// <summary>
        /// Copies width*height bytes of src into bmp, starting at byte offset in bmp; src stays
        /// locked read-only only while the copy runs.
        /// </summary>
        unsafe internal static void copy_indexed_pixels(Bitmap bmp, Bitmap src, int offset = 0)
        {
            int length = src.Width * src.Height;
            BitmapData source = src.LockBits(new Rectangle(new Point(), src.Size), ImageLockMode.ReadOnly, src.PixelFormat);
            byte* source_plt = (byte*)source.Scan0.ToPointer();
            copy_indexed_pixels(bmp, source_plt, length,offset);
            src.UnlockBits(source);
        }

        unsafe static void copy_indexed_pixels(Bitmap bmp, byte* source, int source_length, int offset)
        {
            int dest_length = bmp.Width * bmp.Height;
            BitmapData dest = bmp.LockBits(new Rectangle(new Point(), bmp.Size), ImageLockMode.ReadWrite, bmp.PixelFormat);
            byte* dest_plt = (byte*)dest.Scan0;
            copy_indexed_pixels(dest_plt, dest_length, source, source_length, offset);
            bmp.UnlockBits(dest);
        }

        /// <summary>
        /// fixed pins both arrays so the garbage collector cannot move them while raw pointers are
        /// in use.
        /// </summary>
        unsafe internal static void copy_indexed_pixels(byte[] bmp, byte[] src, int offset = 0)
        {
            fixed (byte* dest_plt = bmp)
            fixed (byte* source = src)
            {
                copy_indexed_pixels(dest_plt, bmp.Length, source, src.Length, offset);
            }
        }

        unsafe private static void copy_indexed_pixels(byte* bitmap, int dest_length, byte* source, int source_length, int offset)
        {
            // Stops at whichever side runs out first. A 64-byte destination, a 100-byte source and
            // offset 10 copy 54 bytes into destination bytes 10..63.
            for (int index = 0; index + offset < dest_length && index < source_length; index++)
            {
                bitmap[index + offset] = source[index];
            }
        }

        #endregion
        unsafe internal static void copy_indexed_subtile(Bitmap bmp, Bitmap src, short image_src, byte palette_index, bool h_flip, bool v_flip, Color[] tileset_palette)
        {
            int source_length = src.Width * src.Height;
            BitmapData source = src.LockBits(new Rectangle(new Point(), src.Size), ImageLockMode.ReadOnly, src.PixelFormat);
            byte* source_plt = (byte*)source.Scan0.ToPointer();

            copy_indexed_subtile(bmp, source_plt, source_length, image_src, palette_index, h_flip, v_flip, tileset_palette);

            src.UnlockBits(source);
        }

        unsafe private static void copy_indexed_subtile(Bitmap bmp, byte* source, int source_length, short image_src, byte palette_index, bool h_flip, bool v_flip, Color[] tileset_palette)
        {
            // Bank n is entries 16*n to 16*n+15 of tileset_palette. A bank of 16 or more has no
            // slot in a 256-colour palette and becomes all magenta. Array.Copy throws if
            // tileset_palette ends before the bank does.
            Color[] colors = new Color[16];

            if (16 * palette_index >= 256)
            {
                for (int index = 0; index < 16; index++)
                {
                    colors[index] = Color.Magenta;
                }
            }
            else
            {
                Array.Copy(tileset_palette, 16 * palette_index, colors, 0, 16);
            }

            bmp.InsertColorsToPalette(colors);

            int height = bmp.Height;
            int width = bmp.Width;

            BitmapData dest = bmp.LockBits(new Rectangle(new Point(), bmp.Size), ImageLockMode.WriteOnly, bmp.PixelFormat);
            byte* dest_plt = (byte*)dest.Scan0;

            // Decodes only when the source is a full sheet, the tile number exists on it and the
            // destination holds 64 pixels; anything else gets a repeating 0..15 pattern.
            if (source_length == 64 * 1024 && image_src < 1024 && width * height == 64) //Normal 8x8 tiles
            {

                //let's decode the image...

                int xAdd = (image_src % (256 / 8)) * 8;
                // Tile n sits at column n%32 and row n/32 of the sheet. Tile 33 starts at pixel
                // (8, 8), which is source index 8*256+8 = 2056.
                int yAdd = (image_src / (256 / 8)) * 8;

                for (int yDest = 0; yDest < height; yDest++)
                {
                    for (int xDest = 0; xDest < width; xDest++)
                    {
                        // Flipping mirrors the position within the tile (7-x or 7-y) while keeping
                        // the tile's origin.
                        int xSrc = h_flip ? ((7 - xDest) + xAdd) : (xDest + xAdd);
                        int ySrc = v_flip ? ((7 - yDest) + yAdd) : (yDest + yAdd);

                        int indexSrc = ySrc * 256 + xSrc;
                        int indexDest = yDest * 8 + xDest;

                        dest_plt[indexDest] = source[indexSrc];
                    }
                }

            }
            else
            {
                for (int i = 0; i < width * height; i++)
                {
                    dest_plt[i] = (byte)(i % 16);
                }
            }

            bmp.UnlockBits(dest);
        }

        unsafe internal static void copy_indexed_subtile(Bitmap bmp, Point loc, Bitmap src, short image_src, byte palette_index, bool h_flip, bool v_flip, Color[] tileset_palette)
        {
            int source_length = src.Width * src.Height;
            BitmapData source = src.LockBits(new Rectangle(new Point(), src.Size), ImageLockMode.ReadOnly, src.PixelFormat);
            byte* source_plt = (byte*)source.Scan0.ToPointer();

            copy_indexed_subtile(bmp, loc, source_plt, source_length, image_src, palette_index, h_flip, v_flip, tileset_palette);

            src.UnlockBits(source);
        }

        /// <summary>
        /// Draws the tile into the 8x8 area at loc of a larger indexed image, adding the bank to
        /// each pixel instead of changing the image's palette.
        /// </summary>
        unsafe private static void copy_indexed_subtile(Bitmap bmp, Point loc, byte* source, int source_length, short image_src, byte palette_index, bool h_flip, bool v_flip, Color[] tileset_palette)
        {
            int height = bmp.Height;
            int width = bmp.Width;

            BitmapData dest = bmp.LockBits(new Rectangle(new Point(), bmp.Size), ImageLockMode.ReadWrite, bmp.PixelFormat);
            byte* dest_plt = (byte*)dest.Scan0;

            bool empty = false;

            // A bank of 16 or more clears the tile to 0 when tileset_palette has more than 240
            // entries; otherwise bank 15 is used.
            if (16 * palette_index >= 256)
            {
                if (tileset_palette.Length > 15 * 16)
                    empty = true;
                else
                {
                    palette_index = 15;
                }
            }
            
            int xAdd = (image_src % (256 / 8)) * 8;
            int yAdd = (image_src / (256 / 8)) * 8;

            // Nothing is drawn unless the whole 8x8 area fits inside the destination and the
            // tile's last source pixel lies inside the source; the bits are still locked and
            // unlocked either way.
            if (loc.X + 7 < width && loc.Y + 7 < height && (yAdd + 7) * 256 + (xAdd + 7) < source_length)
            {
                if (empty)
                {
                    for (int yDest = 0; yDest < 8; yDest++)
                    {
                        for (int xDest = 0; xDest < 8; xDest++)
                        {
                            int indexDest = (yDest + loc.Y) * width + (xDest + loc.X);
                            dest_plt[indexDest] = 0;
                        }
                    }
                }
                else if (source_length != 64 * 1024 || image_src >= 1024)
                {
                    // A source that is not a full sheet, or a tile number past 1023, gets a
                    // repeating 0..15 pattern from the destination index, with no bank added.
                    for (int yDest = 0; yDest < 8; yDest++)
                    {
                        for (int xDest = 0; xDest < 8; xDest++)
                        {
                            int indexDest = (yDest + loc.Y) * width + (xDest + loc.X);
                            dest_plt[indexDest] = (byte)(indexDest % 16);
                        }
                    }
                }
                else
                {
                    //let's decode the image...


                    for (int yDest = 0; yDest < 8; yDest++)
                    {
                        for (int xDest = 0; xDest < 8; xDest++)
                        {
                            int indexDest = (yDest + loc.Y) * width + (xDest + loc.X);

                            int xSrc = h_flip ? ((7 - xDest) + xAdd) : (xDest + xAdd);
                            int ySrc = v_flip ? ((7 - yDest) + yAdd) : (yDest + yAdd);

                            int indexSrc = ySrc * 256 + xSrc;

                            // Source pixels are colour numbers within a bank, and adding 16 per
                            // bank picks the slot in a 256-colour palette: bank 2, pixel 5 gives
                            // 37. The byte cast wraps any sum above 255.
                            dest_plt[indexDest] = (byte)(source[indexSrc] + palette_index * 16);
                        }
                    }


                }
            }
            bmp.UnlockBits(dest);
        }
    }
}
