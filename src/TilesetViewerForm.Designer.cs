namespace GBAFE_Tilesets {
    using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	
	public partial class TilesetViewerForm : System.Windows.Forms.Form {
    	
    	///<summary>
    	/// Required designer variable.
    	///</summary>
    	private System.ComponentModel.IContainer components = null;
    	
    	///<summary>
    	/// Clean up any resources being used.
    	///</summary>
    	///<param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    	protected override void Dispose(bool disposing) {
    		if (disposing && (components != null)) {
    			components.Dispose();
    		}
    		base.Dispose(disposing);
    	}
    	
    	#region Windows Form Designer generated code
    	
    	///<summary>
    	/// Required method for Designer support - do not modify
    	/// the contents of this method with the code editor.
    	///</summary>
    	private void InitializeComponent() {
            this.OpenFileButton = new System.Windows.Forms.Button();
            this.RawTilesetPictureBox = new System.Windows.Forms.PictureBox();
            this.TilesetPictureBox = new System.Windows.Forms.PictureBox();
            this.TilesetListBox = new System.Windows.Forms.ListBox();
            this.VersionComboBox = new System.Windows.Forms.ComboBox();
            this.LoadRomDialog = new System.Windows.Forms.OpenFileDialog();
            this.MainTable = new System.Windows.Forms.TableLayoutPanel();
            this.LeftColumnTable = new System.Windows.Forms.TableLayoutPanel();
            this.TilesetListTable = new System.Windows.Forms.TableLayoutPanel();
            this.PaletteListBox = new System.Windows.Forms.ListBox();
            this.RomControlsPanel = new System.Windows.Forms.Panel();
            this.ChapterLengthSpinner = new System.Windows.Forms.NumericUpDown();
            this.ChapterCountSpinner = new System.Windows.Forms.NumericUpDown();
            this.ChapterLengthLabel = new System.Windows.Forms.Label();
            this.ChapterCountLabel = new System.Windows.Forms.Label();
            this.ChapterDataLabel = new System.Windows.Forms.Label();
            this.ChapterDataTextBox = new System.Windows.Forms.TextBox();
            this.MainChapterLabel = new System.Windows.Forms.Label();
            this.MainChapterTextBox = new System.Windows.Forms.TextBox();
            this.RawTilesetControlsPanel = new System.Windows.Forms.Panel();
            this.FogCheckBox = new System.Windows.Forms.CheckBox();
            this.RawTilesetUnusedCheckBox = new System.Windows.Forms.CheckBox();
            this.PaletteControlsPanel = new System.Windows.Forms.Panel();
            this.RemovePaletteButton = new System.Windows.Forms.Button();
            this.AddPaletteButton = new System.Windows.Forms.Button();
            this.TerrainStatsButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.RawTilesetPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TilesetPictureBox)).BeginInit();
            this.MainTable.SuspendLayout();
            this.LeftColumnTable.SuspendLayout();
            this.TilesetListTable.SuspendLayout();
            this.RomControlsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChapterLengthSpinner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChapterCountSpinner)).BeginInit();
            this.RawTilesetControlsPanel.SuspendLayout();
            this.PaletteControlsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // OpenFileButton
            // 
            this.OpenFileButton.Location = new System.Drawing.Point(175, 25);
            this.OpenFileButton.Name = "OpenFileButton";
            this.OpenFileButton.Size = new System.Drawing.Size(75, 23);
            this.OpenFileButton.TabIndex = 0;
            this.OpenFileButton.Text = "Load Rom...";
            this.OpenFileButton.UseVisualStyleBackColor = true;
            this.OpenFileButton.Click += new System.EventHandler(this.OpenFileButton_Click);
            // 
            // RawTilesetPictureBox
            // 
            this.RawTilesetPictureBox.Location = new System.Drawing.Point(0, 0);
            this.RawTilesetPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.RawTilesetPictureBox.Name = "RawTilesetPictureBox";
            this.RawTilesetPictureBox.Size = new System.Drawing.Size(256, 256);
            this.RawTilesetPictureBox.TabIndex = 1;
            this.RawTilesetPictureBox.TabStop = false;
            // 
            // TilesetPictureBox
            // 
            this.TilesetPictureBox.Location = new System.Drawing.Point(259, 3);
            this.TilesetPictureBox.Name = "TilesetPictureBox";
            this.TilesetPictureBox.Size = new System.Drawing.Size(512, 512);
            this.TilesetPictureBox.TabIndex = 2;
            this.TilesetPictureBox.TabStop = false;
            // 
            // TilesetListBox
            // 
            this.TilesetListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TilesetListBox.FormattingEnabled = true;
            this.TilesetListBox.Location = new System.Drawing.Point(3, 3);
            this.TilesetListBox.Name = "TilesetListBox";
            this.TilesetListBox.Size = new System.Drawing.Size(181, 112);
            this.TilesetListBox.TabIndex = 3;
            this.TilesetListBox.SelectedIndexChanged += new System.EventHandler(this.TilesetListBox_SelectedIndexChanged);
            // 
            // VersionComboBox
            // 
            this.VersionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VersionComboBox.FormattingEnabled = true;
            this.VersionComboBox.Items.AddRange(new object[] {
            "FE6",
            "FE7",
            "FE8",
            "Custom"});
            this.VersionComboBox.Location = new System.Drawing.Point(175, 3);
            this.VersionComboBox.Name = "VersionComboBox";
            this.VersionComboBox.Size = new System.Drawing.Size(75, 21);
            this.VersionComboBox.TabIndex = 4;
            this.VersionComboBox.SelectedIndexChanged += new System.EventHandler(this.VersionComboBox_SelectedIndexChanged);
            // 
            // LoadRomDialog
            // 
            this.LoadRomDialog.Filter = "GBA Roms|*.gba|All files|*.*";
            // 
            // MainTable
            // 
            this.MainTable.ColumnCount = 2;
            this.MainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 256F));
            this.MainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainTable.Controls.Add(this.TilesetPictureBox, 1, 0);
            this.MainTable.Controls.Add(this.LeftColumnTable, 0, 0);
            this.MainTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTable.Location = new System.Drawing.Point(0, 0);
            this.MainTable.Name = "MainTable";
            this.MainTable.RowCount = 1;
            this.MainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainTable.Size = new System.Drawing.Size(775, 519);
            this.MainTable.TabIndex = 5;
            // 
            // LeftColumnTable
            // 
            this.LeftColumnTable.ColumnCount = 1;
            this.LeftColumnTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.LeftColumnTable.Controls.Add(this.TilesetListTable, 0, 2);
            this.LeftColumnTable.Controls.Add(this.RomControlsPanel, 0, 4);
            this.LeftColumnTable.Controls.Add(this.RawTilesetPictureBox, 0, 0);
            this.LeftColumnTable.Controls.Add(this.RawTilesetControlsPanel, 0, 1);
            this.LeftColumnTable.Controls.Add(this.PaletteControlsPanel, 0, 3);
            this.LeftColumnTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeftColumnTable.Location = new System.Drawing.Point(0, 0);
            this.LeftColumnTable.Margin = new System.Windows.Forms.Padding(0);
            this.LeftColumnTable.Name = "LeftColumnTable";
            this.LeftColumnTable.RowCount = 5;
            this.LeftColumnTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 256F));
            this.LeftColumnTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.LeftColumnTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.LeftColumnTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.LeftColumnTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.LeftColumnTable.Size = new System.Drawing.Size(256, 519);
            this.LeftColumnTable.TabIndex = 3;
            // 
            // TilesetListTable
            // 
            this.TilesetListTable.ColumnCount = 2;
            this.TilesetListTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.TilesetListTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TilesetListTable.Controls.Add(this.PaletteListBox, 1, 0);
            this.TilesetListTable.Controls.Add(this.TilesetListBox, 0, 0);
            this.TilesetListTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TilesetListTable.Location = new System.Drawing.Point(3, 286);
            this.TilesetListTable.Name = "TilesetListTable";
            this.TilesetListTable.RowCount = 1;
            this.TilesetListTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TilesetListTable.Size = new System.Drawing.Size(250, 118);
            this.TilesetListTable.TabIndex = 1;
            // 
            // PaletteListBox
            // 
            this.PaletteListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PaletteListBox.FormattingEnabled = true;
            this.PaletteListBox.Location = new System.Drawing.Point(190, 3);
            this.PaletteListBox.Name = "PaletteListBox";
            this.PaletteListBox.Size = new System.Drawing.Size(57, 112);
            this.PaletteListBox.TabIndex = 4;
            this.PaletteListBox.SelectedIndexChanged += new System.EventHandler(this.PaletteListBox_SelectedIndexChanged);
            // 
            // RomControlsPanel
            // 
            this.RomControlsPanel.Controls.Add(this.ChapterLengthSpinner);
            this.RomControlsPanel.Controls.Add(this.ChapterCountSpinner);
            this.RomControlsPanel.Controls.Add(this.ChapterLengthLabel);
            this.RomControlsPanel.Controls.Add(this.ChapterCountLabel);
            this.RomControlsPanel.Controls.Add(this.ChapterDataLabel);
            this.RomControlsPanel.Controls.Add(this.ChapterDataTextBox);
            this.RomControlsPanel.Controls.Add(this.MainChapterLabel);
            this.RomControlsPanel.Controls.Add(this.MainChapterTextBox);
            this.RomControlsPanel.Controls.Add(this.VersionComboBox);
            this.RomControlsPanel.Controls.Add(this.OpenFileButton);
            this.RomControlsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RomControlsPanel.Location = new System.Drawing.Point(3, 442);
            this.RomControlsPanel.Name = "RomControlsPanel";
            this.RomControlsPanel.Size = new System.Drawing.Size(250, 74);
            this.RomControlsPanel.TabIndex = 0;
            // 
            // ChapterLengthSpinner
            // 
            this.ChapterLengthSpinner.Location = new System.Drawing.Point(194, 52);
            this.ChapterLengthSpinner.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.ChapterLengthSpinner.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.ChapterLengthSpinner.Name = "ChapterLengthSpinner";
            this.ChapterLengthSpinner.Size = new System.Drawing.Size(44, 20);
            this.ChapterLengthSpinner.TabIndex = 12;
            this.ChapterLengthSpinner.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // ChapterCountSpinner
            // 
            this.ChapterCountSpinner.Location = new System.Drawing.Point(73, 52);
            this.ChapterCountSpinner.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.ChapterCountSpinner.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ChapterCountSpinner.Name = "ChapterCountSpinner";
            this.ChapterCountSpinner.Size = new System.Drawing.Size(39, 20);
            this.ChapterCountSpinner.TabIndex = 11;
            this.ChapterCountSpinner.Value = new decimal(new int[] {
            256,
            0,
            0,
            0});
            // 
            // ChapterLengthLabel
            // 
            this.ChapterLengthLabel.AutoSize = true;
            this.ChapterLengthLabel.Location = new System.Drawing.Point(128, 54);
            this.ChapterLengthLabel.Name = "ChapterLengthLabel";
            this.ChapterLengthLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ChapterLengthLabel.Size = new System.Drawing.Size(64, 13);
            this.ChapterLengthLabel.TabIndex = 10;
            this.ChapterLengthLabel.Text = "Byte Length";
            // 
            // ChapterCountLabel
            // 
            this.ChapterCountLabel.AutoSize = true;
            this.ChapterCountLabel.Location = new System.Drawing.Point(1, 54);
            this.ChapterCountLabel.Name = "ChapterCountLabel";
            this.ChapterCountLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ChapterCountLabel.Size = new System.Drawing.Size(71, 13);
            this.ChapterCountLabel.TabIndex = 9;
            this.ChapterCountLabel.Text = "# of Chapters";
            // 
            // ChapterDataLabel
            // 
            this.ChapterDataLabel.AutoSize = true;
            this.ChapterDataLabel.Location = new System.Drawing.Point(1, 30);
            this.ChapterDataLabel.Name = "ChapterDataLabel";
            this.ChapterDataLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ChapterDataLabel.Size = new System.Drawing.Size(100, 13);
            this.ChapterDataLabel.TabIndex = 8;
            this.ChapterDataLabel.Text = "Chapter Data Table";
            // 
            // ChapterDataTextBox
            // 
            this.ChapterDataTextBox.Location = new System.Drawing.Point(102, 27);
            this.ChapterDataTextBox.MaxLength = 10;
            this.ChapterDataTextBox.Name = "ChapterDataTextBox";
            this.ChapterDataTextBox.Size = new System.Drawing.Size(69, 20);
            this.ChapterDataTextBox.TabIndex = 7;
            this.ChapterDataTextBox.Text = "0x00000000";
            // 
            // MainChapterLabel
            // 
            this.MainChapterLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MainChapterLabel.AutoSize = true;
            this.MainChapterLabel.Location = new System.Drawing.Point(1, 6);
            this.MainChapterLabel.Name = "MainChapterLabel";
            this.MainChapterLabel.Size = new System.Drawing.Size(100, 13);
            this.MainChapterLabel.TabIndex = 6;
            this.MainChapterLabel.Text = "Main Chapter Table";
            // 
            // MainChapterTextBox
            // 
            this.MainChapterTextBox.Location = new System.Drawing.Point(102, 3);
            this.MainChapterTextBox.MaxLength = 10;
            this.MainChapterTextBox.Name = "MainChapterTextBox";
            this.MainChapterTextBox.Size = new System.Drawing.Size(69, 20);
            this.MainChapterTextBox.TabIndex = 5;
            this.MainChapterTextBox.Text = "0x00000000";
            // 
            // RawTilesetControlsPanel
            // 
            this.RawTilesetControlsPanel.Controls.Add(this.FogCheckBox);
            this.RawTilesetControlsPanel.Controls.Add(this.RawTilesetUnusedCheckBox);
            this.RawTilesetControlsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RawTilesetControlsPanel.Location = new System.Drawing.Point(3, 259);
            this.RawTilesetControlsPanel.Name = "RawTilesetControlsPanel";
            this.RawTilesetControlsPanel.Size = new System.Drawing.Size(250, 21);
            this.RawTilesetControlsPanel.TabIndex = 4;
            // 
            // FogCheckBox
            // 
            this.FogCheckBox.AutoSize = true;
            this.FogCheckBox.Location = new System.Drawing.Point(144, 3);
            this.FogCheckBox.Name = "FogCheckBox";
            this.FogCheckBox.Size = new System.Drawing.Size(44, 17);
            this.FogCheckBox.TabIndex = 1;
            this.FogCheckBox.Text = "Fog";
            this.FogCheckBox.UseVisualStyleBackColor = true;
            this.FogCheckBox.CheckedChanged += new System.EventHandler(this.FogCheckBox_CheckedChanged);
            // 
            // RawTilesetUnusedCheckBox
            // 
            this.RawTilesetUnusedCheckBox.AutoSize = true;
            this.RawTilesetUnusedCheckBox.Location = new System.Drawing.Point(23, 3);
            this.RawTilesetUnusedCheckBox.Name = "RawTilesetUnusedCheckBox";
            this.RawTilesetUnusedCheckBox.Size = new System.Drawing.Size(109, 17);
            this.RawTilesetUnusedCheckBox.TabIndex = 0;
            this.RawTilesetUnusedCheckBox.Text = "Mark unused tiles";
            this.RawTilesetUnusedCheckBox.UseVisualStyleBackColor = true;
            this.RawTilesetUnusedCheckBox.CheckedChanged += new System.EventHandler(this.RawTilesetUnusedCheckBox_CheckedChanged);
            // 
            // PaletteControlsPanel
            // 
            this.PaletteControlsPanel.Controls.Add(this.RemovePaletteButton);
            this.PaletteControlsPanel.Controls.Add(this.AddPaletteButton);
            this.PaletteControlsPanel.Controls.Add(this.TerrainStatsButton);
            this.PaletteControlsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PaletteControlsPanel.Location = new System.Drawing.Point(3, 410);
            this.PaletteControlsPanel.Name = "PaletteControlsPanel";
            this.PaletteControlsPanel.Size = new System.Drawing.Size(250, 26);
            this.PaletteControlsPanel.TabIndex = 5;
            // 
            // RemovePaletteButton
            // 
            this.RemovePaletteButton.Enabled = false;
            this.RemovePaletteButton.Location = new System.Drawing.Point(157, 2);
            this.RemovePaletteButton.Name = "RemovePaletteButton";
            this.RemovePaletteButton.Size = new System.Drawing.Size(93, 23);
            this.RemovePaletteButton.TabIndex = 1;
            this.RemovePaletteButton.Text = "Remove Palette";
            this.RemovePaletteButton.UseVisualStyleBackColor = true;
            this.RemovePaletteButton.Click += new System.EventHandler(this.RemovePaletteButton_Click);
            // 
            // AddPaletteButton
            // 
            this.AddPaletteButton.Enabled = false;
            this.AddPaletteButton.Location = new System.Drawing.Point(77, 2);
            this.AddPaletteButton.Name = "AddPaletteButton";
            this.AddPaletteButton.Size = new System.Drawing.Size(75, 23);
            this.AddPaletteButton.TabIndex = 0;
            this.AddPaletteButton.Text = "Copy Palette";
            this.AddPaletteButton.UseVisualStyleBackColor = true;
            this.AddPaletteButton.Click += new System.EventHandler(this.AddPaletteButton_Click);
            // 
            // TerrainStatsButton
            // 
            this.TerrainStatsButton.Enabled = false;
            this.TerrainStatsButton.Location = new System.Drawing.Point(0, 2);
            this.TerrainStatsButton.Name = "TerrainStatsButton";
            this.TerrainStatsButton.Size = new System.Drawing.Size(75, 23);
            this.TerrainStatsButton.TabIndex = 2;
            this.TerrainStatsButton.Text = "Copy Terrain";
            this.TerrainStatsButton.UseVisualStyleBackColor = true;
            this.TerrainStatsButton.Click += new System.EventHandler(this.TerrainStatsButton_Click);
            // 
            // TilesetViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(775, 519);
            this.Controls.Add(this.MainTable);
            this.MinimumSize = new System.Drawing.Size(791, 557);
            this.Name = "TilesetViewerForm";
            this.Text = "GBAFE Tileset Viewer";
            ((System.ComponentModel.ISupportInitialize)(this.RawTilesetPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TilesetPictureBox)).EndInit();
            this.MainTable.ResumeLayout(false);
            this.LeftColumnTable.ResumeLayout(false);
            this.TilesetListTable.ResumeLayout(false);
            this.RomControlsPanel.ResumeLayout(false);
            this.RomControlsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChapterLengthSpinner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChapterCountSpinner)).EndInit();
            this.RawTilesetControlsPanel.ResumeLayout(false);
            this.RawTilesetControlsPanel.PerformLayout();
            this.PaletteControlsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

    	}
    	
    	#endregion
    	
        private System.Windows.Forms.Button OpenFileButton;
        private System.Windows.Forms.PictureBox RawTilesetPictureBox;
        private System.Windows.Forms.PictureBox TilesetPictureBox;
        private System.Windows.Forms.ListBox TilesetListBox;
        private System.Windows.Forms.ComboBox VersionComboBox;
        private System.Windows.Forms.OpenFileDialog LoadRomDialog;
        private System.Windows.Forms.TableLayoutPanel MainTable;
        private System.Windows.Forms.TableLayoutPanel LeftColumnTable;
        private System.Windows.Forms.Panel RomControlsPanel;
        private System.Windows.Forms.Panel RawTilesetControlsPanel;
        private System.Windows.Forms.CheckBox RawTilesetUnusedCheckBox;
        private System.Windows.Forms.TableLayoutPanel TilesetListTable;
        private System.Windows.Forms.ListBox PaletteListBox;
        private System.Windows.Forms.Panel PaletteControlsPanel;
        private System.Windows.Forms.Button RemovePaletteButton;
        private System.Windows.Forms.Button AddPaletteButton;
        private System.Windows.Forms.Button TerrainStatsButton;
        private System.Windows.Forms.CheckBox FogCheckBox;
        private System.Windows.Forms.Label MainChapterLabel;
        private System.Windows.Forms.TextBox MainChapterTextBox;
        private System.Windows.Forms.Label ChapterDataLabel;
        private System.Windows.Forms.TextBox ChapterDataTextBox;
        private System.Windows.Forms.NumericUpDown ChapterLengthSpinner;
        private System.Windows.Forms.NumericUpDown ChapterCountSpinner;
        private System.Windows.Forms.Label ChapterLengthLabel;
        private System.Windows.Forms.Label ChapterCountLabel;
    }
}
