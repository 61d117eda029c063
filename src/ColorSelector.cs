/*
 * Provides an embedded color picker that keeps one color, Active_Color, in step across three tabs
 * of spinner and trackbar pairs: RGB, HSL and HSV. Editing a spinner or trackbar runs refresh_rgb,
 * refresh_hsl or refresh_hsv, which rebuilds Active_Color from that tab's three spinners and then
 * rewrites the other tabs and the trackbar gradients. The shared updating flag stops the spinner
 * writes made during a refresh from re-entering those handlers. Changing the bit depth, from the
 * combo box or DefaultBitDepth, rescales the RGB ranges and rederives every spinner from the
 * stored color. Owners subscribe to ColorChanged for any change, ColorEdited for user edits only,
 * and BitDepthChanged for precision changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Color_Extensions;

namespace GBAFE_Tilesets
{
    public partial class ColorSelector : UserControl
    {
        /// <summary>
        /// Depth requested by the hosting form; None leaves the choice to the user through the
        /// combo box.
        /// </summary>
        private Color_Bit_Depth _DefaultBitDepth = Color_Bit_Depth.None;
        /// <summary>
        /// Precision currently in force; refresh_rgb_spinners and refresh_rgb use it to size and
        /// scale the RGB channels, and the HSL/HSV conversions receive it as well.
        /// </summary>
        private Color_Bit_Depth Bit_Depth;
        /// <summary>
        /// Re-entrancy guard: true while code is writing spinner or trackbar values, so their
        /// change handlers return at once instead of starting another refresh.
        /// </summary>
        private bool updating;
        /// <summary>
        /// Color in 0–255 channel units, alpha 0xFF when built by refresh_rgb; every spinner and
        /// trackbar is derived from it.
        /// </summary>
        private Color Active_Color;

        /// <summary>
        /// Programmatic access to the color. Setting it raises ColorChanged but not ColorEdited, so
        /// owners can tell code-driven updates from user edits.
        /// </summary>
        internal Color active_color
        {
            get { return Active_Color; }
            set
            {
                // The incoming color goes through convert_color_bit_depth with the current
                // Bit_Depth and R8G8B8 before it is stored.
                Active_Color = YetiGraphics.convert_color_bit_depth(value, Bit_Depth, Color_Bit_Depth.R8G8B8);
                // refresh_spinners sets updating, so the spinner writes it causes do not fire
                // refresh_rgb/hsl/hsv and overwrite the color just stored.
                refresh_spinners();
                if (ColorChangeHandlers != null)
                    ColorChangeHandlers(this, new EventArgs());
            }
        }
        [DefaultValue(Color_Bit_Depth.None), Browsable(true)]
        public Color_Bit_Depth DefaultBitDepth
        {
            get { return _DefaultBitDepth; }
            // A non-None value fixes the precision and hides the combo box; None shows the combo
            // box again but leaves Bit_Depth as it was.
            set
            {
                _DefaultBitDepth = value;
                if (value != Color_Bit_Depth.None)
                {
                    // The current Bit_Depth is passed as the old depth so BitDepthChanged reports
                    // the transition.
                    update_color_depth(value, Bit_Depth);
                    this.ColorDepthComboBox.Enabled = false;
                    this.ColorDepthComboBox.Visible = false;
                }
                else
                {
                    this.ColorDepthComboBox.Enabled = true;
                    this.ColorDepthComboBox.Visible = true;
                }
            }
        }

        internal delegate void BitDepthChangeEventHandler(object sender, BitDepthChangeEventArgs e);

        /// <summary>
        /// Backing delegate for BitDepthChanged; it is null until a handler is added, hence the
        /// null checks before it is invoked.
        /// </summary>
        private BitDepthChangeEventHandler BitDepthChangeHandlers;
        internal event BitDepthChangeEventHandler BitDepthChanged
        {
            add { BitDepthChangeHandlers += value; }
            remove { BitDepthChangeHandlers -= value; }
        }


        private event EventHandler ColorChangeHandlers;
        /// <summary>
        /// Raised from the active_color setter and from refresh_rgb, refresh_hsl and refresh_hsv.
        /// </summary>
        internal event EventHandler ColorChanged
        {
            add { ColorChangeHandlers += value; }
            remove { ColorChangeHandlers -= value; }
        }

        private event EventHandler ColorEditHandlers;
        /// <summary>
        /// Raised only from refresh_rgb, refresh_hsl and refresh_hsv, which run for spinner and
        /// trackbar input.
        /// </summary>
        internal event EventHandler ColorEdited
        {
            add { ColorEditHandlers += value; }
            remove { ColorEditHandlers -= value; }
        }

        public ColorSelector()
        {
            InitializeComponent();

            // Bit_Depth must be set before refresh_spinners, because refresh_rgb_spinners scales
            // by channel_bit_depth(Bit_Depth, …).
            Bit_Depth = Color_Bit_Depth.R8G8B8;
            refresh_spinners();
            // Setting the index fires SelectedIndexChanged, which runs update_color_depth(R8G8B8,
            // R8G8B8) and sets the RGB ranges from channel_bit_depth.
            this.ColorDepthComboBox.SelectedIndex = 0;

            //Trackbar events
            this.RedTrackBar.Scroll += new EventHandler(RedTrackBar_Scroll);
            // The trackbar Scroll handlers are attached here; the designer code only wires the
            // spinner ValueChanged events.
            this.GreenTrackBar.Scroll += new EventHandler(GreenTrackBar_Scroll);
            this.BlueTrackBar.Scroll += new EventHandler(BlueTrackBar_Scroll);
            this.LightnessHueTrackBar.Scroll += new EventHandler(LightnessHueTrackBar_Scroll);
            this.LightnessSaturationTrackBar.Scroll += new EventHandler(LightnessSaturationTrackBar_Scroll);
            this.LightnessTrackBar.Scroll += new EventHandler(LightnessTrackBar_Scroll);
            this.ValueHueTrackBar.Scroll += new EventHandler(ValueHueTrackBar_Scroll);
            this.ValueSaturationTrackBar.Scroll += new EventHandler(ValueSaturationTrackBar_Scroll);
            this.ValueTrackBar.Scroll += new EventHandler(ValueTrackBar_Scroll);
        }

        #region Refreshers
        /// <summary>
        /// Rewrites all three tabs from Active_Color under the updating guard, then the trackbar
        /// gradients, which read the freshly written HSL/HSV spinner values.
        /// </summary>
        private void refresh_spinners()
        {
            updating = true;
            refresh_rgb_spinners();
            refresh_hsl_spinners();
            refresh_hsv_spinners();
            refresh_trackbar_color();
            updating = false;
        }
        /// <summary>
        /// Scales each 0–255 channel down to the channel's level count with integer division; if
        /// channel_bit_depth gives 32, R = 200 becomes 200 * 32 / 256 = 25.
        /// </summary>
        private void refresh_rgb_spinners()
        {
            this.RedSpinner.Value =
                (active_color.R * YetiGraphics.channel_bit_depth(Bit_Depth, Color_Channels.Red)) / 256;
            this.GreenSpinner.Value =
                (active_color.G * YetiGraphics.channel_bit_depth(Bit_Depth, Color_Channels.Green)) / 256;
            this.BlueSpinner.Value =
                (active_color.B * YetiGraphics.channel_bit_depth(Bit_Depth, Color_Channels.Blue)) / 256;
        }

        private void refresh_hsl_spinners()
        {
            // GetHue returns 0–360 as a float; the cast truncates, so 359.9 shows as 359.
            this.LightnessHueSpinner.Value = (int)active_color.GetHue();
            // GetSaturation and GetBrightness return 0–1 and are stretched to the spinner's 0–255
            // range; for example 0.5 gives 127 after truncation.
            this.LightnessSaturationSpinner.Value =
                (int)(active_color.GetSaturation() * (double)this.LightnessSaturationSpinner.Maximum);
            this.LightnessSpinner.Value =
                (int)(active_color.GetBrightness() * (double)this.LightnessSpinner.Maximum);
        }
        /// <summary>
        /// Same scaling as the HSL tab, but saturation and value come from the GetHSVSaturation and
        /// GetValue methods of Color_Extensions.
        /// </summary>
        private void refresh_hsv_spinners()
        {
            this.ValueHueSpinner.Value = (int)active_color.GetHue();
            this.ValueSaturationSpinner.Value =
                (int)(active_color.GetHSVSaturation() * (double)this.ValueSaturationSpinner.Maximum);
            this.ValueSpinner.Value =
                (int)(active_color.GetValue() * (double)this.ValueSpinner.Maximum);
        }

        /// <summary>
        /// Each Color_TrackBar gets a color for its gradient; the HSL and HSV trackbar Values are
        /// also copied from their spinners here, so the spinners must be current before this runs.
        /// </summary>
        private void refresh_trackbar_color()
        {
            #region Red, Green, and Blue trackbars
            this.RedTrackBar.color = Active_Color;
            this.GreenTrackBar.color = Active_Color;
            this.BlueTrackBar.color = Active_Color;
            #endregion
            #region Lightness H, S, and L trackbars
            this.LightnessHueTrackBar.Value = (int)LightnessHueSpinner.Value;
            this.LightnessHueTrackBar.color = Active_Color;
            this.LightnessSaturationTrackBar.Value = (int)LightnessSaturationSpinner.Value;
            // The saturation bar's color is the current hue at full saturation and half lightness.
            this.LightnessSaturationTrackBar.color = YetiGraphics.color_from_hsl(
                (int)LightnessHueSpinner.Value, 1, 0.5, Bit_Depth);
            this.LightnessTrackBar.Value = (int)LightnessSpinner.Value;
            // The lightness bar's color keeps the hue and the current saturation at half
            // lightness.
            this.LightnessTrackBar.color = YetiGraphics.color_from_hsl(
                (int)LightnessHueSpinner.Value,
                (double)LightnessSaturationSpinner.Value / (double)LightnessSaturationSpinner.Maximum,
                0.5, Bit_Depth);
            #endregion
            #region Value H, S, and V trackbars
            this.ValueHueTrackBar.Value = (int)ValueHueSpinner.Value;
            this.ValueHueTrackBar.color = Active_Color;
            this.ValueSaturationTrackBar.Value = (int)ValueSaturationSpinner.Value;
            this.ValueSaturationTrackBar.color = Active_Color;
            this.ValueTrackBar.Value = (int)ValueSpinner.Value;
            // The value bar's color keeps hue and saturation at full value (1).
            this.ValueTrackBar.color = YetiGraphics.color_from_hsv(
                (int)ValueHueSpinner.Value,
                (double)ValueSaturationSpinner.Value / (double)ValueSaturationSpinner.Maximum,
                1, Bit_Depth);
            #endregion

            // Invalidate forces each trackbar to repaint with its new color and value.
            RedTrackBar.Invalidate();
            GreenTrackBar.Invalidate();
            BlueTrackBar.Invalidate();
            LightnessHueTrackBar.Invalidate();
            LightnessSaturationTrackBar.Invalidate();
            LightnessTrackBar.Invalidate();
            ValueHueTrackBar.Invalidate();
            ValueSaturationTrackBar.Invalidate();
            ValueTrackBar.Invalidate();
        }
        #endregion

        #region Convert between color spaces
        /// <summary>
        /// Inverse of refresh_rgb_spinners: each level is multiplied by 256 / levels. With 32
        /// levels the factor is 8, so 25 gives 200 and the top level 31 gives 248, not 255.
        /// </summary>
        private void refresh_rgb()
        {
            int r = (int)RedSpinner.Value * (0x100 / YetiGraphics.channel_bit_depth(Bit_Depth, Color_Channels.Red));
            int g = (int)GreenSpinner.Value * (0x100 / YetiGraphics.channel_bit_depth(Bit_Depth, Color_Channels.Green));
            int b = (int)BlueSpinner.Value * (0x100 / YetiGraphics.channel_bit_depth(Bit_Depth, Color_Channels.Blue));
            Active_Color = Color.FromArgb(0xFF, r, g, b);

            // The RGB spinners are not rewritten here, so the user's input stays as typed.
            refresh_hsl_spinners();
            refresh_hsv_spinners();
            refresh_trackbar_color();

            if (ColorChangeHandlers != null) ColorChangeHandlers(this, new EventArgs());
            if (ColorEditHandlers != null) ColorEditHandlers(this, new EventArgs());
        }

        /// <summary>
        /// Hue is scaled by 360 / Maximum (a factor of 1 with the designer's Maximum of 360), and
        /// saturation and lightness are divided by their maximums into 0–1 before the color is
        /// built at the current Bit_Depth.
        /// </summary>
        private void refresh_hsl()
        {
            Active_Color = YetiGraphics.color_from_hsl(
                (double)LightnessHueSpinner.Value * (360.0d / (double)LightnessHueSpinner.Maximum),
                (double)LightnessSaturationSpinner.Value / (double)LightnessSaturationSpinner.Maximum,
                (double)LightnessSpinner.Value / (double)LightnessSpinner.Maximum, Bit_Depth);

            refresh_rgb_spinners();
            refresh_hsv_spinners();
            // After refresh_hsv_spinners recomputes hue from the built color, the HSV hue is
            // overwritten with the hue the user chose; GetHue yields 0 for greys, which would
            // otherwise discard it.
            ValueHueSpinner.Value = LightnessHueSpinner.Value;
            refresh_trackbar_color();

            if (ColorChangeHandlers != null)
                ColorChangeHandlers(this, new EventArgs());
            if (ColorEditHandlers != null)
                ColorEditHandlers(this, new EventArgs());
        }
        /// <summary>
        /// Mirror of refresh_hsl for the HSV tab, including the hue copy back to the HSL tab.
        /// </summary>
        private void refresh_hsv()
        {
            Active_Color = YetiGraphics.color_from_hsv(
                (double)ValueHueSpinner.Value * (360.0d / (double)ValueHueSpinner.Maximum),
                (double)ValueSaturationSpinner.Value / (double)ValueSaturationSpinner.Maximum,
                (double)ValueSpinner.Value / (double)ValueSpinner.Maximum, Bit_Depth);

            refresh_rgb_spinners();
            refresh_hsl_spinners();
            LightnessHueSpinner.Value = ValueHueSpinner.Value;
            refresh_trackbar_color();

            if (ColorChangeHandlers != null)
                ColorChangeHandlers(this, new EventArgs());
            if (ColorEditHandlers != null)
                ColorEditHandlers(this, new EventArgs());
        }
        #endregion

        /// <summary>
        /// Callers pass the new depth and the one being replaced. updating stays true throughout so
        /// the Maximum changes and spinner writes do not trigger edits.
        /// </summary>
        private void update_color_depth(Color_Bit_Depth new_bit_depth, Color_Bit_Depth old_bit_depth)
        {
            updating = true;

            Bit_Depth = new_bit_depth;

            // Subscribers are notified after Bit_Depth changes but before the ranges and spinners
            // are rescaled.
            if (BitDepthChangeHandlers != null)
                this.BitDepthChangeHandlers(this, new BitDepthChangeEventArgs(new_bit_depth, old_bit_depth));

            #region Update Range and Precision of RGB spinners
            // The chained assignment gives the trackbar and spinner the same top level,
            // channel_bit_depth − 1.
            this.RedSpinner.Maximum = this.RedTrackBar.Maximum =
                YetiGraphics.channel_bit_depth(Bit_Depth, Color_Channels.Red) - 1;

            this.GreenSpinner.Maximum = this.GreenTrackBar.Maximum =
                YetiGraphics.channel_bit_depth(Bit_Depth, Color_Channels.Green) - 1;

            this.BlueSpinner.Maximum = this.BlueTrackBar.Maximum =
                YetiGraphics.channel_bit_depth(Bit_Depth, Color_Channels.Blue) - 1;
            #endregion

            // Active_Color itself is not changed; only its display is requantised to the new level
            // counts.
            refresh_rgb_spinners();
            refresh_hsl_spinners();
            refresh_hsv_spinners();
            refresh_trackbar_color();

            updating = false;
        }

        /// <summary>
        /// Every spinner and trackbar handler has the same shape: ignore the event while updating,
        /// otherwise hold the guard across one refresh so the writes that refresh makes do not loop
        /// back here.
        /// </summary>
        private void RedSpinner_ValueChanged(object sender, EventArgs e)
        {
            if (!updating)
            {
                updating = true;
                refresh_rgb();
                updating = false;
            }
        }

        private void GreenSpinner_ValueChanged(object sender, EventArgs e)
        {
            if (!updating)
            {
                updating = true;
                refresh_rgb();
                updating = false;
            }
        }

        private void BlueSpinner_ValueChanged(object sender, EventArgs e)
        {
            if (!updating)
            {
                updating = true;
                refresh_rgb();
                updating = false;
            }
        }


        private void RedTrackBar_Scroll(object sender, EventArgs e)
        {
            if (!updating)
            {
                updating = true;
                // The spinner is updated first because refresh_rgb reads the spinners, not the
                // trackbar; the ValueChanged this raises is ignored because updating is already
                // true.
                this.RedSpinner.Value = this.RedTrackBar.Value;
                refresh_rgb();
                updating = false;
            }
        }

        private void GreenTrackBar_Scroll(object sender, EventArgs e)
        {
            if (!updating)
            {
                updating = true;
                this.GreenSpinner.Value = this.GreenTrackBar.Value;
                refresh_rgb();
                updating = false;
            }
        }

        private void BlueTrackBar_Scroll(object sender, EventArgs e)
        {
            if (!updating)
            {
                updating = true;
                this.BlueSpinner.Value = this.BlueTrackBar.Value;
                refresh_rgb();
                updating = false;
            }
        }

        private void LightnessHueSpinner_ValueChanged(object sender, EventArgs e)
        {
            if (!updating)
            {
                updating = true;
                refresh_hsl();
                updating = false;
            }
        }

        private void LightnessSaturationSpinner_ValueChanged(object sender, EventArgs e)
        {
            if (!updating)
            {
                updating = true;
                refresh_hsl();
                updating = false;
            }
        }

        private void LightnessSpinner_ValueChanged(object sender, EventArgs e)
        {
            if (!updating)
            {
                updating = true;
                refresh_hsl();
                updating = false;
            }
        }

        private void LightnessHueTrackBar_Scroll(object sender, EventArgs e)
        {
            if (!updating)
            {
                updating = true;
                this.LightnessHueSpinner.Value = this.LightnessHueTrackBar.Value;
                refresh_hsl();
                updating = false;
            }
        }

        private void LightnessSaturationTrackBar_Scroll(object sender, EventArgs e)
        {
            if (!updating)
            {
                updating = true;
                this.LightnessSaturationSpinner.Value = this.LightnessSaturationTrackBar.Value;
                refresh_hsl();
                updating = false;
            }
        }

        private void LightnessTrackBar_Scroll(object sender, EventArgs e)
        {
            if (!updating)
            {
                updating = true;
                this.LightnessSpinner.Value = this.LightnessTrackBar.Value;
                refresh_hsl();
                updating = false;
            }
        }

        private void ValueHueSpinner_ValueChanged(object sender, EventArgs e)
        {
            if (!updating)
            {
                updating = true;
                refresh_hsv();
                updating = false;
            }
        }

        private void ValueSaturationSpinner_ValueChanged(object sender, EventArgs e)
        {
            if (!updating)
            {
                updating = true;
                refresh_hsv();
                updating = false;
            }
        }

        private void ValueSpinner_ValueChanged(object sender, EventArgs e)
        {
            if (!updating)
            {
                updating = true;
                refresh_hsv();
                updating = false;
            }
        }

        private void ValueHueTrackBar_Scroll(object sender, EventArgs e)
        {
            if (!updating)
            {
                updating = true;
                this.ValueHueSpinner.Value = this.ValueHueTrackBar.Value;
                refresh_hsv();
                updating = false;
            }
        }

        private void ValueSaturationTrackBar_Scroll(object sender, EventArgs e)
        {
            if (!updating)
            {
                updating = true;
                this.ValueSaturationSpinner.Value = this.ValueSaturationTrackBar.Value;
                refresh_hsv();
                updating = false;
            }
        }

        private void ValueTrackBar_Scroll(object sender, EventArgs e)
        {
            if (!updating)
            {
                updating = true;
                this.ValueSpinner.Value = this.ValueTrackBar.Value;
                refresh_hsv();
                updating = false;
            }
        }

        /// <summary>
        /// Indices follow the designer's item order; any other index, such as −1 for no selection,
        /// leaves the depth unchanged.
        /// </summary>
        private void ColorDepthComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.ColorDepthComboBox.SelectedIndex)
            {
                case 0: //True color (24bit)
                    update_color_depth(Color_Bit_Depth.R8G8B8, this.Bit_Depth);
                    break;
                case 1: //RGB 555 (15bit)
                    update_color_depth(Color_Bit_Depth.R5G5B5, this.Bit_Depth);
                    break;
                case 2: //RGB 565 (16bit)
                    update_color_depth(Color_Bit_Depth.R5G6B5, this.Bit_Depth);
                    break;
            }
        }
    }
}
