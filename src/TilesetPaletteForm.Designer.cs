namespace GBAFE_Tilesets
{
	partial class TilesetPaletteForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.PalettePictureBox = new System.Windows.Forms.PictureBox();
			this.SavePaletteButton = new System.Windows.Forms.Button();
			this.LoadPaletteButton = new System.Windows.Forms.Button();
			this.PaletteSaveDialog = new System.Windows.Forms.SaveFileDialog();
			this.PaletteOpenDialog = new System.Windows.Forms.OpenFileDialog();
			this.CopyPaletteHexButton = new System.Windows.Forms.Button();
			this.ClipboardGroupBox = new System.Windows.Forms.GroupBox();
			this.PastePaletteImageButton = new System.Windows.Forms.Button();
			this.CopyPaletteImageButton = new System.Windows.Forms.Button();
			this.colorSelector1 = new ColorSelector();
			((System.ComponentModel.ISupportInitialize)(this.PalettePictureBox)).BeginInit();
			this.ClipboardGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// PalettePictureBox
			// 
			this.PalettePictureBox.Location = new System.Drawing.Point(2, 3);
			this.PalettePictureBox.Name = "PalettePictureBox";
			this.PalettePictureBox.Size = new System.Drawing.Size(256, 160);
			this.PalettePictureBox.TabIndex = 0;
			this.PalettePictureBox.TabStop = false;
			// 
			// SavePaletteButton
			// 
			this.SavePaletteButton.Enabled = false;
			this.SavePaletteButton.Location = new System.Drawing.Point(266, 115);
			this.SavePaletteButton.Name = "SavePaletteButton";
			this.SavePaletteButton.Size = new System.Drawing.Size(91, 23);
			this.SavePaletteButton.TabIndex = 2;
			this.SavePaletteButton.Text = "Save Palette...";
			this.SavePaletteButton.UseVisualStyleBackColor = true;
			this.SavePaletteButton.Click += new System.EventHandler(this.SavePaletteButton_Click);
			// 
			// LoadPaletteButton
			// 
			this.LoadPaletteButton.Enabled = false;
			this.LoadPaletteButton.Location = new System.Drawing.Point(266, 140);
			this.LoadPaletteButton.Name = "LoadPaletteButton";
			this.LoadPaletteButton.Size = new System.Drawing.Size(91, 23);
			this.LoadPaletteButton.TabIndex = 3;
			this.LoadPaletteButton.Text = "Load Palette...";
			this.LoadPaletteButton.UseVisualStyleBackColor = true;
			this.LoadPaletteButton.Click += new System.EventHandler(this.LoadPaletteButton_Click);
			// 
			// PaletteSaveDialog
			// 
			this.PaletteSaveDialog.Filter = "Binary Files|*.bin";
			this.PaletteSaveDialog.Title = "Save Palette";
			// 
			// PaletteOpenDialog
			// 
			this.PaletteOpenDialog.Filter = "Binary Files|*.bin";
			this.PaletteOpenDialog.Title = "Open Palette";
			// 
			// CopyPaletteHexButton
			// 
			this.CopyPaletteHexButton.Enabled = false;
			this.CopyPaletteHexButton.Location = new System.Drawing.Point(8, 13);
			this.CopyPaletteHexButton.Name = "CopyPaletteHexButton";
			this.CopyPaletteHexButton.Size = new System.Drawing.Size(84, 23);
			this.CopyPaletteHexButton.TabIndex = 4;
			this.CopyPaletteHexButton.Text = "Copy Hex";
			this.CopyPaletteHexButton.UseVisualStyleBackColor = true;
			this.CopyPaletteHexButton.Click += new System.EventHandler(this.CopyPaletteHexButton_Click);
			// 
			// ClipboardGroupBox
			// 
			this.ClipboardGroupBox.Controls.Add(this.PastePaletteImageButton);
			this.ClipboardGroupBox.Controls.Add(this.CopyPaletteImageButton);
			this.ClipboardGroupBox.Controls.Add(this.CopyPaletteHexButton);
			this.ClipboardGroupBox.Location = new System.Drawing.Point(379, 102);
			this.ClipboardGroupBox.Name = "ClipboardGroupBox";
			this.ClipboardGroupBox.Size = new System.Drawing.Size(191, 64);
			this.ClipboardGroupBox.TabIndex = 5;
			this.ClipboardGroupBox.TabStop = false;
			this.ClipboardGroupBox.Text = "Clipboard";
			// 
			// PastePaletteImageButton
			// 
			this.PastePaletteImageButton.Enabled = false;
			this.PastePaletteImageButton.Location = new System.Drawing.Point(98, 38);
			this.PastePaletteImageButton.Name = "PastePaletteImageButton";
			this.PastePaletteImageButton.Size = new System.Drawing.Size(84, 23);
			this.PastePaletteImageButton.TabIndex = 6;
			this.PastePaletteImageButton.Text = "Paste Image";
			this.PastePaletteImageButton.UseVisualStyleBackColor = true;
			this.PastePaletteImageButton.Click += new System.EventHandler(this.PastePaletteImageButton_Click);
			// 
			// CopyPaletteImageButton
			// 
			this.CopyPaletteImageButton.Enabled = false;
			this.CopyPaletteImageButton.Location = new System.Drawing.Point(8, 38);
			this.CopyPaletteImageButton.Name = "CopyPaletteImageButton";
			this.CopyPaletteImageButton.Size = new System.Drawing.Size(84, 23);
			this.CopyPaletteImageButton.TabIndex = 5;
			this.CopyPaletteImageButton.Text = "Copy Image";
			this.CopyPaletteImageButton.UseVisualStyleBackColor = true;
			this.CopyPaletteImageButton.Click += new System.EventHandler(this.CopyPaletteImageButton_Click);
			// 
			// colorSelector1
			// 
			this.colorSelector1.DefaultBitDepth = Color_Bit_Depth.R5G5B5;
			this.colorSelector1.Enabled = false;
			this.colorSelector1.Location = new System.Drawing.Point(264, 3);
			this.colorSelector1.MaximumSize = new System.Drawing.Size(330, 100);
			this.colorSelector1.MinimumSize = new System.Drawing.Size(330, 100);
			this.colorSelector1.Name = "colorSelector1";
			this.colorSelector1.Size = new System.Drawing.Size(330, 100);
			this.colorSelector1.TabIndex = 1;
			// 
			// TilesetPaletteForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(595, 167);
			this.ControlBox = false;
			this.Controls.Add(this.ClipboardGroupBox);
			this.Controls.Add(this.LoadPaletteButton);
			this.Controls.Add(this.SavePaletteButton);
			this.Controls.Add(this.colorSelector1);
			this.Controls.Add(this.PalettePictureBox);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(611, 205);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(611, 205);
			this.Name = "TilesetPaletteForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Tileset Palette";
			((System.ComponentModel.ISupportInitialize)(this.PalettePictureBox)).EndInit();
			this.ClipboardGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.PictureBox PalettePictureBox;
		private ColorSelector colorSelector1;
		private System.Windows.Forms.Button SavePaletteButton;
		private System.Windows.Forms.Button LoadPaletteButton;
		private System.Windows.Forms.SaveFileDialog PaletteSaveDialog;
		private System.Windows.Forms.OpenFileDialog PaletteOpenDialog;
		private System.Windows.Forms.Button CopyPaletteHexButton;
		private System.Windows.Forms.GroupBox ClipboardGroupBox;
		private System.Windows.Forms.Button PastePaletteImageButton;
		private System.Windows.Forms.Button CopyPaletteImageButton;
	}
}
