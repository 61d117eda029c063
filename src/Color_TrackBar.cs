/*
 * A horizontal TrackBar that paints its own track with a colour gradient, previewing the colour
 * across the slider's range for the chosen component. Assigning color stores it for the gradient
 * properties. In red, green or blue mode it also moves Value to match; other modes leave Value
 * alone. SetupTrackBar lays out the track, tick and thumb rectangles from the client size and runs
 * again on each resize, and OnPaint draws the track, gradient and thumb from those rectangles. The
 * mouse handlers record whether the thumb was pressed and keep its drawn position in step with
 * Value, which the base TrackBar changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Color_Extensions;

namespace GBAFE_Tilesets
{
    /// <summary>
    /// Custom painting, layout and thumb state only run when TrackBarRenderer is supported;
    /// otherwise the native trackbar draws itself.
    /// </summary>
    class Color_TrackBar : System.Windows.Forms.TrackBar
    {
        /// <summary>
        /// True from a mouse press inside the thumb until the next mouse up; while it is set, mouse
        /// moves do not switch the thumb between hot and normal.
        /// </summary>
        bool thumbClicked;
        /// <summary>
        /// Last colour assigned through color; every gradient colour is derived from it.
        /// </summary>
        Color Active_Color;

        public Color color
        {
            set
            {
                // Starts as the current Value, so a mode that sets nothing below leads to no
                // change in the comparison.
                int new_value = this.Value;
                
                this.Active_Color = value;

                switch (this.Color_Mode)
                {
                    case Color_Trackbar_Modes.Red:
                        // Scales a 0–255 channel onto 0..Maximum in proportion to 256 steps. With
                        // Maximum 31, R 255 gives 255*32/256 = 31 and R 128 gives 16, because
                        // integer division drops the remainder.
                        new_value = value.R * (this.Maximum + 1) / 256;
                        break;
                    case Color_Trackbar_Modes.Green:
                        new_value = value.G * (this.Maximum + 1) / 256;
                        break;
                    case Color_Trackbar_Modes.Blue:
                        new_value = value.B * (this.Maximum + 1) / 256;
                        break;
                    // These modes don't map the colour back to a slider position; the thumb is
                    // only re-placed at the existing Value.
                    case Color_Trackbar_Modes.Hue:
                    case Color_Trackbar_Modes.LightSat:
                    case Color_Trackbar_Modes.Lightness:
                    case Color_Trackbar_Modes.ValueSat:
                    case Color_Trackbar_Modes.Value:
                        this.thumbRectangle.X = this.CurrentTickXCoordinate();
                        return;
                }

                if (this.Value != new_value)
                {
                    // Clamped because TrackBar.Value throws when set outside Minimum..Maximum,
                    // which a small channel can reach when Minimum is above zero.
                    this.Value = Math.Min(this.Maximum, Math.Max(this.Minimum, new_value));

                    // The thumb is moved here because the custom paint draws it from
                    // thumbRectangle rather than from the base control's own thumb.
                    this.thumbRectangle.X = this.CurrentTickXCoordinate();
                }
            }
        }
        
        Color_Trackbar_Modes Color_Mode;

        /// <summary>
        /// The attributes give the property grid a readable name. Setting the mode only changes
        /// which channel and gradient are used; it does not move Value.
        /// </summary>
        [DisplayName("Color Mode")]
        [Description("What color or color component this slider affects")]
        [Browsable(true)]
        public Color_Trackbar_Modes color_mode
        {
            get { return this.Color_Mode; }
            set { this.Color_Mode = value; }
        }

        /// <summary>
        /// Left end of the gradient. For red, green and blue it is the active colour with that
        /// channel at 0, so the strip previews the colour at every channel value.
        /// </summary>
        private Color gradient_start_color
        {
            get
            {
                switch (this.Color_Mode)
                {
                    case Color_Trackbar_Modes.Red:
                        return Color.FromArgb(0, Active_Color.G, Active_Color.B);
                    case Color_Trackbar_Modes.Green:
                        return Color.FromArgb(Active_Color.R, 0, Active_Color.B);
                    case Color_Trackbar_Modes.Blue:
                        return Color.FromArgb(Active_Color.R, Active_Color.G, 0);
                    case Color_Trackbar_Modes.LightSat:
                        return Color.Gray;
                    case Color_Trackbar_Modes.Lightness:
                    case Color_Trackbar_Modes.Value:
                        return Color.Black;
                    case Color_Trackbar_Modes.ValueSat:
                        // Grey at the active colour's HSV value, since saturation is 0.
                        return YetiGraphics.color_from_hsv(0, 0, Active_Color.GetValue(), Color_Bit_Depth.R8G8B8);
                    // Hue's entry is never read, because OnPaint draws Hue as its own six-stop
                    // rainbow.
                    default: // Hue
                        return Color.Black;
                }
            }
        }
        /// <summary>
        /// Only Lightness reads a middle stop, giving black through the active colour to white.
        /// </summary>
        private Color gradient_mid_color
        {
            get
            {
                switch (this.Color_Mode)
                {
                    case Color_Trackbar_Modes.Lightness:
                        return Active_Color;
                    default:
                        return Color.White;
                }
            }
        }
        /// <summary>
        /// Right end of the gradient: either the channel at 255, or a colour with the active
        /// colour's hue from Color.GetHue at full saturation or full value.
        /// </summary>
        private Color gradient_end_color
        {
            get
            {
                switch (this.Color_Mode)
                {
                    case Color_Trackbar_Modes.Red:
                        return Color.FromArgb(255, Active_Color.G, Active_Color.B);
                    case Color_Trackbar_Modes.Green:
                        return Color.FromArgb(Active_Color.R, 255, Active_Color.B);
                    case Color_Trackbar_Modes.Blue:
                        return Color.FromArgb(Active_Color.R, Active_Color.G, 255);
                    case Color_Trackbar_Modes.LightSat:
                        // LightSat ends at the fully saturated hue at HSL lightness 0.5, so the
                        // strip runs from grey to the pure hue.
                        return YetiGraphics.color_from_hsl(Active_Color.GetHue(),1.0,0.5,Color_Bit_Depth.R8G8B8);
                    case Color_Trackbar_Modes.Lightness:
                        return Color.White;
                    case Color_Trackbar_Modes.ValueSat:
                        return YetiGraphics.color_from_hsv(Active_Color.GetHue(), 1.0, Active_Color.GetValue(), Color_Bit_Depth.R8G8B8);
                    case Color_Trackbar_Modes.Hue:
                        return Color.White;
                    case Color_Trackbar_Modes.Value:
                        // Value mode keeps the hue and HSV saturation and raises value to 1,
                        // running from black to the brightest colour with that hue and saturation.
                        return YetiGraphics.color_from_hsv(Active_Color.GetHue(), Active_Color.GetHSVSaturation(), 1.0, Color_Bit_Depth.R8G8B8);
                    default:
                        return Color.White;
                }
            }
        }

        /// <summary>
        /// Filled in by SetupTrackBar and empty until it runs with renderer support;
        /// CurrentTickXCoordinate returns 0 while the tick width is 0.
        /// </summary>
        Rectangle trackRectangle = new Rectangle();
        Rectangle ticksRectangle = new Rectangle();
        Rectangle thumbRectangle = new Rectangle();
        TrackBarThumbState thumbState = TrackBarThumbState.Normal;

        

        public Color_TrackBar()
        {
            // Assigned before any layout exists, so the thumb X it sets is 0; SetupTrackBar below
            // recomputes it.
            this.color = Color.Black;
            Color_Mode = Color_Trackbar_Modes.Red;

            if (TrackBarRenderer.IsSupported)
                this.SetStyle(ControlStyles.UserPaint, true);

            this.DoubleBuffered = true;

            SetupTrackBar();
        }

        void SetupTrackBar()
        {
            if (!TrackBarRenderer.IsSupported)
                return;

            // A Graphics is created only to measure the thumb and is disposed at the end of the
            // block.
            using (Graphics graphics = this.CreateGraphics())
            {
                // The track is inset 7 pixels from the left, right and top and is 4 pixels tall.
                // The tick area sits a further 4 pixels in on each side, and its width is the span
                // that Value positions map onto.
                this.trackRectangle = new Rectangle(this.ClientRectangle.X + 7,
                    this.ClientRectangle.Y + 7, this.ClientRectangle.Width - 14, 4);
                this.ticksRectangle.X = this.trackRectangle.X + 4;
                this.ticksRectangle.Y = this.trackRectangle.Y - 8;
                this.ticksRectangle.Width = this.trackRectangle.Width - 8;
                this.ticksRectangle.Height = 4;

                // The thumb size comes from the visual-style renderer, narrowed by 2 pixels; its
                // top sits 7 pixels above the track, at the client area's top edge.
                this.thumbRectangle.Size = TrackBarRenderer.GetTopPointingThumbSize(graphics, TrackBarThumbState.Normal);
                this.thumbRectangle.Size = Size.Add(thumbRectangle.Size, new Size(-2, 0));
                this.thumbRectangle.X = this.CurrentTickXCoordinate();
                this.thumbRectangle.Y = this.trackRectangle.Y - 7;
            }
        }
        /// <summary>
        /// Maps Value linearly from Minimum..Maximum onto the tick area, then shifts it 4 pixels
        /// left. For example, tick X 11, width 200, range 0..31 and Value 16 give 200*16/31 =
        /// 103.2, truncated to 103, so the result is 11+103-4 = 110.
        /// </summary>
        int CurrentTickXCoordinate()
        {
            if (this.ticksRectangle.Width == 0)
                return 0;

            return this.ticksRectangle.X + (int)((float)(this.ticksRectangle.Width *
                (this.Value - this.Minimum)) / (this.Maximum -
                this.Minimum)) - 4;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            if (!TrackBarRenderer.IsSupported)
                return;

            TrackBarRenderer.DrawHorizontalTrack(e.Graphics, this.trackRectangle);

            // The strip spans the tick area horizontally, so it lines up with the range the thumb
            // travels. It starts 5 pixels below the track top and is 8 pixels tall.
            Rectangle gradient_rectangle = new Rectangle(this.ticksRectangle.X, this.trackRectangle.Y + 5, this.ticksRectangle.Width, 8);

            switch(this.Color_Mode)
            {
                // Six fills of one sixth of the width each join red, yellow, lime, cyan, blue,
                // magenta and back to red, the hue circle in 60-degree steps.
                case Color_Trackbar_Modes.Hue:
                    using(Brush brush = new LinearGradientBrush(new PointF(this.ticksRectangle.X, 0),
                                                        new PointF(this.ticksRectangle.X + this.ticksRectangle.Width / 6f, 0),
                                                        Color.Red, Color.Yellow))
                    {
                        e.Graphics.FillRectangle(brush, new RectangleF(gradient_rectangle.X,gradient_rectangle.Y, gradient_rectangle.Width / 6f, gradient_rectangle.Height));
                    }
                    using (Brush brush = new LinearGradientBrush(new PointF(this.ticksRectangle.X + this.ticksRectangle.Width / 6f, 0),
                                                        new PointF(this.ticksRectangle.X + this.ticksRectangle.Width * 2 / 6f, 0),
                                                        Color.Yellow, Color.Lime))
                    {
                        e.Graphics.FillRectangle(brush, new RectangleF(gradient_rectangle.X + this.ticksRectangle.Width / 6f, gradient_rectangle.Y, gradient_rectangle.Width / 6f, gradient_rectangle.Height));
                    }
                    using (Brush brush = new LinearGradientBrush(new PointF(this.ticksRectangle.X + this.ticksRectangle.Width * 2 / 6f, 0),
                                                        new PointF(this.ticksRectangle.X + this.ticksRectangle.Width * 3 / 6f, 0),
                                                        Color.Lime, Color.Cyan))
                    {
                        e.Graphics.FillRectangle(brush, new RectangleF(gradient_rectangle.X + this.ticksRectangle.Width * 2 / 6f, gradient_rectangle.Y, gradient_rectangle.Width / 6f, gradient_rectangle.Height));
                    }
                    using (Brush brush = new LinearGradientBrush(new PointF(this.ticksRectangle.X + this.ticksRectangle.Width * 3 / 6f, 0),
                                                        new PointF(this.ticksRectangle.X + this.ticksRectangle.Width * 4 / 6f, 0),
                                                        Color.Cyan, Color.Blue))
                    {
                        e.Graphics.FillRectangle(brush, new RectangleF(gradient_rectangle.X + this.ticksRectangle.Width * 3 / 6f, gradient_rectangle.Y, gradient_rectangle.Width / 6f, gradient_rectangle.Height));
                    }
                    using (Brush brush = new LinearGradientBrush(new PointF(this.ticksRectangle.X + this.ticksRectangle.Width * 4 / 6f, 0),
                                                        new PointF(this.ticksRectangle.X + this.ticksRectangle.Width * 5 / 6f, 0),
                                                        Color.Blue, Color.Magenta))
                    {
                        e.Graphics.FillRectangle(brush, new RectangleF(gradient_rectangle.X + this.ticksRectangle.Width * 4 / 6f, gradient_rectangle.Y, gradient_rectangle.Width / 6f, gradient_rectangle.Height));
                    }
                    using (Brush brush = new LinearGradientBrush(new PointF(this.ticksRectangle.X + this.ticksRectangle.Width * 5 / 6f, 0),
                                                        new PointF(this.ticksRectangle.X + this.ticksRectangle.Width * 6 / 6f, 0),
                                                        Color.Magenta, Color.Red))
                    {
                        e.Graphics.FillRectangle(brush, new RectangleF(gradient_rectangle.X + this.ticksRectangle.Width * 5 / 6f, gradient_rectangle.Y, gradient_rectangle.Width / 6f, gradient_rectangle.Height));
                    }
                    break;
                // Two half-width fills meet at the active colour in the middle; each brush's end
                // points sit a fraction of a pixel off its fill's edges.
                case Color_Trackbar_Modes.Lightness:
                    using(Brush brush = new LinearGradientBrush(new PointF(this.ticksRectangle.X - 0.25f, 0f),
                                                        new PointF(this.ticksRectangle.X + this.ticksRectangle.Width / 2f - 0.75f, 0),
                                                        gradient_start_color, gradient_mid_color))
                    {
                        e.Graphics.FillRectangle(brush, new RectangleF(gradient_rectangle.X, gradient_rectangle.Y, gradient_rectangle.Width / 2f, gradient_rectangle.Height));
                    }
                    using(Brush brush = new LinearGradientBrush(new PointF(this.ticksRectangle.X + this.ticksRectangle.Width / 2f - 0.25f, 0),
                                                        new PointF(this.ticksRectangle.X + this.ticksRectangle.Width - 0.75f, 0),
                                                        gradient_mid_color, gradient_end_color))
                    {
                        e.Graphics.FillRectangle(brush, new RectangleF(gradient_rectangle.X + this.ticksRectangle.Width / 2f, gradient_rectangle.Y, gradient_rectangle.Width / 2f, gradient_rectangle.Height));
                    }
                    break;
                case Color_Trackbar_Modes.LightSat:
                // Every other mode, including red, green and blue, draws a single gradient from
                // the start colour to the end colour.
                default:
                    using (Brush brush = new LinearGradientBrush(new PointF(this.ticksRectangle.X - 0.25f, 0),
                                                        new PointF(this.ticksRectangle.X + this.ticksRectangle.Width - 0.75f, 0),
                                                        gradient_start_color, gradient_end_color))
                    {
                        e.Graphics.FillRectangle(brush, gradient_rectangle);
                    }
                    break;
            }


            // Drawn last so the thumb lies on top of the gradient; its state comes from the mouse
            // handlers.
            TrackBarRenderer.DrawBottomPointingThumb(e.Graphics, this.thumbRectangle, this.thumbState);
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // All rectangles derive from ClientRectangle, so the layout is redone whenever the
            // size changes.
            SetupTrackBar();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (!TrackBarRenderer.IsSupported)
                return;

            // Thumb X is refreshed from Value before hit testing, since Value may have changed
            // through the base control or the color setter.
            this.thumbRectangle.X = this.CurrentTickXCoordinate();

            if (this.thumbRectangle.Contains(e.Location))
            {
                this.thumbClicked = true;
                this.thumbState = TrackBarThumbState.Pressed;
            }

            this.Invalidate();
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (!TrackBarRenderer.IsSupported)
                return;

            if (this.thumbClicked)
            {
                this.thumbClicked = false;
                // After release the pointer is assumed to still be over the thumb, so it shows as
                // hot until the next move tests it again.
                this.thumbState = TrackBarThumbState.Hot;
                this.Invalidate();
            }
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (!TrackBarRenderer.IsSupported)
                return;

            // While dragging, the base TrackBar updates Value from the pointer and the thumb
            // follows it. When not dragging, the thumb only switches between hot and normal by hit
            // test.
            this.thumbRectangle.X = this.CurrentTickXCoordinate();

            if (this.thumbClicked)
            {
                this.thumbRectangle.X = this.CurrentTickXCoordinate();
            }
            else
            {
                this.thumbState = this.thumbRectangle.Contains(e.Location) ?
                    TrackBarThumbState.Hot : TrackBarThumbState.Normal;
            }

            // Repaints on every move so the thumb position and hover state show at once.
            this.Invalidate();
        }
    }
}
