/*
 * Event data for a color bit depth change; the new and old depths are fixed at construction.
 */
using System;

namespace GBAFE_Tilesets
{
	class BitDepthChangeEventArgs : EventArgs
	{
		public Color_Bit_Depth NewDepth
		{
			get;
			private set;
		}
		public Color_Bit_Depth OldDepth
		{
			get;
			private set;
		}

		/// <summary>
		/// The new depth comes before the old one in the arguments.
		/// </summary>
		public BitDepthChangeEventArgs(Color_Bit_Depth new_depth, Color_Bit_Depth old_depth)
		{
			NewDepth = new_depth;
			OldDepth = old_depth;
		}
	}
}
