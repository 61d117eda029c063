/*
 * Shows a palette as a grid of 16-pixel swatches, lets the user pick one by clicking or dragging,
 * and edits it through the color selector. The form keeps its own copy of the colors. The palette
 * property copies incoming arrays and turns the controls on or off. Each edit, file load or image
 * paste writes into that copy and raises PaletteChanged, so the owner can read the palette back.
 * Colors can also be saved to or loaded from a binary file, and copied to or from the clipboard as
 * hex text or an image.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using System.IO;

using Nintenlord.ROMHacking.GBA.Graphics;

namespace GBAFE_Tilesets
{
	public partial class TilesetPaletteForm: Form
	{
		/// <summary>
		/// Side of one swatch in pixels, and also the number of swatches per row; the 256 by 160
		/// picture box holds 16 by 10 swatches.
		/// </summary>
		private const int SWATCH_SIZE = 16;

		int ColorIndex = 0;
		Color[] Palette;
		bool SelectingIndex = false;

		internal event EventHandler PaletteChanged;

		internal Color[] palette
		{
			get
			{
				return this.Palette;
			}
			set
			{
				if (value == null)
				{
					this.Palette = null;
					this.ColorIndex = 0;
					enable_palette_controls(false);
				}
				else
				{
					// Copies the array so later changes by the caller don't reach the form's
					// colors, and clamps the selection into the new length.
					this.Palette = new Color[value.Length];
					Array.Copy(value, this.Palette, this.Palette.Length);
					this.ColorIndex = Math.Max(0, Math.Min(this.ColorIndex, this.Palette.Length - 1));
					this.colorSelector1.active_color = this.Palette[this.ColorIndex];
					enable_palette_controls(true);
				}

				this.PalettePictureBox.Invalidate();
			}
		}

		/// <summary>
		/// The mouse and paint handlers are hooked up here rather than in the designer code.
		/// </summary>
		public TilesetPaletteForm(Form owner)
		{
			this.Owner = owner;
			this.InitializeComponent();

			this.PalettePictureBox.MouseDown += this.PalettePictureBox_MouseDown;
			this.PalettePictureBox.MouseMove += this.PalettePictureBox_MouseMove;
			this.PalettePictureBox.MouseUp += this.PalettePictureBox_MouseUp;
			this.PalettePictureBox.Paint += this.PalettePictureBox_Paint;
			
			this.colorSelector1.ColorEdited += this.colorSelector1_ColorEdited;
		}

		void select_index(Point loc)
		{
			if (loc.X >= 0 && loc.X < this.PalettePictureBox.Width
				&& loc.Y >= 0 && loc.Y < this.PalettePictureBox.Height)
			{
				// Turns a pixel into a row-major swatch index; for example, (40, 20) gives row 1,
				// column 2, index 18.
				this.ColorIndex = (loc.Y / SWATCH_SIZE) * SWATCH_SIZE + (loc.X / SWATCH_SIZE);
				this.colorSelector1.active_color = this.Palette[this.ColorIndex];
				
				enable_palette_controls(true);
				this.PalettePictureBox.Invalidate();
			}
		}

		void enable_palette_controls(bool enabled)
		{
			this.colorSelector1.Enabled
				= this.SavePaletteButton.Enabled
				= this.LoadPaletteButton.Enabled
				= this.CopyPaletteHexButton.Enabled
				= this.CopyPaletteImageButton.Enabled
				= this.PastePaletteImageButton.Enabled
				= enabled;
		}

		void PalettePictureBox_Paint(object sender, PaintEventArgs e)
		{
			if (this.Palette != null)
			{
				//Draw the palette swatches.
				for (int i = 0; i < this.Palette.Length && i < 160; ++i)
				{
					using (Brush b = new SolidBrush(this.Palette[i]))
					{
						e.Graphics.FillRectangle(b, new Rectangle((i % 16) * SWATCH_SIZE, (i / 16) * SWATCH_SIZE, SWATCH_SIZE, SWATCH_SIZE));
					}
				}

				//Draw the highlight over the selected swatch.
				if (this.ColorIndex >= 0)
				{
					using (Pen p = new Pen(Color.Black, 4))
					{
						// A thick black square with a thin white one drawn over it, inset 2
						// pixels, outlines the chosen swatch.
						e.Graphics.DrawRectangle(p, new Rectangle((this.ColorIndex % 16) * SWATCH_SIZE + 2, (this.ColorIndex / 16) * SWATCH_SIZE + 2, 12, 12));
					}

					using (Pen p = new Pen(Color.White, 2))
					{
						e.Graphics.DrawRectangle(p, new Rectangle((this.ColorIndex % 16) * SWATCH_SIZE + 2, (this.ColorIndex / 16) * SWATCH_SIZE + 2, 12, 12));
					}
				}
			}
		}

		void PalettePictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.Palette != null && e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				// Stays true until the button is released, so MouseMove keeps selecting while the
				// user drags.
				this.SelectingIndex = true;
				this.select_index(e.Location);
			}
		}

		void PalettePictureBox_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.SelectingIndex)
			{
				this.select_index(e.Location);
			}
		}

		void PalettePictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			this.SelectingIndex = false;
		}

		void colorSelector1_ColorEdited(object sender, EventArgs e)
		{
			this.Palette[this.ColorIndex] = this.colorSelector1.active_color;
			this.PalettePictureBox.Invalidate();
			// Raised after every single color edit, not only after file or clipboard changes.
			this.PaletteChanged(this, new EventArgs());
		}

		private void SavePaletteButton_Click(object sender, EventArgs e)
		{
			if (this.PaletteSaveDialog.ShowDialog() == DialogResult.OK)
			{
				using (FileStream fs = new FileStream(this.PaletteSaveDialog.FileName, FileMode.Create))
				{
					using (BinaryWriter sw = new BinaryWriter(fs))
					{
						byte[] data = YetiGraphics.color_array_to_hex(this.Palette);
						sw.Write(data);
					}
				}
			}
		}

		private void LoadPaletteButton_Click(object sender, EventArgs e)
		{
			if (this.PaletteOpenDialog.ShowDialog() == DialogResult.OK)
			{
				using (FileStream fs = new FileStream(this.PaletteOpenDialog.FileName, FileMode.Open))
				{
					using (BinaryReader sr = new BinaryReader(fs))
					{
						// Loads only when the file holds two bytes for each current color, and
						// reads exactly that many, so the palette length stays the same; assigning
						// through the property copies the result.
						if (sr.BaseStream.Length >= Palette.Length * 2)
						{
							byte[] data = sr.ReadBytes(Palette.Length * 2);
							Color[] conv_data = YetiGraphics.hex_to_color_array(data);
							this.palette = conv_data;
							this.PaletteChanged(this, new EventArgs());
						}
					}
				}
			}
		}

		private void CopyPaletteHexButton_Click(object sender, EventArgs e)
		{
			byte[] data = YetiGraphics.color_array_to_hex(this.Palette);

			// Each byte becomes two uppercase hex digits, joined in order; for example, bytes 0x1F
			// and 0x00 give "1F00".
			string copy_text = data.Aggregate("", (str,x)=>str+x.ToString("X2"));
			Clipboard.SetText(copy_text);
		}

		private void CopyPaletteImageButton_Click(object sender, EventArgs e)
		{
			// One pixel per color, 16 per row; 160 colors give a 16 by 10 image.
			using (Bitmap img = new Bitmap(16, (int)Math.Ceiling(Palette.Length / 16.0f)))
			{
				for (int i = 0; i < this.Palette.Length; ++i)
				{
					img.SetPixel(i % img.Width, i / img.Width, this.Palette[i]);
				}
				// Mono's clipboard carries an image only under its type name, and keeps the object
				// itself, so it gets a copy that outlives img.
				Clipboard.SetDataObject(new DataObject(new Bitmap(img)), true);
			}
		}

		private void PastePaletteImageButton_Click(object sender, EventArgs e)
		{
			if (Clipboard.ContainsData(typeof(Bitmap).FullName))
			{
				using (Image paste_img = (Image)Clipboard.GetData(typeof(Bitmap).FullName))
				{
					// The image needs at least one pixel per color. Pixels are read row by row,
					// with alpha forced to 255, and each color is passed through
					// convert_color_bit_depth with the R5G5B5 and R8G8B8 depths.
					if (paste_img is Bitmap && (paste_img.Width * paste_img.Height) >= Palette.Length)
					{
						Color[] new_palette = new Color[Palette.Length];
						for (int i = 0; i < new_palette.Length; ++i)
						{
							new_palette[i] = YetiGraphics.convert_color_bit_depth(
								Color.FromArgb(255, (paste_img as Bitmap).GetPixel(i % (paste_img as Bitmap).Width, i / (paste_img as Bitmap).Width)),
								Color_Bit_Depth.R5G5B5, Color_Bit_Depth.R8G8B8);
						}

						this.palette = new_palette;
						this.PaletteChanged(this, new EventArgs());
					}
				}
			}
		}
	}
}
