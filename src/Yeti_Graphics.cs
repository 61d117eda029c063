/*
 * Converts between HSL or HSV and RGB colours limited to a per-channel bit depth, and packs
 * colours to and from 2-byte 15-bit values. color_from_hsl and color_from_hsv each reduce a hue to
 * one of six 60° sectors, build fractional r, g and b values, and pass them to
 * bit_depth_fixed_color. That function quantizes each channel with channel_bit_depth, which
 * decodes one nibble per channel from a Color_Bit_Depth value. color_array_to_hex and
 * hex_to_color_array pack and unpack 5-bit channels with red in the low bits.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Nintenlord.Forms.Utility;

namespace GBAFE_Tilesets
{
    /// <summary>
    /// Red uses bits 0–3, green bits 4–7 and blue bits 8–11; each nibble is the channel's bit count
    /// minus one, so Red5 is 4 and Green6 is 5, which gives 32 and 64 levels.
    /// </summary>
    public enum Color_Bit_Depth {
        Red1 = 0x0000,
        Red5 = 0x0004,
        Red8 = 0x0007,
        Red16 = 0x000F,
        Green1 = 0x0000,
        Green5 = 0x0040,
        Green6 = 0x0050,
        Green8 = 0x0070,
        Green16 = 0x00F0,
        Blue1 = 0x0000,
        Blue5 = 0x0400,
        Blue8 = 0x0700,
        Blue16 = 0x0F00,
        /// <summary>
        /// Combines the nibbles by addition, so R5G5B5 is 0x444 and R8G8B8 is 0x777; the three *1
        /// members all share the value 0.
        /// </summary>
        R5G5B5 = Red5 + Green5 + Blue5,
        R5G6B5 = Red5 + Green6 + Blue5,
        R8G8B8 = Red8 + Green8 + Blue8,
		/// <summary>
		/// None leaves all three low nibbles zero, so channel_bit_depth gives 2 levels per channel
		/// for it.
		/// </summary>
		None = 0x1000
    }
	
	/// <summary>
	/// Alpha matches no case in channel_bit_depth and falls through to its 0x100 default.
	/// </summary>
	public enum Color_Channels {
		Red,
		Green,
		Blue,
		Alpha
	}

	public enum Color_Trackbar_Modes {
		Red,
		Green,
		Blue,
		Hue,
		LightSat,
		Lightness,
		ValueSat,
		Value
	}

    static class YetiGraphics {
		
        //h in [0,360], s, v, l in [0, 1]
        //In general, store hsv in other programs as h [0, 360], s [0, 255], v [0, 255]
        public static Color color_from_hsl(double hue, double saturation, double lightness, Color_Bit_Depth bit_depth = Color_Bit_Depth.R8G8B8) {
            // The % leaves a value in (-360, 360) and the add moves negatives up; a tiny negative
            // hue can round to exactly 360, which makes sector 6, so case 6 repeats sector 0.
            hue %= 360;
            if (hue < 0) {
                hue += 360;
            }
            double r, g, b;
            // Zero or negative lightness gives black, and no saturation gives grey at the
            // lightness level, before any sector math runs.
            if (lightness <= 0) {
                r = 0;
                g = 0;
                b = 0;
            } else if (saturation <= 0) {
                r = lightness;
                g = lightness;
                b = lightness;
            } else {
                var h_deg = hue / 60;
                var h_i = (int)Math.Floor(h_deg);
                // Standard HSL chroma and offset; for hue 30, S=1 and L=0.5, chroma is 1, X is 0.5
                // and m is 0, so sector 0 gives (1, 0.5, 0), which becomes (255, 127, 0) at
                // R8G8B8.
                double chroma = (1 - Math.Abs(2 * lightness - 1)) * saturation;
                double X = chroma * (1 - Math.Abs(h_deg % 2 - 1));
                double m = lightness - chroma / 2;
                switch (h_i) {
                    case 0:
                    case 6:
                        r = chroma + m;
                        g = X + m;
                        b = m;
                        break;
                    case 1:
                        r = X + m;
                        g = chroma + m;
                        b = m;
                        break;
                    case 2:
                        r = m;
                        g = chroma + m;
                        b = X + m;
                        break;
                    case 3:
                        r = m;
                        g = X + m;
                        b = chroma + m;
                        break;
                    case 4:
                        r = X + m;
                        g = m;
                        b = chroma + m;
                        break;
                    case -1:
                    case 5:
                        r = chroma + m;
                        g = m;
                        b = X + m;
                        break;
                    // Any sector index outside -1 to 6 falls back to a grey at the lightness
                    // level.
                    default:
                        r = lightness;
                        g = lightness;
                        b = lightness;
                        break;
                }
            }
            return bit_depth_fixed_color(r, g, b, bit_depth);
        }

        //h in [0,360], s, v, l in [0, 1]
        //In general, store hsv in other programs as h [0, 360], s [0, 255], v [0, 255]
        public static Color color_from_hsv(double hue, double saturation, double value, Color_Bit_Depth bit_depth = Color_Bit_Depth.R8G8B8) {
            // Same hue wrap as color_from_hsl, and case 6 exists for the same rounding reason.
            hue %= 360;
            if (hue < 0) {
                hue += 360;
            }
            double r, g, b;
            if (value <= 0) {
                r = 0;
                g = 0;
                b = 0;
            } else if (saturation <= 0) {
                r = value;
                g = value;
                b = value;
            } else {
                double h_deg = hue / 60;
                int h_i = (int)Math.Floor(h_deg);
                double fraction = h_deg - h_i;
                // P, Q and T are the flat, falling and rising channel values; for hue 90, S=1 and
                // V=1, the fraction is 0.5, P=0 and Q=0.5, so sector 1 gives (0.5, 1, 0), which
                // becomes (127, 255, 0).
                double P = value * (1 - saturation);
                double Q = value * (1 - saturation * fraction);
                double T = value * (1 - saturation * (1 - fraction));
                switch (h_i) {
                    case 0:
                    case 6:
                        r = value;
                        g = T;
                        b = P;
                        break;
                    case 1:
                        r = Q;
                        g = value;
                        b = P;
                        break;
                    case 2:
                        r = P;
                        g = value;
                        b = T;
                        break;
                    case 3:
                        r = P;
                        g = Q;
                        b = value;
                        break;
                    case 4:
                        r = T;
                        g = P;
                        b = value;
                        break;
                    case -1:
                    case 5:
                        r = value;
                        g = P;
                        b = Q;
                        break;
                    default:
                        r = value;
                        g = value;
                        b = value;
                        break;
                }
            }
            return bit_depth_fixed_color(r, g, b, bit_depth);
        }

        /// <summary>
        /// Scales each 0–1 channel to depth-1 levels, truncates it, multiplies by the step
        /// 0x100/depth and clamps the result to 0–255; for a 5-bit channel, 1.0 gives 31*8 = 248,
        /// not 255.
        /// </summary>
        static Color bit_depth_fixed_color(double r, double g, double b, Color_Bit_Depth bit_depth) {
            int red_depth = channel_bit_depth(bit_depth, Color_Channels.Red);
            int green_depth = channel_bit_depth(bit_depth, Color_Channels.Green);
            int blue_depth = channel_bit_depth(bit_depth, Color_Channels.Blue);
            return Color.FromArgb(Math.Max(0, Math.Min(0xFF, (int)(r * (red_depth - 1)) * (0x100 / red_depth))),
                Math.Max(0, Math.Min(0xFF, (int)(g * (green_depth - 1)) * (0x100 / green_depth))),
                Math.Max(0, Math.Min(0xFF, (int)(b * (blue_depth - 1)) * (0x100 / blue_depth))));
        }

        /// <summary>
        /// Truncates each channel down to a multiple of the new step; old_bit_depth is not used.
        /// </summary>
        public static Color convert_color_bit_depth(Color color, Color_Bit_Depth new_bit_depth,
            Color_Bit_Depth old_bit_depth) {
            int new_red_depth = channel_bit_depth(new_bit_depth, Color_Channels.Red);
            int new_green_depth = channel_bit_depth(new_bit_depth, Color_Channels.Green);
            int new_blue_depth = channel_bit_depth(new_bit_depth, Color_Channels.Blue);
            // Integer division drops each channel's remainder; for a 5-bit channel the step is 8,
            // so 0xFF becomes 248, and the result is fully opaque whatever the input alpha was.
            return Color.FromArgb(color.R / (0x100 / new_red_depth) * (0x100 / new_red_depth),
                color.G / (0x100 / new_green_depth) * (0x100 / new_green_depth),
                color.B / (0x100 / new_blue_depth) * (0x100 / new_blue_depth));
        }

        /// <summary>
        /// Returns the number of levels, 2 raised to the nibble plus one; for Red8 the nibble is 7,
        /// giving 256.
        /// </summary>
        public static int channel_bit_depth(Color_Bit_Depth bit_depth, Color_Channels channel) {
            switch (channel) {
                case Color_Channels.Red:
                    return (1 << ((((int)bit_depth) & 0xF) + 1));
                case Color_Channels.Green:
                    return (1 << ((((int)bit_depth & 0xF0) >> 4) + 1));
                case Color_Channels.Blue:
                    return (1 << ((((int)bit_depth & 0xF00) >> 8) + 1));
                // Any other channel value, including Alpha, gets 256 levels.
                default:
                    return 0x100;
            }
            
        }

        internal static byte[] color_array_to_hex(Color[] palette) {
            return palette.SelectMany<Color, byte>(x => {
                // Shifts bind tighter than |, so this packs blue at bits 10–14, green at 5–9 and
                // red at 0–4, dropping each channel's low 3 bits and the alpha; for example, (248,
                // 0, 8) packs to 0x041F and is written as bytes 0x1F, 0x04.
                int c = x.B >> 3 << 10 | x.G >> 3 << 5 | x.R >> 3;
                return new byte[] { (byte)(c & 0xFF), (byte)((c & 0xFF00) >> 8) };
            }).ToArray();
        }

        internal static Color[] hex_to_color_array(byte[] palette) {
            // Reads one colour per byte pair, low byte first; an odd trailing byte is ignored by
            // the integer halving.
            return Enumerable.Range(0, palette.Length / 2).Select(x => {
                int c = (palette[x * 2 + 1] << 8) + palette[x * 2];
                // Each 5-bit field is shifted back to the top of a byte, so 0x041F decodes to
                // (248, 0, 8); bit 15 is ignored, and the alpha is always 0xFF.
                return Color.FromArgb(0xff, (c & 0x1f) << 3, (c & 0x3e0) >> 2, (c & 0x7C00) >> 7);
            }).ToArray();
        }
    }
}
