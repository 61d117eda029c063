/*
 * Holds a tileset's graphics, tile map bytes and tagged color palettes, and works out which
 * palette each subtile uses. Maybe marks slots that may lack a value. subtile_palettes fills an
 * array of them by reading four 16-bit map entries per tile, taking the palette from the top four
 * bits and the subtile from the low ten bits. TilesetData builds its palettes from ready Color
 * arrays or from raw bytes, and edits its palette list in place.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Nintenlord.ROMHacking.GBA.Graphics;

namespace GBAFE_Tilesets
{
	/// <summary>
	/// Optional value: the parameterless constructor makes an empty one, and reading Value while
	/// empty throws InvalidOperationException.
	/// </summary>
	internal class Maybe<T>
	{
		bool _isNothing;
		T _value;

		public bool IsNothing
		{
			get
			{
				return this._isNothing;
			}
		}

		public bool IsSomething
		{
			get
			{
				return !this._isNothing;
			}
		}

		public T Value
		{
			get
			{
				if (this.IsNothing)
					throw new InvalidOperationException();

				return this._value;
			}
		}

		public Maybe()
		{
			this._isNothing = true;
		}

		public Maybe(T value)
			: this(false, value)
		{
		}

		private Maybe(bool nothing, T value)
		{
			this._isNothing = nothing;
			this._value = value;
		}

		/// <summary>
		/// Lets a plain T be assigned where a Maybe&lt;T&gt; is expected, as subtile_palettes does
		/// with a byte.
		/// </summary>
		public static implicit operator Maybe<T>(T value)
		{
			return new Maybe<T>(value);
		}
	}

	/// <summary>
	/// Defines a struct containing all relevant data about a tileset, not including palette.
	/// </summary>
	internal struct TilesetCoreData
	{
		public Tuple<byte, byte, byte> DataOffsets { get; private set; }
		public byte[] GraphicData { get; private set; }
		public byte[] Tsa { get; private set; }

		public TilesetCoreData(Tuple<byte, byte, byte> offsets, byte[] graphic, byte[] tsa)
			: this()
		{
			this.DataOffsets = offsets;
			this.GraphicData = graphic;
			this.Tsa = tsa;
		}
	}

	/// <summary>
	/// Defines a class which contains all the data necessary for working with tilesets.
	/// </summary>
	internal class TilesetData
	{
		public TilesetCoreData Data { get; private set; }
		public List<Tuple<byte, Color[]>> Palettes { get; private set; }

		public TilesetData(Tuple<byte, byte,byte> offsets, byte[] graphic, List<Tuple<byte, Color[]>> palettes, byte[] tsa)
		{
			this.Data = new TilesetCoreData(offsets, graphic, tsa);

			this.Palettes = palettes;
		}

		/// <summary>
		/// Each raw entry keeps its byte tag while GBAPalette.ToPalette turns its bytes into
		/// Colors, then the other constructor is called.
		/// </summary>
		public TilesetData(Tuple<byte,byte,byte> offsets, byte[] graphic, IEnumerable<Tuple<byte,byte[]>> raw_palette, byte[] tsa)
			: this(offsets, graphic, raw_palette.Select(x=>new Tuple<byte,Color[]>(x.Item1, GBAPalette.ToPalette(x.Item2, 0, 160))).ToList(), tsa)
		{
		}

		/// <summary>
		/// Compiles the palette index for each subtile.
		/// Returns null in the event that a tilemap refers to a subtile outside that range.
		/// Subtiles not used by any tilemaps just have Nothing entries.
		/// </summary>
		public Maybe<byte>[] subtile_palettes()
		{
			Maybe<byte>[] subtile_palettes = new Maybe<byte>[this.Data.Tsa.Length / 9];
			for (int i = 0; i < subtile_palettes.Length; ++i)
			{
				subtile_palettes[i] = new Maybe<byte>();
			}
			for (int tile_index = 0; tile_index < subtile_palettes.Length; ++tile_index)
			{
				for (int j = 0; j < 4; ++j)
				{
					// Reads one little-endian 16-bit entry; for example, bytes 0x05 then 0x30 give
					// 0x3005, which is palette 3 and subtile 5.
					ushort the_tile = (ushort)((this.Data.Tsa[tile_index*8 + 2 * j+1] << 8) + this.Data.Tsa[tile_index * 8 + 2 * j]);
					byte palette_index = (byte)((the_tile & 0xF000)>>12);
					short graphics_index = (short)(the_tile & 0x3FF);

					if (graphics_index >= subtile_palettes.Length)
					{
						return null;
					}

					// When several entries use the same subtile, the first palette seen is kept.
					if (subtile_palettes[graphics_index].IsNothing)
					{
						subtile_palettes[graphics_index] = palette_index;
					}
				}
			}
			return subtile_palettes;
		}

		internal void remove_palette(int index)
		{
			this.Palettes.RemoveAt(index);
		}

		internal void copy_palette(int src_index)
		{
			Color[] palette_copy = new Color[this.Palettes[src_index].Item2.Length];
			Array.Copy(this.Palettes[src_index].Item2, palette_copy, palette_copy.Length);
			// The copy is a new array, so edits to it leave the source untouched; it is appended
			// with tag 255.
			Tuple<byte, Color[]> new_palette_data = new Tuple<byte, Color[]>(255, palette_copy);
			this.Palettes.Add(new_palette_data);
		}

		internal void set_palette(int index, Color[] palette)
		{
			// Overwrites the stored colors in place, one for each entry of palette, so palette
			// must not be longer than the stored array.
			Array.Copy(palette, this.Palettes[index].Item2, palette.Length);
		}
	}
}
