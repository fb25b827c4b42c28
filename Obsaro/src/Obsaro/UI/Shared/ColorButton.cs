/*
 * Draws a clickable WinForms control as a gradient-filled rectangle, ellipse or arrow polygon, and
 * can blink it between two color pairs. Mouse and focus overrides move _ColorButtonState between
 * Normal, MouseOver and Clicked and invalidate the control. OnPaint then picks colors and border
 * width from that state and from Active, fills the shape, sets the control Region to it and
 * centers the text. Blinking works by overwriting _NormalColorA and _NormalColorB: the Blink
 * setter saves them and starts one static System.Timers.Timer, each tick swaps in the on or off
 * pair through BlinkOn, and stopping restores the saved pair. Every instance hooks the shared
 * timer in its constructor and unhooks in Teardown, and _BlinkingCount decides when the timer may
 * stop.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Security.Permissions;

namespace Obsaro.UI.Shared
{
    /// <summary>
    /// This class is the ColorButton winforms Control
    /// </summary>
    [Description("Color Button Control")]
    [ToolboxBitmap(typeof(Button))]
    [Designer(typeof(ColorButtonDesigner))]
    public class ColorButton : Control, System.IDisposable
    {
        /// <summary>
        /// This is the list of possible ButtonStyles
        /// </summary>
        public enum ButtonStyles
        {
            /// <summary>
            /// Rectangle and Ellipse draw straight into the shape rectangle. RightArrow and
            /// LeftArrow make OnPaint build a six-point polygon and shift the text by half the
            /// arrow depth.
            /// </summary>
            Rectangle = 0,
            Ellipse = 1,
            RightArrow = 2,
            LeftArrow = 3
        }

        /// <summary>
        /// This is the list of possible ColorButtonStates
        /// </summary>
        public enum ColorButtonStates
        {
            /// <summary>
            /// Normal paints with the normal colors and a 1-pixel border. MouseOver uses the hover
            /// colors and a 1-pixel border. Clicked uses the hover colors, a 2-pixel border and
            /// text offset by one pixel. All of this applies only while Active is true.
            /// </summary>
            Normal = 0,
            MouseOver = 1,
            Clicked = 2
        }

        /// <summary>
        /// This is the list of possible GradientStyles
        /// </summary>
        public enum GradientStyles
        {
            /// <summary>
            /// Each value maps to the LinearGradientMode of the same name in OnPaint, and any other
            /// cast value falls back to Vertical.
            /// </summary>
            Horizontal = 0,
            Vertical = 1,
            ForwardDiagonal = 2,
            BackwardDiagonal = 3
        }

        /// <summary>
        /// This is the list of possible SmoothingQualities
        /// </summary>
        public enum SmoothingQualities
        {
            /// <summary>
            /// OnPaint maps None to SmoothingMode.Default and the other three to the SmoothingMode
            /// of the same name. A value outside these leaves the Graphics smoothing mode as it
            /// was.
            /// </summary>
            None = 0,
            HighSpeed = 1,
            AntiAlias = 2,
            HighQuality = 3
        }

        /// <summary>
        /// Serves twice in OnPaint: as the smallest width and height of the shape rectangle, and,
        /// minus 2, as the 1-pixel offset of its top-left corner from the client origin.
        /// </summary>
        private readonly int MinimumWidthOrHeight = 3;

        /// <summary>
        /// Starts as Normal, the enum's zero value, and is changed by the mouse and focus overrides
        /// or the State setter. OnClick reads it to decide whether to raise Click.
        /// </summary>
        private ColorButtonStates _ColorButtonState;
        private GradientStyles _GradientStyle = GradientStyles.Vertical;
        private bool _Active = true;
        /// <summary>
        /// Ellipse by default, so a new control paints as an ellipse and clips its Region to it.
        /// </summary>
        private ButtonStyles _ButtonStyle = ButtonStyles.Ellipse;
        private SmoothingQualities _SmoothingQuality = SmoothingQualities.AntiAlias;
        /// <summary>
        /// The four horizontal-line fields start as false, Color.Empty, 0 and 0. Their setters do
        /// not invalidate, so a change shows at the next repaint.
        /// </summary>
        private bool _ShowHorizontalLine;
        private Color _HorizontalLineColor;
        private int _HorizontalLineWidth;
        private int _HorizontalLineY;
        private bool _SigmaBellShape;
        /// <summary>
        /// Passed as the scale argument of SetSigmaBellShape when _SigmaBellShape is true.
        /// </summary>
        private float _SigmaBellShapeFactor = 0.5f;
        private Color _NormalBorderColor = Color.DeepSkyBlue;
        private Color _NormalColorA = Color.DeepSkyBlue;
        private Color _NormalColorB = Color.AliceBlue;
        private Color _HoverBorderColor = Color.Aqua;
        private Color _HoverColorA = Color.Aqua;
        private Color _HoverColorB = Color.White;
        /// <summary>
        /// The blink color pairs start as Color.Empty. BlinkOn copies them into _NormalColorA and
        /// _NormalColorB on each phase change.
        /// </summary>
        private Color _BlinkOnColorA;
        private Color _BlinkOnColorB;
        private Color _BlinkOffColorA;
        private Color _BlinkOffColorB;
        /// <summary>
        /// Blink phase durations, written to the shared timer's Interval and therefore in
        /// milliseconds. A zero _BlinkOnTime keeps Blink from starting the timer.
        /// </summary>
        private int _BlinkOnTime;
        private int _BlinkOffTime;
        private bool _Blink;
        /// <summary>
        /// Current blink phase. It is toggled on each tick delivered to this instance, even when
        /// the instance is not blinking, since every instance stays subscribed.
        /// </summary>
        private bool _BlinkOn;
        /// <summary>
        /// Copies of the normal colors, taken when blinking starts and written back when it stops,
        /// so the caller's colors survive the color swapping.
        /// </summary>
        private Color _SavedNormalColorA;
        private Color _SavedNormalColorB;
        /// <summary>
        /// One timer shared by every ColorButton. Each instance adds TimerEventProcessor to its
        /// Elapsed event, so a tick reaches all subscribed instances, and its Interval is whichever
        /// phase time any of them wrote last.
        /// </summary>
        private static System.Timers.Timer _Timer = new System.Timers.Timer();
        /// <summary>
        /// Number of instances currently blinking; the shared timer stops only when it reaches zero.
        /// </summary>
        private static int _BlinkingCount;


        /// <summary>
        /// The Constructor for the ColorButton class
        /// </summary>
        public ColorButton()
        {
            // UserPaint with AllPaintingInWmPaint and DoubleBuffer makes OnPaint draw every pixel
            // into an off-screen buffer, and ResizeRedraw repaints on resize.
            // SupportsTransparentBackColor must be set before BackColor can be Transparent on the
            // next line.
            SetStyle(ControlStyles.UserPaint
            | ControlStyles.ResizeRedraw
            | ControlStyles.Selectable
            | ControlStyles.UserMouse
            | ControlStyles.SupportsTransparentBackColor
            | ControlStyles.AllPaintingInWmPaint
            | ControlStyles.DoubleBuffer
            , true);
            // A transparent back color lets the parent show around the shape wherever the Region
            // does not already cut the control away.
            this.BackColor = Color.Transparent;
            // Subscribes to the static timer for the instance's lifetime. The static event keeps
            // this instance reachable until Teardown removes the handler.
            _Timer.Elapsed += TimerEventProcessor;

        }

        /// <summary>
        /// This is the overridden control Dispose method used to tear down the ColorButton class
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Teardown runs only when disposing is true, so an explicit Dispose is what releases
            // the timer handler and the blink count.
            if (disposing)
            {
                // tear down
                Teardown();
            }  // end if

            // base dispose
            base.Dispose(disposing);
        }

        /// <summary>
        /// This is a virtual method to teardown the class
        /// </summary>
        protected virtual void Teardown()
        {
            // Removes this instance's handler from the shared timer, and its count while it blinks.
            _Timer.Elapsed -= TimerEventProcessor;
            // Going through the Blink setter rather than the field decrements _BlinkingCount,
            // stops the timer if no instance is left blinking and restores the saved normal
            // colors.
            if (_Blink)
                Blink = false;
        }

        /// <summary>
        /// Setting this property applies the new phase only while Blink is true. Otherwise it just
        /// records the flag, which is how Blink = false and idle ticks change _BlinkOn without
        /// touching the colors.
        /// </summary>
        private bool BlinkOn
        {
            get
            {
                return _BlinkOn;
            }
            set
            {
                _BlinkOn = value;
                if (Blink)
                {
                    // This setter runs on the UI thread from TimerEventProcessor and from Blink.
                    // The lock keeps the interval and both colours changing
                    // together.
                    lock (this)
                    {
                        if (_BlinkOn)
                        {
                            // With BlinkOnTime 500 and BlinkOffTime 200, entering the on phase
                            // sets a 500 ms interval. The on colors then show for 500 ms until the
                            // next tick, which switches to the off colors and a 200 ms interval.
                            _Timer.Interval = _BlinkOnTime;
                            // Writes the fields directly, bypassing the NormalColorA setter, so
                            // nothing is invalidated here. The timer handler and the Blink setter
                            // invalidate after calling this.
                            this._NormalColorA = this.BlinkOnColorA;
                            this._NormalColorB = this.BlinkOnColorB;
                        }
                        else
                        {
                            _Timer.Interval = _BlinkOffTime;
                            this._NormalColorA = this.BlinkOffColorA;
                            this._NormalColorB = this.BlinkOffColorB;
                        }
                    } // end lock
                }  // end if
            }
        }  // end BlinkOn

        /// <summary>
        /// Color A of the on phase. The setter invalidates, but the new value reaches the painted
        /// gradient only when BlinkOn next enters the on phase.
        /// </summary>
        [Description("BlinkOnColorA")]
        [Category("ColorButton")]
        public Color BlinkOnColorA
        {
            get
            {
                return _BlinkOnColorA;
            }
            set
            {
                _BlinkOnColorA = value;
                Invalidate();
            }
        }  // end BlinkOnColorA



        /// <summary>
        /// Color B of the on phase, copied into _NormalColorB on each switch to the on phase while
        /// Blink is true.
        /// </summary>
        [Description("BlinkOnColorB")]
        [Category("ColorButton")]
        public Color BlinkOnColorB
        {
            get
            {
                return _BlinkOnColorB;
            }
            set
            {
                _BlinkOnColorB = value;
                Invalidate();
            }
        }  // end BlinkOnColorB

        /// <summary>
        /// Color A of the off phase, copied into _NormalColorA on each switch to the off phase.
        /// While blinking is stopped this value is not painted.
        /// </summary>
        [Description("BlinkOffColorA")]
        [Category("ColorButton")]
        public Color BlinkOffColorA
        {
            get
            {
                return _BlinkOffColorA;
            }
            set
            {
                _BlinkOffColorA = value;
                Invalidate();
            }
        }  // end BlinkOffColorA

        /// <summary>
        /// Copied into _NormalColorB whenever BlinkOn becomes false while Blink is true.
        /// </summary>
        [Description("BlinkOffColorB")]
        [Category("ColorButton")]
        public Color BlinkOffColorB
        {
            get
            {
                return _BlinkOffColorB;
            }
            set
            {
                _BlinkOffColorB = value;
                Invalidate();
            }
        }  // end BlinkOffColorB

        /// <summary>
        /// Milliseconds of the on phase, read when the next on phase begins. If it is 0 when Blink
        /// is set true, blinking does not start.
        /// </summary>
        [Description("BlinkOnTime")]
        [Category("ColorButton")]
        public int BlinkOnTime
        {
            get
            {
                return _BlinkOnTime;
            }
            set
            {
                _BlinkOnTime = value;
            }
        }  // end BlinkOnTime



        /// <summary>
        /// Milliseconds of the off phase, written to the shared timer's Interval when an off phase
        /// begins. The setter itself does not touch the running timer.
        /// </summary>
        [Description("BlinkOffTime")]
        [Category("ColorButton")]
        public int BlinkOffTime
        {
            get
            {
                return _BlinkOffTime;
            }
            set
            {
                _BlinkOffTime = value;
            }
        }  // end BlinkOffTime

        /// <summary>
        /// Start and stop are tracked per instance through _Blink and shared across instances
        /// through _BlinkingCount and the static timer.
        /// </summary>
        [Description("Blink")]
        [Category("ColorButton")]
        public bool Blink
        {
            get
            {
                return _Blink;
            }
            set
            {
                // The previous value decides whether this call starts, stops or does nothing.
                // Setting the same value twice therefore neither counts twice nor restores the
                // colors twice.
                bool WasBlinking = _Blink;
                // Assigned before BlinkOn is set below, because the BlinkOn setter applies colors
                // and interval only when Blink already reads true. On start it must read true, and
                // on stop it must read false so the swap is skipped.
                _Blink = value;
                if (value == false)
                {
                    if (WasBlinking)   // stop blinking cycles
                    {
                        // Decrements and clamps, stopping the timer only when no instance still
                        // counts as blinking. With two buttons blinking the count is 2; stopping
                        // one leaves 1 and the timer runs on, and stopping the other reaches 0 and
                        // stops it.
                        if (--_BlinkingCount <= 0)
                        {
                            _BlinkingCount = 0;
                            _Timer.Stop();
                        }
                        // With _Blink already false, this only clears the phase flag. The colors
                        // are not replaced by the off pair before the saved ones are restored on
                        // the next lines.
                        BlinkOn = false;
                        this._NormalColorA = _SavedNormalColorA;
                        this._NormalColorB = _SavedNormalColorB;
                    }
                }
                else if ((_BlinkOnTime != 0) && (WasBlinking == false))
                {
                    // Saved before BlinkOn overwrites the normal colors with the on pair. This
                    // branch runs only when blinking was off and BlinkOnTime is non-zero, so a
                    // repeated true cannot overwrite the saved copy with blink colors.
                    _SavedNormalColorA = this._NormalColorA;
                    _SavedNormalColorB = this._NormalColorB;

                    // Applies the on colors and sets the interval to BlinkOnTime before the timer
                    // is started.
                    BlinkOn = true;
                    // Counted once per instance, matched by the decrement when Blink is later set
                    // false.
                    _BlinkingCount++;
                    // Start enables the shared timer, and the Enabled assignment below sets the
                    // same flag again.
                    _Timer.Start();

                    // start blinking
                    _Timer.Enabled = true;
                } // end if
                // Repaints in every branch, so newly started or restored colors appear at once.
                Invalidate();

            }


        }  // end property Blink

        /// <summary>
        /// OnPaint applies this to the Graphics before anything is drawn.
        /// </summary>
        [Description("Smoothing Quality")]
        [Category("ColorButton")]
        public SmoothingQualities SmoothingQuality
        {
            get
            {
                return _SmoothingQuality;
            } // end get
            set
            {
                _SmoothingQuality = value;
                Invalidate();
            } // end set
        } // end method SmoothingQuality

        /// <summary>
        /// Direction of the fill from color A to color B, translated to a LinearGradientMode in
        /// OnPaint.
        /// </summary>
        [Description("Gradient Style")]
        [Category("ColorButton")]
        public GradientStyles GradientStyle
        {
            get
            {
                return _GradientStyle;
            } // end get
            set
            {
                _GradientStyle = value;
                Invalidate();
            } // end set
        } // end method GradientStyle

        /// <summary>
        /// Turns on a line drawn across the full control width after the shape, at HorizontalLineY.
        /// No repaint is requested here.
        /// </summary>
        [Description("Horizontal Line Enable")]
        [Category("ColorButton")]
        public bool ShowHorizontalLine
        {
            get
            {
                return _ShowHorizontalLine;
            } // end get
            set
            {
                _ShowHorizontalLine = value;
            } // end set
        } // end method ShowHorizontalLine


        /// <summary>
        /// Pen color of the horizontal line, Color.Empty until set.
        /// </summary>
        [Description("Horizontal Line Color")]
        [Category("ColorButton")]
        public Color HorizontalLineColor
        {
            get
            {
                return _HorizontalLineColor;
            } // end get
            set
            {
                _HorizontalLineColor = value;
            } // end set
        } // end method HorizontalLineColor



        /// <summary>
        /// Y position of the line in control coordinates. The line runs from x = 0 to the control
        /// width.
        /// </summary>
        [Description("Horizontal Line Y coordinate")]
        [Category("ColorButton")]
        public int HorizontalLineY
        {
            get
            {
                return _HorizontalLineY;
            } // end get
            set
            {
                _HorizontalLineY = value;
            } // end set
        } // end method HorizontalLineY



        /// <summary>
        /// Pen width of the horizontal line, passed straight to the Pen constructor.
        /// </summary>
        [Description("Horizontal Line Width")]
        [Category("ColorButton")]
        public int HorizontalLineWidth
        {
            get
            {
                return _HorizontalLineWidth;
            } // end get
            set
            {
                _HorizontalLineWidth = value;
            } // end set
        } // end method HorizontalLineWidth

        /// <summary>
        /// When true, every gradient brush gets SetSigmaBellShape with focus 0.5, so color B peaks
        /// at the middle of the shape and falls back toward color A at both ends. The setter
        /// requests no repaint.
        /// </summary>
        [Description("Sigma Bell Shape Enabled")]
        [Category("ColorButton")]
        public bool SigmaBellShape
        {
            get
            {
                return _SigmaBellShape;
            }
            set
            {
                _SigmaBellShape = value;
            }
        }  // end SigmaBellShape

        /// <summary>
        /// Scale argument of SetSigmaBellShape, default 0.5. It is read only when SigmaBellShape is
        /// true, and changing it requests no repaint.
        /// </summary>
        [Description("Sigma Bell Shape Factor")]
        [Category("ColorButton")]
        public float SigmaBellShapeFactor
        {
            get
            {
                return _SigmaBellShapeFactor;
            }
            set
            {
                _SigmaBellShapeFactor = value;
            }
        }  // end SigmaBellShapeFactor

        /// <summary>
        /// Changing the style also changes the Region set in the next paint, so the clickable area
        /// follows the new shape.
        /// </summary>
        [Description("Button Style")]
        [Category("ColorButton")]
        public ButtonStyles ButtonStyle
        {
            get
            {
                return _ButtonStyle;
            } // end get
            set
            {
                _ButtonStyle = value;
                Invalidate();
            } // end set
        } // end method ButtonStyle

        /// <summary>
        /// Border color for the Normal state and for the inactive look, drawn 1 pixel wide.
        /// </summary>
        [Description("The normal border color")]
        [Category("ColorButton")]
        public Color NormalBorderColor
        {
            get
            {
                return _NormalBorderColor;
            }
            set
            {
                _NormalBorderColor = value;
                Invalidate();
            }
        } // end method NormalBorderColor

        /// <summary>
        /// Border color for MouseOver at 1 pixel and for Clicked at 2 pixels.
        /// </summary>
        [Description("The hover border color")]
        [Category("ColorButton")]
        public Color HoverBorderColor
        {
            get
            {
                return _HoverBorderColor;
            } // end get
            set
            {
                _HoverBorderColor = value;
                Invalidate();
            } // end set
        } // end method HoverBorderColor


        /// <summary>
        /// Start color of the normal and inactive gradient, and the text color when Active is
        /// false. While blinking the field holds a blink color, so a value set here is replaced at
        /// the next tick and again by the saved copy when blinking stops.
        /// </summary>
        [Description("Normal color A")]
        [Category("ColorButton")]
        public Color NormalColorA
        {
            get
            {
                return _NormalColorA;
            } // end get
            set
            {
                _NormalColorA = value;
                Invalidate();
            } // end set
        } // end method NormalColorA


        /// <summary>
        /// End color of the normal and inactive gradient. While blinking it is overwritten in the
        /// same way as NormalColorA.
        /// </summary>
        [Description("Normal color B")]
        [Category("ColorButton")]
        public Color NormalColorB
        {
            get
            {
                return _NormalColorB;
            } // end get
            set
            {
                _NormalColorB = value;
                Invalidate();
            } // end set
        } // end method NormalColorB


        /// <summary>
        /// Start color of the gradient in both the MouseOver and Clicked states, so those states do
        /// not show blink colors.
        /// </summary>
        [Description("Hover color A")]
        [Category("ColorButton")]
        public Color HoverColorA
        {
            get
            {
                return _HoverColorA;
            } // end get
            set
            {
                _HoverColorA = value;
                Invalidate();
            } // end set
        } // end method HoverColorA


        /// <summary>
        /// End color of the gradient in both the MouseOver and Clicked states.
        /// </summary>
        [Description("Hover color B")]
        [Category("ColorButton")]
        public Color HoverColorB
        {
            get
            {
                return _HoverColorB;
            } // end get
            set
            {
                _HoverColorB = value;
                Invalidate();
            } // end set
        } // end method HoverColorB

        /// <summary>
        /// When false, OnPaint uses the inactive look, and the mouse, focus and click overrides
        /// neither change state nor call their base methods. _ColorButtonState is left as it was.
        /// </summary>
        [Description("Enable the button?")]
        [Category("ColorButton")]
        public Boolean Active
        {
            get
            {
                return _Active;
            } // end get
            set
            {
                _Active = value;
                Invalidate();
            } // end set
        } // end method Active

        /// <summary>
        /// Lets callers force a look. The value holds until the next mouse or focus override
        /// changes it.
        /// </summary>
        public ColorButtonStates State
        {
            get
            {
                return _ColorButtonState;
            }  // end get
            set
            {
                _ColorButtonState = value;
                Invalidate();
            } // end set
        } // end method State

        /// <summary>
        /// Overridden to invalidate, so a new string is measured and re-centered on the next paint.
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                Invalidate();
            }
        } // end method Text

        /// <summary>
        /// Rebuilds everything from the current fields on each paint: smoothing, gradient
        /// direction, text position, shape rectangle and, for arrows, the polygon. One branch per
        /// state then fills and outlines the shape, assigns it to Region and draws the text,
        /// followed by the optional horizontal line.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            #region OnPaint Region
            switch (_SmoothingQuality)
            {
                case SmoothingQualities.None:
                    {
                        e.Graphics.SmoothingMode = SmoothingMode.Default;
                    }
                    break;
                case SmoothingQualities.HighSpeed:
                    {
                        e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
                    }
                    break;
                case SmoothingQualities.AntiAlias:
                    {
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    }
                    break;
                case SmoothingQualities.HighQuality:
                    {
                        e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                    }
                    break;
            }  // end switch

            // Declared without a value. Every switch path, including default, assigns it, which
            // the compiler requires before the brush constructors use it.
            LinearGradientMode GradientMode;
            switch (_GradientStyle)
            {
                case GradientStyles.Horizontal:
                    {
                        GradientMode = LinearGradientMode.Horizontal;
                    }
                    break;
                case GradientStyles.Vertical:
                    {
                        GradientMode = LinearGradientMode.Vertical;
                    }
                    break;
                case GradientStyles.ForwardDiagonal:
                    {
                        GradientMode = LinearGradientMode.ForwardDiagonal;
                    }
                    break;
                case GradientStyles.BackwardDiagonal:
                    {
                        GradientMode = LinearGradientMode.BackwardDiagonal;
                    }
                    break;
                default:
                    {
                        GradientMode = LinearGradientMode.Vertical;
                    }
                    break;
            } //end switch

            // Centers the text in the control. A 100 by 30 control with text measuring 40 by 14
            // gives txtX = 50 - 20 = 30 and txtY = 15 - 7 = 8.
            SizeF renderSize = e.Graphics.MeasureString(this.Text, this.Font);
            int txtX = this.Size.Width / 2 - (int)(renderSize.Width / 2);
            int txtY = this.Size.Height / 2 - (int)(renderSize.Height / 2);

            // The shape is 3 pixels smaller than the client area and placed at (1, 1), leaving a
            // margin for the border pen. A 100 by 30 client area gives a rectangle at (1, 1) of 97
            // by 27, ending at x 98 and y 28.
            int width = this.ClientRectangle.Width - 3;
            // The clamp keeps the shape at least 3 by 3 on tiny controls, so the brush and the
            // shapes always get a positive size.
            if (width < MinimumWidthOrHeight)
            {
                width = MinimumWidthOrHeight;
            }

            int height = this.ClientRectangle.Height - 3;
            if (height < MinimumWidthOrHeight)
            {
                height = MinimumWidthOrHeight;
            }

            Rectangle rectBackground = new Rectangle(
            this.ClientRectangle.X + MinimumWidthOrHeight - 2,
            this.ClientRectangle.Y + MinimumWidthOrHeight - 2,
            width,
            height);

            // For Rectangle and Ellipse, indent stays 0 and the arrays stay null; those styles
            // never read them.
            int indent = 0;
            Point[] ptsArrow = null;
            Byte[] arrowPointTypes = null;
            switch (_ButtonStyle)
            {
                case ButtonStyles.RightArrow:
                    {
                        // Continuing the 97 by 27 example, the right arrow's tip lies at x 98, y
                        // 14, and its straight edges end at x 98 - 17 = 81.
                        int halfHeight = rectBackground.Height / 2;
                        // The arrow point depth is two thirds of the shape height, in integer
                        // maths. Example: height 27 gives halfHeight = 13 and indent = 13 * 4 / 3 =
                        // 17.
                        indent = halfHeight * 4 / 3;
                        // Moves the text right by half the indent, 8 for an indent of 17,
                        // offsetting the notch cut into the left side.
                        txtX = txtX + indent / 2;

                        // Points run clockwise from the top-left corner. They go along the top to
                        // the straight edge, out to the tip at mid-height, back to the bottom
                        // edge, along the bottom, and into the notch at mid-height on the left.
                        ptsArrow = new Point[] 
                        {
                        // TOP LEFT CORNER
                            new Point(rectBackground.Left, rectBackground.Top),
                        // TOP OF STRAIGHT EDGE
                            new Point(rectBackground.Right - indent, rectBackground.Top),
                        // TOP OF ARROW POINT
                            new Point(rectBackground.Right , rectBackground.Top + halfHeight),
                        // BOTTOM OF ARROW POINT
                            new Point(rectBackground.Right - indent, rectBackground.Bottom),
                        // BOTTOM OF STRAIGHT EDGE
                            new Point(rectBackground.Left, rectBackground.Bottom),
                        // BOTTOM LEFT INDENT
                            new Point(rectBackground.Left + indent, rectBackground.Top + halfHeight)
                        };

                        // dependent on ptsArrow array - 0 is start point, 1 is line join
                        arrowPointTypes = new Byte[] { 0x00, 0x01, 0x01, 0x01, 0x01, 0x01 };

                    }
                    break;
                case ButtonStyles.LeftArrow:
                    {
                        // Mirror of the right arrow: the tip sits on the left edge at mid-height
                        // and the notch is cut into the right side.
                        int halfHeight = rectBackground.Height / 2;
                        indent = halfHeight * 4 / 3;

                        // Points start at the top end of the left slope and run to the top-right
                        // corner, into the notch at mid-height, and to the bottom-right corner.
                        // They then return to the bottom end of the slope and out to the tip on
                        // the left edge.
                        ptsArrow = new Point[] 
                        {
                        // TOP LEFT INDENT
                            new Point(rectBackground.Left + indent, rectBackground.Top),
                        // TOP ARROW EXTERIOR EDGE
                            new Point(rectBackground.Right , rectBackground.Top),
                        // TOP OF ARROW 
                            new Point(rectBackground.Right - indent , rectBackground.Top + halfHeight),            
                        // BOTTOM ARROW EXTERIOR EDGE
                            new Point(rectBackground.Right, rectBackground.Bottom),
                        // BOTTOM LEFT INDENT
                            new Point(rectBackground.Left + indent, rectBackground.Bottom),
                        // POINT END OF ARROW
                            new Point(rectBackground.Left, rectBackground.Top + halfHeight)
                        };

                        // dependent on ptsArrow array - 0 is start point, 1 is line join
                        arrowPointTypes = new Byte[] { 0x00, 0x01, 0x01, 0x01, 0x01, 0x01 };

                        // Shifts the text left by half the indent to match the mirrored shape.
                        txtX = txtX - indent / 2;
                    }
                    break;
            } //end switch


            // Active chooses between the state-dependent looks and one inactive look that uses the
            // normal colors.
            if (this.Active)
            {
                #region ColorButtonStates Selection
                switch (_ColorButtonState)
                {
                    case ColorButtonStates.Normal:
                        {
                            // Each branch creates its brush in a using block, so the brush is
                            // disposed after the shape and text are drawn.
                            using (LinearGradientBrush LGBrush = new LinearGradientBrush(rectBackground, _NormalColorA, _NormalColorB, GradientMode))
                            {
                                if (SigmaBellShape)
                                {
                                    LGBrush.SetSigmaBellShape(0.5f, SigmaBellShapeFactor);
                                }
                                #region ButtonStyles Selection
                                switch (_ButtonStyle)
                                {
                                    case ButtonStyles.Rectangle:
                                        {
                                            using (GraphicsPath gpRect = new GraphicsPath())
                                            {
                                                gpRect.AddRectangle(rectBackground);
                                                // Assigning Region clips the control's window to the
                                                // shape, so painting and mouse input outside it are
                                                // cut off. It is rebuilt on every paint, so it
                                                // follows size and style changes.
                                                this.Region = new Region(gpRect);
                                                e.Graphics.FillRectangle(LGBrush, rectBackground);
                                                e.Graphics.DrawRectangle(new Pen(_NormalBorderColor, 1), rectBackground);

                                            }
                                        }
                                        break;
                                    case ButtonStyles.Ellipse:
                                        {
                                            using (GraphicsPath gpEllipse = new GraphicsPath())
                                            {
                                                gpEllipse.AddEllipse(rectBackground);
                                                this.Region = new Region(gpEllipse);
                                                e.Graphics.FillEllipse(LGBrush, rectBackground);
                                                e.Graphics.DrawEllipse(new Pen(_NormalBorderColor, 1), rectBackground);
                                            }
                                        }
                                        break;
                                    case ButtonStyles.RightArrow:
                                        {
                                            using (GraphicsPath gpArrow = new GraphicsPath(ptsArrow, arrowPointTypes))
                                            {
                                                // CloseFigure adds the segment from the last point
                                                // back to the first, completing the six-sided
                                                // outline before it is filled and used as the
                                                // Region.
                                                gpArrow.CloseFigure();
                                                this.Region = new Region(gpArrow);
                                                e.Graphics.FillPath(LGBrush, gpArrow);
                                                e.Graphics.DrawPath(new Pen(_NormalBorderColor, 1), gpArrow);
                                            }
                                        }
                                        break;
                                    case ButtonStyles.LeftArrow:
                                        {
                                            using (GraphicsPath gpArrow = new GraphicsPath(ptsArrow, arrowPointTypes))
                                            {
                                                gpArrow.CloseFigure();
                                                this.Region = new Region(gpArrow);
                                                e.Graphics.FillPath(LGBrush, gpArrow);
                                                e.Graphics.DrawPath(new Pen(_NormalBorderColor, 1), gpArrow);
                                            }

                                        }
                                        break;

                                } // end switch
                                // draw the text
                                e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), txtX, txtY);
                                #endregion
                            } // end using
                        }
                        break;
                    case ColorButtonStates.MouseOver:
                        {
                            // Hover colors with a 1-pixel hover border.
                            using (LinearGradientBrush LGBrush = new LinearGradientBrush(rectBackground, _HoverColorA, _HoverColorB, GradientMode))
                            {
                                if (SigmaBellShape)
                                {
                                    LGBrush.SetSigmaBellShape(0.5f, SigmaBellShapeFactor);
                                }
                                #region ButtonStyles Selection
                                switch (_ButtonStyle)
                                {
                                    case ButtonStyles.Rectangle:
                                        {
                                            using (GraphicsPath gpRect = new GraphicsPath())
                                            {
                                                gpRect.AddRectangle(rectBackground);
                                                this.Region = new Region(gpRect);
                                                e.Graphics.FillRectangle(LGBrush, rectBackground);
                                                e.Graphics.DrawRectangle(new Pen(_HoverBorderColor, 1), rectBackground);
                                            }
                                        }
                                        break;
                                    case ButtonStyles.Ellipse:
                                        {
                                            using (GraphicsPath gpEllipse = new GraphicsPath())
                                            {
                                                gpEllipse.AddEllipse(rectBackground);
                                                this.Region = new Region(gpEllipse);
                                                e.Graphics.FillEllipse(LGBrush, rectBackground);
                                                e.Graphics.DrawEllipse(new Pen(_HoverBorderColor, 1), rectBackground);
                                            }
                                        }
                                        break;
                                    case ButtonStyles.RightArrow:
                                        {
                                            using (GraphicsPath gpArrow = new GraphicsPath(ptsArrow, arrowPointTypes))
                                            {
                                                gpArrow.CloseFigure();
                                                this.Region = new Region(gpArrow);
                                                e.Graphics.FillPath(LGBrush, gpArrow);
                                                e.Graphics.DrawPath(new Pen(_HoverBorderColor, 1), gpArrow);
                                            }
                                        }
                                        break;
                                    case ButtonStyles.LeftArrow:
                                        {
                                            using (GraphicsPath gpArrow = new GraphicsPath(ptsArrow, arrowPointTypes))
                                            {
                                                gpArrow.CloseFigure();
                                                this.Region = new Region(gpArrow);
                                                e.Graphics.FillPath(LGBrush, gpArrow);
                                                e.Graphics.DrawPath(new Pen(_HoverBorderColor, 1), gpArrow);
                                            }
                                        }
                                        break;

                                } // end switch
                                // draw the text

                                e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), txtX, txtY);
                                #endregion
                            } // end using
                        }
                        break;
                    case ColorButtonStates.Clicked:
                        {
                            // Clicked reuses the hover gradient. Only the 2-pixel border and the
                            // one-pixel text offset set it apart from MouseOver.
                            using (LinearGradientBrush LGBrush = new LinearGradientBrush(rectBackground, _HoverColorA, _HoverColorB, GradientMode))
                            {
                                if (SigmaBellShape)
                                {
                                    LGBrush.SetSigmaBellShape(0.5f, SigmaBellShapeFactor);
                                }
                                #region ButtonStyles Selection
                                switch (_ButtonStyle)
                                {
                                    case ButtonStyles.Rectangle:
                                        {
                                            using (GraphicsPath gpRect = new GraphicsPath())
                                            {
                                                gpRect.AddRectangle(rectBackground);
                                                this.Region = new Region(gpRect);
                                                e.Graphics.FillRectangle(LGBrush, rectBackground);
                                                e.Graphics.DrawRectangle(new Pen(_HoverBorderColor, 2), rectBackground);
                                            }
                                        }
                                        break;
                                    case ButtonStyles.Ellipse:
                                        {
                                            using (GraphicsPath gpEllipse = new GraphicsPath())
                                            {
                                                gpEllipse.AddEllipse(rectBackground);
                                                this.Region = new Region(gpEllipse);
                                                e.Graphics.FillEllipse(LGBrush, rectBackground);
                                                e.Graphics.DrawEllipse(new Pen(_HoverBorderColor, 2), rectBackground);
                                            }
                                        }
                                        break;
                                    case ButtonStyles.RightArrow:
                                        {
                                            using (GraphicsPath gpArrow = new GraphicsPath(ptsArrow, arrowPointTypes))
                                            {
                                                gpArrow.CloseFigure();
                                                this.Region = new Region(gpArrow);
                                                e.Graphics.FillPath(LGBrush, gpArrow);
                                                e.Graphics.DrawPath(new Pen(_HoverBorderColor, 2), gpArrow);
                                            }
                                        }
                                        break;
                                    case ButtonStyles.LeftArrow:
                                        {
                                            using (GraphicsPath gpArrow = new GraphicsPath(ptsArrow, arrowPointTypes))
                                            {
                                                gpArrow.CloseFigure();
                                                this.Region = new Region(gpArrow);
                                                e.Graphics.FillPath(LGBrush, gpArrow);
                                                e.Graphics.DrawPath(new Pen(_HoverBorderColor, 2), gpArrow);
                                            }
                                        }
                                        break;

                                } // end switch
                                // draw the text
                                e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), txtX + 1, txtY + 1);
                                #endregion
                            } // end using
                        }
                        break;
                } //end switch
                #endregion
            }
            else
            {
                // button disabled
                using (LinearGradientBrush LGBrush = new LinearGradientBrush(rectBackground, _NormalColorA, _NormalColorB, GradientMode))
                {
                    // The inactive look ignores _ColorButtonState and uses the normal colors and
                    // border. Its text is drawn in NormalColorA rather than ForeColor.
                    if (SigmaBellShape)
                    {
                        LGBrush.SetSigmaBellShape(0.5f, SigmaBellShapeFactor);
                    }
                    #region ButtonStyles Selection
                    switch (_ButtonStyle)
                    {
                        case ButtonStyles.Rectangle:
                            {
                                using (GraphicsPath gpRect = new GraphicsPath())
                                {
                                    gpRect.AddRectangle(rectBackground);
                                    this.Region = new Region(gpRect);
                                    e.Graphics.FillRectangle(LGBrush, rectBackground);
                                    e.Graphics.DrawRectangle(new Pen(_NormalBorderColor, 1), rectBackground);

                                }
                            }
                            break;
                        case ButtonStyles.Ellipse:
                            {
                                using (GraphicsPath gpEllipse = new GraphicsPath())
                                {
                                    gpEllipse.AddEllipse(rectBackground);
                                    this.Region = new Region(gpEllipse);
                                    e.Graphics.FillEllipse(LGBrush, rectBackground);
                                    e.Graphics.DrawEllipse(new Pen(_NormalBorderColor, 1), rectBackground);
                                }
                            }
                            break;
                        case ButtonStyles.RightArrow:
                            {
                                using (GraphicsPath gpArrow = new GraphicsPath(ptsArrow, arrowPointTypes))
                                {
                                    gpArrow.CloseFigure();
                                    this.Region = new Region(gpArrow);
                                    e.Graphics.FillPath(LGBrush, gpArrow);
                                    e.Graphics.DrawPath(new Pen(_NormalBorderColor, 1), gpArrow);
                                }
                            }
                            break;
                        case ButtonStyles.LeftArrow:
                            {
                                using (GraphicsPath gpArrow = new GraphicsPath(ptsArrow, arrowPointTypes))
                                {
                                    gpArrow.CloseFigure();
                                    this.Region = new Region(gpArrow);
                                    e.Graphics.FillPath(LGBrush, gpArrow);
                                    e.Graphics.DrawPath(new Pen(_NormalBorderColor, 1), gpArrow);
                                }

                            }
                            break;

                    } // end switch
                    // draw the text
                    e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(_NormalColorA), txtX, txtY);
                    #endregion
                } // end using
            } // end if else
            #endregion
            // Drawn last, so it lies on top of the shape and text. The Pen is created on each
            // paint from the current line settings.
            if (ShowHorizontalLine)
            {
                Pen penLine = new Pen(HorizontalLineColor, HorizontalLineWidth);
                Point pt1 = new Point(0, HorizontalLineY);
                Point pt2 = new Point(this.Size.Width, HorizontalLineY);
                e.Graphics.DrawLine(penLine, pt1, pt2);
            } // end if
            // Resets the Graphics clip after drawing. The Region assigned above is separate and
            // stays on the control.
            e.Graphics.ResetClip();
        } // end method OnPaint

        /// <summary>
        /// Leaving the control returns an active button to Normal. The base method, and with it the
        /// MouseLeave event, is reached only when Active is true.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            if (this.Active)
            {
                _ColorButtonState = ColorButtonStates.Normal;
                this.Invalidate();
                base.OnMouseLeave(e);
            } // end if
        } // end method OnMouseLeave

        /// <summary>
        /// Losing focus also returns to Normal, which cancels a pending press so OnClick will not
        /// forward it.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            if (this.Active)
            {
                _ColorButtonState = ColorButtonStates.Normal;
                this.Invalidate();
                base.OnLostFocus(e);
            } // end if
        } // end method OnLostFocus

        /// <summary>
        /// Entering sets MouseOver. After a press and release inside the control the state is
        /// Normal, not MouseOver, until the pointer leaves and enters again.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            if (this.Active)
            {
                _ColorButtonState = ColorButtonStates.MouseOver;
                this.Invalidate();
                base.OnMouseEnter(e);
            } // end if
        } // end method OnMouseEnter

        /// <summary>
        /// Release returns to Normal rather than MouseOver, even while the pointer is still over
        /// the control.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {

            if (this.Active)
            {
                _ColorButtonState = ColorButtonStates.Normal;
                this.Invalidate();
                base.OnMouseUp(e);
            } // end if
        } // end method OnMouseUp

        /// <summary>
        /// Pressing sets Clicked, the state that OnClick requires before it raises Click.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.Active)
            {
                _ColorButtonState = ColorButtonStates.Clicked;
                this.Invalidate();
                base.OnMouseDown(e);
            } // end if
        } // end method OnMouseDown

        /// <summary>
        /// Click is raised only when the button is active and the state is still Clicked, that is
        /// after a MouseDown not yet reset by MouseUp, MouseLeave or LostFocus. Otherwise the event
        /// is swallowed.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (this.Active && _ColorButtonState == ColorButtonStates.Clicked)
            {
                base.OnClick(e);
            } // end if
        } // end method OnClick
        /// <summary>
        /// The raw timer event runs on a thread-pool thread, and the handler re-enters itself on
        /// the UI thread through BeginInvoke. Only the UI-thread pass toggles the phase and
        /// repaints.
        /// </summary>
        private void TimerEventProcessor(Object myObject,
                                        System.Timers.ElapsedEventArgs myEventArgs)
        {
            if (InvokeRequired)
            {
                // Marshalling needs a live window handle, so a tick arriving before the handle
                // exists or after disposal is dropped.
                if (IsHandleCreated && !IsDisposed)
                {
                    // The handle can be destroyed between the check and BeginInvoke, which raises
                    // InvalidOperationException; that tick is then skipped.
                    try
                    {
                        // BeginInvoke queues the call and returns without waiting, so the timer
                        // thread does not block on the UI thread. Passing the same sender and args
                        // makes the second pass look like a normal tick.
                        BeginInvoke(new System.Timers.ElapsedEventHandler(TimerEventProcessor), myObject, myEventArgs);
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
                // Ends the timer-thread pass; the queued UI-thread call does the work.
                return;
            }
            // toggle blink flag
            if (!BlinkOn)
            {
                BlinkOn = true;
            }
            else
            {
                BlinkOn = false;
            }
            // keep the timer running
            _Timer.Enabled = true;

            // Repaints after every tick, whether or not this instance is blinking, because the
            // phase change may have swapped the normal colors.
            Invalidate();
        } // end method TimerEventProcessor
    } //end class ColorButton
} // end namespace Obsaro.UI.Shared
