namespace GBAFE_Tilesets
{
    partial class ColorSelector
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PaletteTabControl = new System.Windows.Forms.TabControl();
            this.RGBTab = new System.Windows.Forms.TabPage();
            this.RGBPaletteControlsFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.RedSpinner = new System.Windows.Forms.NumericUpDown();
            this.GreenSpinner = new System.Windows.Forms.NumericUpDown();
            this.BlueSpinner = new System.Windows.Forms.NumericUpDown();
            this.HSLTab = new System.Windows.Forms.TabPage();
            this.HSLPaletteControlsFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.LightnessHueSpinner = new System.Windows.Forms.NumericUpDown();
            this.LightnessSaturationSpinner = new System.Windows.Forms.NumericUpDown();
            this.LightnessSpinner = new System.Windows.Forms.NumericUpDown();
            this.HSVTab = new System.Windows.Forms.TabPage();
            this.HSVPaletteControlsFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.ValueHueSpinner = new System.Windows.Forms.NumericUpDown();
            this.ValueSaturationSpinner = new System.Windows.Forms.NumericUpDown();
            this.ValueSpinner = new System.Windows.Forms.NumericUpDown();
            this.ColorDepthComboBox = new System.Windows.Forms.ComboBox();
            this.RedTrackBar = new GBAFE_Tilesets.Color_TrackBar();
            this.GreenTrackBar = new GBAFE_Tilesets.Color_TrackBar();
            this.BlueTrackBar = new GBAFE_Tilesets.Color_TrackBar();
            this.LightnessHueTrackBar = new GBAFE_Tilesets.Color_TrackBar();
            this.LightnessSaturationTrackBar = new GBAFE_Tilesets.Color_TrackBar();
            this.LightnessTrackBar = new GBAFE_Tilesets.Color_TrackBar();
            this.ValueHueTrackBar = new GBAFE_Tilesets.Color_TrackBar();
            this.ValueSaturationTrackBar = new GBAFE_Tilesets.Color_TrackBar();
            this.ValueTrackBar = new GBAFE_Tilesets.Color_TrackBar();
            this.PaletteTabControl.SuspendLayout();
            this.RGBTab.SuspendLayout();
            this.RGBPaletteControlsFlowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RedSpinner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GreenSpinner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BlueSpinner)).BeginInit();
            this.HSLTab.SuspendLayout();
            this.HSLPaletteControlsFlowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LightnessHueSpinner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LightnessSaturationSpinner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LightnessSpinner)).BeginInit();
            this.HSVTab.SuspendLayout();
            this.HSVPaletteControlsFlowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ValueHueSpinner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValueSaturationSpinner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValueSpinner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RedTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GreenTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BlueTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LightnessHueTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LightnessSaturationTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LightnessTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValueHueTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValueSaturationTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValueTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // PaletteTabControl
            // 
            this.PaletteTabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.PaletteTabControl.Controls.Add(this.RGBTab);
            this.PaletteTabControl.Controls.Add(this.HSLTab);
            this.PaletteTabControl.Controls.Add(this.HSVTab);
            this.PaletteTabControl.Location = new System.Drawing.Point(0, 0);
            this.PaletteTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.PaletteTabControl.Name = "PaletteTabControl";
            this.PaletteTabControl.SelectedIndex = 0;
            this.PaletteTabControl.Size = new System.Drawing.Size(330, 100);
            this.PaletteTabControl.TabIndex = 18;
            // 
            // RGBTab
            // 
            this.RGBTab.BackColor = System.Drawing.SystemColors.Control;
            this.RGBTab.Controls.Add(this.RGBPaletteControlsFlowPanel);
            this.RGBTab.Location = new System.Drawing.Point(4, 4);
            this.RGBTab.Margin = new System.Windows.Forms.Padding(0);
            this.RGBTab.Name = "RGBTab";
            this.RGBTab.Size = new System.Drawing.Size(322, 74);
            this.RGBTab.TabIndex = 0;
            this.RGBTab.Text = "RGB";
            // 
            // RGBPaletteControlsFlowPanel
            // 
            this.RGBPaletteControlsFlowPanel.Controls.Add(this.RedSpinner);
            this.RGBPaletteControlsFlowPanel.Controls.Add(this.RedTrackBar);
            this.RGBPaletteControlsFlowPanel.Controls.Add(this.GreenSpinner);
            this.RGBPaletteControlsFlowPanel.Controls.Add(this.GreenTrackBar);
            this.RGBPaletteControlsFlowPanel.Controls.Add(this.BlueSpinner);
            this.RGBPaletteControlsFlowPanel.Controls.Add(this.BlueTrackBar);
            this.RGBPaletteControlsFlowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RGBPaletteControlsFlowPanel.Location = new System.Drawing.Point(0, 0);
            this.RGBPaletteControlsFlowPanel.Margin = new System.Windows.Forms.Padding(0);
            this.RGBPaletteControlsFlowPanel.Name = "RGBPaletteControlsFlowPanel";
            this.RGBPaletteControlsFlowPanel.Size = new System.Drawing.Size(322, 74);
            this.RGBPaletteControlsFlowPanel.TabIndex = 14;
            // 
            // RedSpinner
            // 
            this.RedSpinner.Location = new System.Drawing.Point(1, 2);
            this.RedSpinner.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.RedSpinner.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.RedSpinner.Name = "RedSpinner";
            this.RedSpinner.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RedSpinner.Size = new System.Drawing.Size(40, 20);
            this.RedSpinner.TabIndex = 9;
            this.RedSpinner.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.RedSpinner.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.RedSpinner.ValueChanged += new System.EventHandler(this.RedSpinner_ValueChanged);
            // 
            // GreenSpinner
            // 
            this.GreenSpinner.Location = new System.Drawing.Point(1, 27);
            this.GreenSpinner.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.GreenSpinner.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.GreenSpinner.Name = "GreenSpinner";
            this.GreenSpinner.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.GreenSpinner.Size = new System.Drawing.Size(40, 20);
            this.GreenSpinner.TabIndex = 10;
            this.GreenSpinner.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.GreenSpinner.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.GreenSpinner.ValueChanged += new System.EventHandler(this.GreenSpinner_ValueChanged);
            // 
            // BlueSpinner
            // 
            this.BlueSpinner.Location = new System.Drawing.Point(1, 52);
            this.BlueSpinner.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.BlueSpinner.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.BlueSpinner.Name = "BlueSpinner";
            this.BlueSpinner.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.BlueSpinner.Size = new System.Drawing.Size(40, 20);
            this.BlueSpinner.TabIndex = 11;
            this.BlueSpinner.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.BlueSpinner.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.BlueSpinner.ValueChanged += new System.EventHandler(this.BlueSpinner_ValueChanged);
            // 
            // HSLTab
            // 
            this.HSLTab.BackColor = System.Drawing.SystemColors.Control;
            this.HSLTab.Controls.Add(this.HSLPaletteControlsFlowPanel);
            this.HSLTab.Location = new System.Drawing.Point(4, 4);
            this.HSLTab.Margin = new System.Windows.Forms.Padding(0);
            this.HSLTab.Name = "HSLTab";
            this.HSLTab.Size = new System.Drawing.Size(322, 74);
            this.HSLTab.TabIndex = 1;
            this.HSLTab.Text = "HSL";
            // 
            // HSLPaletteControlsFlowPanel
            // 
            this.HSLPaletteControlsFlowPanel.Controls.Add(this.LightnessHueSpinner);
            this.HSLPaletteControlsFlowPanel.Controls.Add(this.LightnessHueTrackBar);
            this.HSLPaletteControlsFlowPanel.Controls.Add(this.LightnessSaturationSpinner);
            this.HSLPaletteControlsFlowPanel.Controls.Add(this.LightnessSaturationTrackBar);
            this.HSLPaletteControlsFlowPanel.Controls.Add(this.LightnessSpinner);
            this.HSLPaletteControlsFlowPanel.Controls.Add(this.LightnessTrackBar);
            this.HSLPaletteControlsFlowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HSLPaletteControlsFlowPanel.Location = new System.Drawing.Point(0, 0);
            this.HSLPaletteControlsFlowPanel.Margin = new System.Windows.Forms.Padding(0);
            this.HSLPaletteControlsFlowPanel.Name = "HSLPaletteControlsFlowPanel";
            this.HSLPaletteControlsFlowPanel.Size = new System.Drawing.Size(322, 74);
            this.HSLPaletteControlsFlowPanel.TabIndex = 15;
            // 
            // LightnessHueSpinner
            // 
            this.LightnessHueSpinner.Location = new System.Drawing.Point(1, 2);
            this.LightnessHueSpinner.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.LightnessHueSpinner.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.LightnessHueSpinner.Name = "LightnessHueSpinner";
            this.LightnessHueSpinner.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LightnessHueSpinner.Size = new System.Drawing.Size(40, 20);
            this.LightnessHueSpinner.TabIndex = 14;
            this.LightnessHueSpinner.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.LightnessHueSpinner.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.LightnessHueSpinner.ValueChanged += new System.EventHandler(this.LightnessHueSpinner_ValueChanged);
            // 
            // LightnessSaturationSpinner
            // 
            this.LightnessSaturationSpinner.Location = new System.Drawing.Point(1, 27);
            this.LightnessSaturationSpinner.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.LightnessSaturationSpinner.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.LightnessSaturationSpinner.Name = "LightnessSaturationSpinner";
            this.LightnessSaturationSpinner.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LightnessSaturationSpinner.Size = new System.Drawing.Size(40, 20);
            this.LightnessSaturationSpinner.TabIndex = 16;
            this.LightnessSaturationSpinner.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.LightnessSaturationSpinner.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.LightnessSaturationSpinner.ValueChanged += new System.EventHandler(this.LightnessSaturationSpinner_ValueChanged);
            // 
            // LightnessSpinner
            // 
            this.LightnessSpinner.Location = new System.Drawing.Point(1, 52);
            this.LightnessSpinner.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.LightnessSpinner.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.LightnessSpinner.Name = "LightnessSpinner";
            this.LightnessSpinner.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LightnessSpinner.Size = new System.Drawing.Size(40, 20);
            this.LightnessSpinner.TabIndex = 18;
            this.LightnessSpinner.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.LightnessSpinner.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.LightnessSpinner.ValueChanged += new System.EventHandler(this.LightnessSpinner_ValueChanged);
            // 
            // HSVTab
            // 
            this.HSVTab.BackColor = System.Drawing.SystemColors.Control;
            this.HSVTab.Controls.Add(this.HSVPaletteControlsFlowPanel);
            this.HSVTab.Location = new System.Drawing.Point(4, 4);
            this.HSVTab.Margin = new System.Windows.Forms.Padding(0);
            this.HSVTab.Name = "HSVTab";
            this.HSVTab.Size = new System.Drawing.Size(322, 74);
            this.HSVTab.TabIndex = 2;
            this.HSVTab.Text = "HSV";
            // 
            // HSVPaletteControlsFlowPanel
            // 
            this.HSVPaletteControlsFlowPanel.Controls.Add(this.ValueHueSpinner);
            this.HSVPaletteControlsFlowPanel.Controls.Add(this.ValueHueTrackBar);
            this.HSVPaletteControlsFlowPanel.Controls.Add(this.ValueSaturationSpinner);
            this.HSVPaletteControlsFlowPanel.Controls.Add(this.ValueSaturationTrackBar);
            this.HSVPaletteControlsFlowPanel.Controls.Add(this.ValueSpinner);
            this.HSVPaletteControlsFlowPanel.Controls.Add(this.ValueTrackBar);
            this.HSVPaletteControlsFlowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HSVPaletteControlsFlowPanel.Location = new System.Drawing.Point(0, 0);
            this.HSVPaletteControlsFlowPanel.Margin = new System.Windows.Forms.Padding(0);
            this.HSVPaletteControlsFlowPanel.Name = "HSVPaletteControlsFlowPanel";
            this.HSVPaletteControlsFlowPanel.Size = new System.Drawing.Size(322, 74);
            this.HSVPaletteControlsFlowPanel.TabIndex = 16;
            // 
            // ValueHueSpinner
            // 
            this.ValueHueSpinner.Location = new System.Drawing.Point(1, 2);
            this.ValueHueSpinner.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.ValueHueSpinner.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.ValueHueSpinner.Name = "ValueHueSpinner";
            this.ValueHueSpinner.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ValueHueSpinner.Size = new System.Drawing.Size(40, 20);
            this.ValueHueSpinner.TabIndex = 20;
            this.ValueHueSpinner.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ValueHueSpinner.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ValueHueSpinner.ValueChanged += new System.EventHandler(this.ValueHueSpinner_ValueChanged);
            // 
            // ValueSaturationSpinner
            // 
            this.ValueSaturationSpinner.Location = new System.Drawing.Point(1, 27);
            this.ValueSaturationSpinner.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.ValueSaturationSpinner.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ValueSaturationSpinner.Name = "ValueSaturationSpinner";
            this.ValueSaturationSpinner.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ValueSaturationSpinner.Size = new System.Drawing.Size(40, 20);
            this.ValueSaturationSpinner.TabIndex = 22;
            this.ValueSaturationSpinner.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ValueSaturationSpinner.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ValueSaturationSpinner.ValueChanged += new System.EventHandler(this.ValueSaturationSpinner_ValueChanged);
            // 
            // ValueSpinner
            // 
            this.ValueSpinner.Location = new System.Drawing.Point(1, 52);
            this.ValueSpinner.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.ValueSpinner.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ValueSpinner.Name = "ValueSpinner";
            this.ValueSpinner.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ValueSpinner.Size = new System.Drawing.Size(40, 20);
            this.ValueSpinner.TabIndex = 24;
            this.ValueSpinner.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ValueSpinner.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ValueSpinner.ValueChanged += new System.EventHandler(this.ValueSpinner_ValueChanged);
            // 
            // ColorDepthComboBox
            // 
            this.ColorDepthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ColorDepthComboBox.FormattingEnabled = true;
            this.ColorDepthComboBox.Items.AddRange(new object[] {
            "True Color (24bit)",
            "RGB 555 (15bit)",
            "RGB 565 (16bit)"});
            this.ColorDepthComboBox.Location = new System.Drawing.Point(194, 78);
            this.ColorDepthComboBox.Name = "ColorDepthComboBox";
            this.ColorDepthComboBox.Size = new System.Drawing.Size(107, 21);
            this.ColorDepthComboBox.TabIndex = 19;
            this.ColorDepthComboBox.SelectedIndexChanged += new System.EventHandler(this.ColorDepthComboBox_SelectedIndexChanged);
            // 
            // RedTrackBar
            // 
            this.RedTrackBar.AutoSize = false;
            this.RedTrackBar.BackColor = System.Drawing.SystemColors.Control;
            this.RedTrackBar.color_mode = GBAFE_Tilesets.Color_Trackbar_Modes.Red;
            this.RedTrackBar.Location = new System.Drawing.Point(43, 1);
            this.RedTrackBar.Margin = new System.Windows.Forms.Padding(1);
            this.RedTrackBar.Maximum = 255;
            this.RedTrackBar.Name = "RedTrackBar";
            this.RedTrackBar.Size = new System.Drawing.Size(278, 23);
            this.RedTrackBar.TabIndex = 0;
            // 
            // GreenTrackBar
            // 
            this.GreenTrackBar.AutoSize = false;
            this.GreenTrackBar.BackColor = System.Drawing.SystemColors.Control;
            this.GreenTrackBar.color_mode = GBAFE_Tilesets.Color_Trackbar_Modes.Green;
            this.GreenTrackBar.Location = new System.Drawing.Point(43, 26);
            this.GreenTrackBar.Margin = new System.Windows.Forms.Padding(1);
            this.GreenTrackBar.Maximum = 255;
            this.GreenTrackBar.Name = "GreenTrackBar";
            this.GreenTrackBar.Size = new System.Drawing.Size(278, 23);
            this.GreenTrackBar.TabIndex = 12;
            // 
            // BlueTrackBar
            // 
            this.BlueTrackBar.AutoSize = false;
            this.BlueTrackBar.color_mode = GBAFE_Tilesets.Color_Trackbar_Modes.Blue;
            this.BlueTrackBar.Location = new System.Drawing.Point(43, 51);
            this.BlueTrackBar.Margin = new System.Windows.Forms.Padding(1);
            this.BlueTrackBar.Maximum = 255;
            this.BlueTrackBar.Name = "BlueTrackBar";
            this.BlueTrackBar.Size = new System.Drawing.Size(278, 23);
            this.BlueTrackBar.TabIndex = 13;
            // 
            // LightnessHueTrackBar
            // 
            this.LightnessHueTrackBar.AutoSize = false;
            this.LightnessHueTrackBar.color_mode = GBAFE_Tilesets.Color_Trackbar_Modes.Hue;
            this.LightnessHueTrackBar.Location = new System.Drawing.Point(43, 1);
            this.LightnessHueTrackBar.Margin = new System.Windows.Forms.Padding(1);
            this.LightnessHueTrackBar.Maximum = 360;
            this.LightnessHueTrackBar.Name = "LightnessHueTrackBar";
            this.LightnessHueTrackBar.Size = new System.Drawing.Size(278, 23);
            this.LightnessHueTrackBar.TabIndex = 15;
            // 
            // LightnessSaturationTrackBar
            // 
            this.LightnessSaturationTrackBar.AutoSize = false;
            this.LightnessSaturationTrackBar.color_mode = GBAFE_Tilesets.Color_Trackbar_Modes.LightSat;
            this.LightnessSaturationTrackBar.Location = new System.Drawing.Point(43, 26);
            this.LightnessSaturationTrackBar.Margin = new System.Windows.Forms.Padding(1);
            this.LightnessSaturationTrackBar.Maximum = 255;
            this.LightnessSaturationTrackBar.Name = "LightnessSaturationTrackBar";
            this.LightnessSaturationTrackBar.Size = new System.Drawing.Size(278, 23);
            this.LightnessSaturationTrackBar.TabIndex = 17;
            // 
            // LightnessTrackBar
            // 
            this.LightnessTrackBar.AutoSize = false;
            this.LightnessTrackBar.color_mode = GBAFE_Tilesets.Color_Trackbar_Modes.Lightness;
            this.LightnessTrackBar.Location = new System.Drawing.Point(43, 51);
            this.LightnessTrackBar.Margin = new System.Windows.Forms.Padding(1);
            this.LightnessTrackBar.Maximum = 255;
            this.LightnessTrackBar.Name = "LightnessTrackBar";
            this.LightnessTrackBar.Size = new System.Drawing.Size(278, 23);
            this.LightnessTrackBar.TabIndex = 19;
            // 
            // ValueHueTrackBar
            // 
            this.ValueHueTrackBar.AutoSize = false;
            this.ValueHueTrackBar.color_mode = GBAFE_Tilesets.Color_Trackbar_Modes.Hue;
            this.ValueHueTrackBar.Location = new System.Drawing.Point(43, 1);
            this.ValueHueTrackBar.Margin = new System.Windows.Forms.Padding(1);
            this.ValueHueTrackBar.Maximum = 360;
            this.ValueHueTrackBar.Name = "ValueHueTrackBar";
            this.ValueHueTrackBar.Size = new System.Drawing.Size(278, 23);
            this.ValueHueTrackBar.TabIndex = 21;
            // 
            // ValueSaturationTrackBar
            // 
            this.ValueSaturationTrackBar.AutoSize = false;
            this.ValueSaturationTrackBar.color_mode = GBAFE_Tilesets.Color_Trackbar_Modes.ValueSat;
            this.ValueSaturationTrackBar.Location = new System.Drawing.Point(43, 26);
            this.ValueSaturationTrackBar.Margin = new System.Windows.Forms.Padding(1);
            this.ValueSaturationTrackBar.Maximum = 255;
            this.ValueSaturationTrackBar.Name = "ValueSaturationTrackBar";
            this.ValueSaturationTrackBar.Size = new System.Drawing.Size(278, 23);
            this.ValueSaturationTrackBar.TabIndex = 23;
            // 
            // ValueTrackBar
            // 
            this.ValueTrackBar.AutoSize = false;
            this.ValueTrackBar.color_mode = GBAFE_Tilesets.Color_Trackbar_Modes.Value;
            this.ValueTrackBar.Location = new System.Drawing.Point(43, 51);
            this.ValueTrackBar.Margin = new System.Windows.Forms.Padding(1);
            this.ValueTrackBar.Maximum = 255;
            this.ValueTrackBar.Name = "ValueTrackBar";
            this.ValueTrackBar.Size = new System.Drawing.Size(278, 23);
            this.ValueTrackBar.TabIndex = 25;
            // 
            // ColorSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ColorDepthComboBox);
            this.Controls.Add(this.PaletteTabControl);
            this.MaximumSize = new System.Drawing.Size(330, 100);
            this.MinimumSize = new System.Drawing.Size(330, 100);
            this.Name = "ColorSelector";
            this.Size = new System.Drawing.Size(330, 100);
            this.PaletteTabControl.ResumeLayout(false);
            this.RGBTab.ResumeLayout(false);
            this.RGBPaletteControlsFlowPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RedSpinner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GreenSpinner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BlueSpinner)).EndInit();
            this.HSLTab.ResumeLayout(false);
            this.HSLPaletteControlsFlowPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LightnessHueSpinner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LightnessSaturationSpinner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LightnessSpinner)).EndInit();
            this.HSVTab.ResumeLayout(false);
            this.HSVPaletteControlsFlowPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ValueHueSpinner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValueSaturationSpinner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValueSpinner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RedTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GreenTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BlueTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LightnessHueTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LightnessSaturationTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LightnessTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValueHueTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValueSaturationTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValueTrackBar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl PaletteTabControl;
        private System.Windows.Forms.TabPage RGBTab;
        private System.Windows.Forms.FlowLayoutPanel RGBPaletteControlsFlowPanel;
        private System.Windows.Forms.NumericUpDown RedSpinner;
        private Color_TrackBar RedTrackBar;
        private System.Windows.Forms.NumericUpDown GreenSpinner;
        private Color_TrackBar GreenTrackBar;
        private System.Windows.Forms.NumericUpDown BlueSpinner;
        private Color_TrackBar BlueTrackBar;
        private System.Windows.Forms.TabPage HSLTab;
        private System.Windows.Forms.FlowLayoutPanel HSLPaletteControlsFlowPanel;
        private System.Windows.Forms.NumericUpDown LightnessHueSpinner;
        private Color_TrackBar LightnessHueTrackBar;
        private System.Windows.Forms.NumericUpDown LightnessSaturationSpinner;
        private Color_TrackBar LightnessSaturationTrackBar;
        private System.Windows.Forms.NumericUpDown LightnessSpinner;
        private Color_TrackBar LightnessTrackBar;
        private System.Windows.Forms.TabPage HSVTab;
        private System.Windows.Forms.FlowLayoutPanel HSVPaletteControlsFlowPanel;
        private System.Windows.Forms.NumericUpDown ValueHueSpinner;
        private Color_TrackBar ValueHueTrackBar;
        private System.Windows.Forms.NumericUpDown ValueSaturationSpinner;
        private Color_TrackBar ValueSaturationTrackBar;
        private System.Windows.Forms.NumericUpDown ValueSpinner;
        private Color_TrackBar ValueTrackBar;
        private System.Windows.Forms.ComboBox ColorDepthComboBox;
    }
}
