/*
 * Draws a WinForms button from three-slice images: a left cap, a tiled center and a right cap,
 * with one set each for the normal, hover and pressed states. Each image is loaded by path through
 * ImageResource, a static cache shared by every instance. Setting ButtonType raises
 * ButtonTypeChanged, and the constructor's handler for it fills all nine paths, the font and the
 * size from a preset. OnMouseEnter, OnMouseDown and OnMouseLeave swap the current image trio.
 * OnPaint composes that trio and the caption into an off-screen bitmap and copies it to the
 * screen, at 35% opacity when disabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace GaltaTra.Ctrls
{
    /// <summary>
    /// Implements IButtonControl so a form can use it as AcceptButton or CancelButton, and the
    /// designer binds a double-click to Click.
    /// </summary>
    [DefaultEvent("Click")] 
    public class RoundImageButtonCtrl : UserControl, IButtonControl
    {
        /// <summary>
        /// Horizontal placement of the caption inside the padded area; vertical placement is always
        /// centered by OnPaint.
        /// </summary>
        public StringAlignment TextAlignment
        {
            get { return _alignment; }
            set
            {
                _alignment = value;
                this.Refresh();
            }
        }
        /// <summary>
        /// Picks the wrapping branch of OnPaint, which is used only when the one-line caption is
        /// more than 10% wider than the padded area. The setter does not repaint, so the change
        /// shows at the next paint.
        /// </summary>
        [DefaultValue(false)]
        public bool IsMultiLine
        {
            get
            {
                return _bIsMultiLine;
            }
            set
            {
                _bIsMultiLine = value;
            }
        }
        
        /// <summary>
        /// Inset of the caption from each edge, used both for the fit test and for the draw
        /// rectangle; the setter does not repaint.
        /// </summary>
        public Padding StringPadding
        {
            get
            {
                return _stringPadding;
            }
            set
            {
                _stringPadding = value;
            }
        }

		/// <summary>
		/// When false, the mouse handlers leave the current images alone, so the button keeps its
		/// normal look. Every preset except Custom turns it on.
		/// </summary>
		[DefaultValue(false)]
		public bool UseMouseAction
		{
			get
			{
				return _bUseMouseAction;
			}
			set
			{
				_bUseMouseAction = value;
			}
		}

        /// <summary>
        /// OnPaint overwrites this with the measured caption width on every paint, so a value set
        /// here lasts only until the next paint.
        /// </summary>
        public float StringWidth
        {
            get { return _fStringWidth; }
            set { _fStringWidth = value; }
        }

        /// <summary>
        /// The loaded state images are read-only; they change only through the matching path
        /// property.
        /// </summary>
        public Image ImageNormalLeft
        {
            get { return _imageNormalLeft; }
        }

        public Image ImageNormalCenter
        {
            get { return _imageNormalCenter; }
        }
        public Image ImageNormalRight
        {
            get { return _imageNormalRight; }
        }
        public Image ImageMouseOverLeft
        {
            get { return _imageMouseOverLeft; }
        }
        public Image ImageMouseOverCenter
        {
            get { return _imageMouseOverCenter; }
        }
        public Image ImageMouseOverRight
        {
            get { return _imageMouseOverRight; }
        }

        public Image ImageMouseClickLeft
        {
            get { return _imageMouseClickLeft; }
        }
        public Image ImageMouseClickCenter
        {
            get { return _imageMouseClickCenter; }
        }
        public Image ImageMouseClickRight
        {
            get { return _imageMouseClickRight; }
        }

        // Path for setting default images
        [DefaultValue("")]
        public string NormalLeftPath
        {
            get { return _strNormalLeftPath; }
            set
            {
                _strNormalLeftPath = value;
                _imageNormalLeft = ImageResource.GetImage(_strNormalLeftPath);
                if (_imageNormalLeft != null)
                {
                    // Caps the control's height at the image height while allowing widths up to
                    // 2000, so a 26-pixel-high image limits the button to 26 pixels.
                    this.MaximumSize = new Size(2000, _imageNormalLeft.Height);
                    // Shows the new normal image at once, even when the mouse is over the button.
                    _imageLeft = _imageNormalLeft;
                    this.Refresh();
                }
            }
        }
        [DefaultValue("")]
        public string NormalCenterPath
        {
            get
            {
                return _strNormalCenterPath;
            }
            set
            {
                _strNormalCenterPath = value;
                _imageNormalCenter = ImageResource.GetImage(_strNormalCenterPath);
                if (_imageNormalCenter != null)
                {
                    this.MaximumSize = new Size(2000, _imageNormalCenter.Height);
                    _imageCenter = _imageNormalCenter;
                    this.Refresh();
                }
            }
        }
        [DefaultValue("")]
        public string NormalRightPath
        {
            get { return _strNormalRightPath; }
            set
            {
                _strNormalRightPath = value;
                _imageNormalRight = ImageResource.GetImage(_strNormalRightPath);
                if (_imageNormalRight != null)
                {
                    this.MaximumSize = new Size(2000, _imageNormalRight.Height);
                    _imageRight = _imageNormalRight;
                    this.Refresh();
                }
            }
        }
        /// <summary>
        /// Unlike the normal paths, a missing hover or pressed image is stored as null. OnPaint
        /// then falls back to the normal image for that slice.
        /// </summary>
        [DefaultValue("")]
        public string MouseOverLeftPath
        {
            get { return _strMouseOverLeftPath; }
            set
            {
                _strMouseOverLeftPath = value;
                _imageMouseOverLeft = ImageResource.GetImage(_strMouseOverLeftPath);
                this.Refresh();
            }
        }
        [DefaultValue("")]
        public string MouseOverCenterPath
        {
            get { return _strMouseOverCenterPath; }
            set
            {
                _strMouseOverCenterPath = value;
                _imageMouseOverCenter = ImageResource.GetImage(_strMouseOverCenterPath);
                this.Refresh();
            }
        }
        [DefaultValue("")]
        public string MouseOverRightPath
        {
            get { return _strMouseOverRightPath; }
            set
            {
                _strMouseOverRightPath = value;
                _imageMouseOverRight = ImageResource.GetImage(_strMouseOverRightPath);
                this.Refresh();
            }
        }
        [DefaultValue("")]
        public string MouseClickLeftPath
        {
            get { return _strMouseClickLeftPath; }
            set
            {
                _strMouseClickLeftPath = value;
                _imageMouseClickLeft = ImageResource.GetImage(_strMouseClickLeftPath);
                this.Refresh();
            }
        }
        [DefaultValue("")]
        public string MouseClickCenterPath
        {
            get { return _strMouseClickCenterPath; }
            set
            {
                _strMouseClickCenterPath = value;
                _imageMouseClickCenter = ImageResource.GetImage(_strMouseClickCenterPath);
                this.Refresh();
            }
        }
        [DefaultValue("")]
        public string MouseClickRightPath
        {
            get { return _strMouseClickRightPath; }
            set
            {
                _strMouseClickRightPath = value;
                _imageMouseClickRight = ImageResource.GetImage(_strMouseClickRightPath);
                this.Refresh();
            }
        }

        /// <summary>
        /// Custom keeps whatever paths, font and mouse setting were assigned directly; any other
        /// value overwrites them all.
        /// </summary>
        [DefaultValue(RoundButtonType.Main)]
        public RoundButtonType ButtonType
        {
            get { return _ButtonType; }
            set
            {
                _ButtonType = value;
                // The constructor subscribes the handler that applies the preset, and applies the
                // preset of the default type itself.
                ButtonTypeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Stored by NotifyDefault.
        /// </summary>
        private bool m_Default = false;
        private StringAlignment _alignment = StringAlignment.Center;
        private bool _bUseMouseAction;
        private bool _bIsMultiLine;
        private Padding _stringPadding;
        private float _fStringWidth;
        private RoundButtonType _ButtonType = RoundButtonType.Main;

        /// <summary>
        /// The image trio painted right now; the mouse handlers and the path setters point it at
        /// one of the three state sets.
        /// </summary>
        protected Image _imageLeft;
        protected Image _imageCenter;
        protected Image _imageRight;

        protected Image _imageNormalLeft;
        protected Image _imageNormalCenter;
        protected Image _imageNormalRight;
        protected Image _imageMouseOverLeft;
        protected Image _imageMouseOverCenter;
        protected Image _imageMouseOverRight;
        /// <summary>
        /// Pressed-state images, shown from mouse-down until the mouse leaves.
        /// </summary>
        protected Image _imageMouseClickCenter;
        protected Image _imageMouseClickLeft;
        protected Image _imageMouseClickRight;

        protected string _strNormalLeftPath;
        protected string _strNormalCenterPath;
        protected string _strNormalRightPath;
        protected string _strMouseOverLeftPath;
        protected string _strMouseOverCenterPath;
        protected string _strMouseOverRightPath;
        protected string _strMouseClickLeftPath;
        protected string _strMouseClickCenterPath;
        protected string _strMouseClickRightPath;

        /// <summary>
        /// Raised by the ButtonType setter, which calls it without a null check; the constructor
        /// subscribes the preset handler before anything can set ButtonType.
        /// </summary>
        public event EventHandler ButtonTypeChanged;

        ///////////////////////////////////////////////////////////////

        private StringFormat m_StringFormat = new StringFormat();

         private Pen penForDisabled = new Pen(Color.FromArgb(255, 0, 0), 25);
         /// <summary>
         /// Caption brush, rebuilt whenever ForeColor changes so the text follows the current
         /// color.
         /// </summary>
         protected Brush m_drawBrush;

        //disable color matrix
        private float[][] colorMatrixElements = {
            new float[] {1, 0, 0, 0, 0},
            new float[] {0, 1, 0, 0,  0},
            new float[] {0, 0, 1, 0,  0},
            new float[] {0, 0, 0, 0.35f, 0},
            new float[] {0, 0, 0, 0, 1}
        };
        /// <summary>
        /// Reused on every disabled paint; OnPaint loads the color matrix into it each time.
        /// </summary>
        private ImageAttributes imageAtt = new ImageAttributes();
        private ColorMatrix colorMatrix;

        /// <summary>
        /// UserPaint with AllPaintingInWmPaint and DoubleBuffer leaves all drawing to OnPaint and
        /// avoids flicker. The event handler must be attached before SetButtonType and before any
        /// ButtonType assignment, because the setter raises the event directly. The color matrix
        /// must exist before the first disabled paint.
        /// </summary>
        public RoundImageButtonCtrl()
        {
           // Control custom paint on memory.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.Selectable | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
            
            // Sets ForeColor to white, which runs OnForeColorChanged while m_drawBrush is still
            // null; that is why that override checks for null before disposing.
            InitializeComponent();
            ButtonTypeChanged += new EventHandler(RoundImageButtonCtrl_ButtonTypeChanged);
            //Brushes.
            m_drawBrush = new SolidBrush(this.ForeColor);
            colorMatrix = new ColorMatrix(colorMatrixElements);
            // The designer does not write out the default Main, so a new control applies it here.
            SetButtonType(_ButtonType);
        }

        /// <summary>
        /// Makes the inherited Text visible in the designer and saved by it, and repaints on every
        /// change so the caption updates at once.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue("")]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                this.Refresh();
            }
        }

        void RoundImageButtonCtrl_ButtonTypeChanged(object sender, EventArgs e)
        {
            // The ButtonType setter passes this control as sender, so the preset applied is always
            // this control's own _ButtonType.
            RoundImageButtonCtrl button = sender as RoundImageButtonCtrl;
            if (button != null)
            {
                SetButtonType(_ButtonType);
            }
        }

        /// <summary>
        /// Custom returns at once and keeps the current paths and font.
        /// </summary>
        private void SetButtonType(RoundButtonType pButtonType)
        {
            if (pButtonType == RoundButtonType.Custom)
                return;

            switch (pButtonType)
            {
                case RoundButtonType.Main:
                    MouseClickCenterPath = "C:/gvci/images/buttons/ve_main_bg_bt_c.png";
                    MouseClickLeftPath = "C:/gvci/images/buttons/ve_main_left_bt_c.png";
                    MouseClickRightPath = "C:/gvci/images/buttons/ve_main_right_bt_c.png";
                    MouseOverCenterPath = "C:/gvci/images/buttons/ve_main_bg_bt_o.png";
                    MouseOverLeftPath = "C:/gvci/images/buttons/ve_main_left_bt_o.png";
                    MouseOverRightPath = "C:/gvci/images/buttons/ve_main_right_bt_o.png";
                    NormalCenterPath = "C:/gvci/images/buttons/ve_main_bg_bt.png";
                    NormalLeftPath = "C:/gvci/images/buttons/ve_main_left_bt.png";
                    NormalRightPath = "C:/gvci/images/buttons/ve_main_right_bt.png";

                    // GraphicsUnit.Pixel keeps the caption at 24 pixels whatever the screen DPI.
                    this.Font = new Font("Arial", 24, FontStyle.Bold, GraphicsUnit.Pixel);
                    UseMouseAction = true;
                    break;
                case RoundButtonType.Sub:
                    MouseClickCenterPath = "C:/gvci/images/buttons/ve_sub_bg_bt_c.png";
                    MouseClickLeftPath = "C:/gvci/images/buttons/ve_sub_left_bt_c.png";
                    MouseClickRightPath = "C:/gvci/images/buttons/ve_sub_right_bt_c.png";
                    MouseOverCenterPath = "C:/gvci/images/buttons/ve_sub_bg_bt_o.png";
                    MouseOverLeftPath = "C:/gvci/images/buttons/ve_sub_left_bt_o.png";
                    MouseOverRightPath = "C:/gvci/images/buttons/ve_sub_right_bt_o.png";
                    NormalCenterPath = "C:/gvci/images/buttons/ve_sub_bg_bt.png";
                    NormalLeftPath = "C:/gvci/images/buttons/ve_sub_left_bt.png";
                    NormalRightPath = "C:/gvci/images/buttons/ve_sub_right_bt.png";

                    this.Font = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel);
                    UseMouseAction = true;
                    break;

                case RoundButtonType.SubSmall:
                    MouseClickCenterPath = "C:/gvci/images/buttons/ve_sub_main_bg2_1_bt_c.png";
                    MouseClickLeftPath = "C:/gvci/images/buttons/ve_sub_main_left2_1_bt_c.png";
                    MouseClickRightPath = "C:/gvci/images/buttons/ve_sub_main_right2_1_bt_c.png";
                    MouseOverCenterPath = "C:/gvci/images/buttons/ve_sub_main_bg2_1_bt_o.png";
                    MouseOverLeftPath = "C:/gvci/images/buttons/ve_sub_main_left2_1_bt_o.png";
                    MouseOverRightPath = "C:/gvci/images/buttons/ve_sub_main_right2_1_bt_o.png";
                    NormalCenterPath = "C:/gvci/images/buttons/ve_sub_main_bg2_1_bt.png";
                    NormalLeftPath = "C:/gvci/images/buttons/ve_sub_main_left2_1_bt.png";
                    NormalRightPath = "C:/gvci/images/buttons/ve_sub_main_right2_1_bt.png";

                    this.Font = new Font("Arial", 15, FontStyle.Bold, GraphicsUnit.Pixel);
                    UseMouseAction = true;
                    break;

                case RoundButtonType.PointSub:
                    MouseClickCenterPath = "C:/gvci/images/buttons/ve_sub_main_bg_bt_c.png";
                    MouseClickLeftPath = "C:/gvci/images/buttons/ve_sub_main_left_bt_c.png";
                    MouseClickRightPath = "C:/gvci/images/buttons/ve_sub_main_right_bt_c.png";
                    MouseOverCenterPath = "C:/gvci/images/buttons/ve_sub_main_bg_bt_o.png";
                    MouseOverLeftPath = "C:/gvci/images/buttons/ve_sub_main_left_bt_o.png";
                    MouseOverRightPath = "C:/gvci/images/buttons/ve_sub_main_right_bt_o.png";
                    NormalCenterPath = "C:/gvci/images/buttons/ve_sub_main_bg_bt.png";
                    NormalLeftPath = "C:/gvci/images/buttons/ve_sub_main_left_bt.png";
                    NormalRightPath = "C:/gvci/images/buttons/ve_sub_main_right_bt.png";

                    this.Font = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel);
                    UseMouseAction = true;
                    break;
            }
            // Resets the current trio to the normal set even if a hover or pressed set was
            // showing, so switching presets under the mouse does not leave images from the old
            // preset. When a normal image failed to load, the slice becomes null here.
            _imageLeft = _imageNormalLeft;
            _imageCenter = _imageNormalCenter;
            _imageRight = _imageNormalRight;

            // Resizes to the new caps before the final repaint.
            SetDefaultSize();
            this.Refresh();
        }

        // Using Default Foreground Color. 
        // Should be considered whether this function uses or not.
        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            // Change Brush to draw presentation string's foreground color.
            if (m_drawBrush != null)
                m_drawBrush.Dispose();
            m_drawBrush = new SolidBrush(this.ForeColor);
            this.Refresh();
        }

        /// <summary>
        /// Repaints so a font change shows at once. OnPaint itself may assign Font, which lands
        /// here again.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            this.Refresh();
        }

        /// <summary>
        /// Every step draws into a client-sized bitmap through g. Only the last step copies that
        /// bitmap onto pe.Graphics, so the transparency and the disabled color matrix apply to the
        /// whole picture.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            Bitmap bitAll = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
            Graphics g = Graphics.FromImage(bitAll);

            // Forces the Arial face while keeping the current size, style and unit, whatever font
            // was assigned. Assigned only when it differs, as FontChanged repaints: Mono raises it
            // even for an equal font.
            Font tArialFont = new Font("Arial", this.Font.Size, this.Font.Style, this.Font.Unit);
            if (!tArialFont.Equals(this.Font))
                this.Font = tArialFont;
            else
                tArialFont.Dispose();

            float minWidth = 0;
            float sclWidth = 0f;

            // Starts fully transparent, so areas not covered by an image show the parent through
            // the control's transparent BackColor.
            g.Clear(Color.Transparent);


            SizeF stringSize;

            //allocate when it has center image.
            TextureBrush centerBrush = null;

            // A state with no image falls back to the normal image, for example when no hover path
            // is set.
            if (_imageCenter == null && _imageNormalCenter != null)
            {
                _imageCenter = _imageNormalCenter;
            }
            if (_imageRight == null && _imageNormalRight != null)
            {
                _imageRight = _imageNormalRight;
            }
            if (_imageLeft == null && _imageNormalLeft != null)
            {
                _imageLeft = _imageNormalLeft;
            }

            #region draw Image
            // Nothing is drawn for the images unless a center image exists; caps alone are never
            // painted.
            if (_imageCenter != null)
            {
                // A TextureBrush tiles from the bitmap origin, not from each rectangle, so the
                // center pattern stays anchored at the top-left corner.
                centerBrush = new TextureBrush(_imageCenter);
                if (_imageLeft == null && _imageRight == null)
                {
                    // With no caps, the center image tiles over the whole control.
                    g.FillRectangle(centerBrush, new Rectangle(0, 0, this.Width, this.Height));
                }
                else if (_imageLeft == null && _imageRight != null)
                {
                    g.FillRectangle(centerBrush, new Rectangle(0, 0, this.Width - _imageRight.Width, this.Height));
                    g.DrawImage(_imageRight, new Rectangle(this.Width - _imageRight.Width, 0, _imageRight.Width, _imageRight.Height));
                }
                else if (_imageLeft != null && _imageRight == null)
                {
                    g.FillRectangle(centerBrush, new Rectangle(_imageLeft.Width, 0, this.Width, this.Height));
                    g.DrawImage(_imageLeft, new Rectangle(0, 0, _imageLeft.Width, _imageLeft.Height));
                }
                else
                {
                    // With both caps, the center fills the space between them. For a
                    // 130-pixel-wide button with 10-pixel caps, it covers x 10 to 120 and the
                    // right cap starts at 120. The caps are drawn at their own height, not
                    // stretched to the control height.
                    g.FillRectangle(centerBrush, new Rectangle(_imageLeft.Width, 0, this.Width - (_imageLeft.Width + _imageRight.Width), this.Height));
                    g.DrawImage(_imageLeft, new Rectangle(0, 0, _imageLeft.Width, _imageLeft.Height));
                    g.DrawImage(_imageRight, new Rectangle(this.Width - _imageRight.Width, 0, _imageRight.Width, _imageRight.Height));
                }
            }
            #endregion

            #region Draw String(Text might be).
            //Using standard.
            m_StringFormat.Alignment = _alignment;
            // Vertical centering is fixed; only the horizontal alignment comes from TextAlignment.
            m_StringFormat.LineAlignment = StringAlignment.Center;

            m_StringFormat.FormatFlags = StringFormatFlags.NoClip;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // The fit test measures on pe.Graphics, without wrapping. For a 130-pixel button with
            // 5-pixel side padding, the padded width is 120, so the wrapping branch runs only when
            // the caption is wider than 132.
            if (_bIsMultiLine && pe.Graphics.MeasureString(base.Text, this.Font).Width > (this.Width - (StringPadding.Left + StringPadding.Right)) * 1.1)
            {
                if (!string.IsNullOrEmpty(this.Text)
                    && pe != null
                    && this.Font != null)
                {
                    // Finds a wrap width at least as wide as the padded area that keeps the
                    // caption to about two lines.
                    minWidth = getNewWidth(pe, base.Text, this.Width - (StringPadding.Left + StringPadding.Right));
                    _fStringWidth = minWidth;
                    stringSize = pe.Graphics.MeasureString(base.Text, this.Font, (int)minWidth);
                    stringSize = new SizeF(stringSize.Width + 8, stringSize.Height + 8);
                    // If the wrapped text with its 8-pixel margin still overflows, it is squeezed
                    // horizontally by padded width over wrap width. A wrap width of 150 in a
                    // 120-pixel area gives 0.8, and setNewRectangle widens the draw rectangle to
                    // 150. The text therefore wraps at 150 logical pixels and lands in 120 device
                    // pixels.
                    sclWidth = 1f;
                    if (stringSize.Width > this.Width - (StringPadding.Left + StringPadding.Right))
                    {
                        sclWidth = (this.Width - (StringPadding.Left + StringPadding.Right)) / minWidth;
                    }
                    g.ScaleTransform(sclWidth, 1f);
                    g.DrawString(base.Text,
                                    base.Font,
                                    this.m_drawBrush,
                                    setNewRectangle(new Rectangle(StringPadding.Left,
                                                    StringPadding.Top,
                                                    this.Width - (StringPadding.Left + StringPadding.Right),
                                                    this.Size.Height - (StringPadding.Top + StringPadding.Bottom)), sclWidth),
                                    m_StringFormat);
                }
            }
            else
            {
                // Single-line branch, with NoWrap set so the caption never breaks. The fix value
                // shifts the caption vertically.
                float fix = 0;
                m_StringFormat.Alignment = _alignment;

                m_StringFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
                SizeF sizeA = g.MeasureString("A", this.Font);
                SizeF size = g.MeasureString(Text, this.Font);
                // The caption is taller than a single "A" only when it spans several lines, for
                // example because of line breaks. Then half the excess, truncated, moves the
                // rectangle down: heights of 27 and 54 give a fix of -13, so Y becomes Top + 13.
                if (sizeA.Height < size.Height)
                {
                    fix = sizeA.Height - size.Height;
                    fix = (int)fix / 2;
                }
                else
                {
                    // For one line the rectangle moves up 1 pixel; together with the 2 pixels
                    // setNewRectangle adds, it ends 1 pixel below the top padding.
                    fix = 1;
                }
                size = new SizeF(size.Width + 8, size.Height + 8);
                _fStringWidth = size.Width;
                sclWidth = 1f;
                // The 8-pixel margin plus a 1-pixel tolerance decide whether to squeeze. A caption
                // measuring 140 becomes 148, and in a 120-pixel area it is scaled by 120/148,
                // about 0.81, so it fits on one line.
                if (size.Width > this.Width - (StringPadding.Left + StringPadding.Right) + 1)
                {
                    sclWidth = (this.Width - (StringPadding.Left + StringPadding.Right)) / size.Width;
                }
                g.ScaleTransform(sclWidth, 1f);
                RectangleF rect = setNewRectangle(new Rectangle(StringPadding.Left, StringPadding.Top - (int)fix, this.Width - (StringPadding.Left + StringPadding.Right), this.Size.Height - (StringPadding.Top + StringPadding.Bottom)), sclWidth);
                g.DrawString(base.Text, base.Font, m_drawBrush, rect, m_StringFormat);
            }
            #endregion
            g.ResetTransform();
            // Disabled buttons are drawn through imageAtt with the 0.35 alpha matrix, so the whole
            // composed picture, caption included, appears faded.
            if (this.Enabled)
            {
                pe.Graphics.DrawImage(bitAll, 0, 0);
            }
            else
            {
                imageAtt.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default);
                pe.Graphics.DrawImage(bitAll, new Rectangle(0, 0, this.Width, this.Height),
                    0, 0, this.Width, this.Height,
                    GraphicsUnit.Pixel,
                    imageAtt
                );
            }
            // The texture brush, the bitmap graphics and the bitmap are created on every paint and
            // released here. The state images belong to the ImageResource cache and are not
            // disposed.
            if (centerBrush != null)
                centerBrush.Dispose();
            g.Dispose();
            bitAll.Dispose();
        }

        /// <summary>
        /// Widens the wrap width by 10 pixels per recursive call until the wrapped caption is no
        /// taller than two lines of (font height + 5), or no longer wraps, as with a caption of
        /// more than two lines of its own. A 24-pixel font gives a 58-pixel limit. The depth grows
        /// with how far the text overflows two lines.
        /// </summary>
        public float getNewWidth(PaintEventArgs pe, string pStrText, int orgWidth)
        {
            // The second test ends the recursion once the wrap width reaches the caption's
            // unwrapped width, since wider widths cannot reduce the line count.
            if (pe.Graphics.MeasureString(pStrText, this.Font, orgWidth).Height > (this.Font.GetHeight() + 5) * 2
                && orgWidth < pe.Graphics.MeasureString(pStrText, this.Font).Width)
                return getNewWidth(pe, pStrText, orgWidth + 10);
            else
                return orgWidth;
        }

        /// <summary>
        /// The ScaleTransform that follows multiplies X and Width by fScaleHorz, so both are divided
        /// by it here and the text lands back inside the padded area in device pixels. For example,
        /// X 5 at scale 0.5 becomes 10 and is drawn at 5. Y is pushed 2 pixels down in every case.
        /// </summary>
        private RectangleF setNewRectangle(Rectangle rect, float fScaleHorz)
        {
            return new RectangleF() { X = rect.X / fScaleHorz, Y = rect.Y + 2, Width = rect.Width / fScaleHorz, Height = rect.Height };
        }

        /// <summary>
        /// Runs only when both caps exist: the button becomes exactly as wide as the two caps
        /// together and as high as the left cap. With a single cap or none, the size is left
        /// unchanged.
        /// </summary>
        private void SetDefaultSize()
        {
            if (_imageLeft != null && _imageRight != null)
            {
                this.MaximumSize = new Size(2000, _imageLeft.Height);
                this.Height = _imageLeft.Height;
                this.Width = _imageLeft.Width + _imageRight.Width;
            }
        }

        /// <summary>
        /// Switches to the hover trio; any slice with no hover image is filled from the normal set
        /// during the next paint.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
			if (_bUseMouseAction)
			{
				_imageLeft = _imageMouseOverLeft;
				_imageCenter = _imageMouseOverCenter;
				_imageRight = _imageMouseOverRight;
				this.Refresh();
			}
        }

        /// <summary>
        /// Switches to the pressed trio, which stays until OnMouseLeave restores the normal set,
        /// because these handlers are the only mouse code that changes the current images.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
			if (_bUseMouseAction)
			{
				_imageLeft = _imageMouseClickLeft;
				_imageCenter = _imageMouseClickCenter;
				_imageRight = _imageMouseClickRight;
				this.Refresh();
			}
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
			if (_bUseMouseAction)
			{
				_imageLeft = _imageNormalLeft;
				_imageCenter = _imageNormalCenter;
				_imageRight = _imageNormalRight;
				this.Refresh();
			}
        }

        /// <summary>
        /// These initial values take effect before any preset; the Size is then replaced by
        /// SetDefaultSize when the preset's caps load.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RoundImageButtonCtrl
            // 
            this.BackColor = Color.Transparent;
            this.Cursor = Cursors.Hand;
            this.ForeColor = Color.White;
            this.Name = "RoundImageButtonCtrl";
            this.Size = new System.Drawing.Size(130, 26);
            this.ResumeLayout(false);
        }

        #region IButtonControl Member

        [DefaultValue(DialogResult.None)]
        public DialogResult DialogResult
        {
            get { return m_DialogResult; }
            set { m_DialogResult = value; }
        }

        /// <summary>
        /// Part of IButtonControl; the form calls it when it makes this button its default button
        /// or stops doing so.
        /// </summary>
        public void NotifyDefault(bool value)
        {
            m_Default = value;
        }

        /// <summary>
        /// Lets a form's AcceptButton or CancelButton run the same Click handlers, and gives the
        /// form the button's DialogResult.
        /// </summary>
        public void PerformClick()
        {
            // The form's DialogResult is set before the Click handlers run, so they already see
            // the new result; a button with None writes None. A plain mouse click does not go
            // through this method, so it does not touch the form's DialogResult.
            Form tForm = this.FindForm();
            if (tForm != null)
                tForm.DialogResult = m_DialogResult;
            OnClick(EventArgs.Empty);
        }

        private DialogResult m_DialogResult;
        #endregion


    }

    /// <summary>
    /// Caches Image objects for the whole process, keyed by the lowercased full path. Relative and
    /// absolute spellings of a path, and paths that differ only in letter case, share one Image
    /// instance. Entries are never removed or disposed, so callers share the instance and must not
    /// dispose it.
    /// </summary>
    public class ImageResource
    {
        /// <summary>
        /// Memory의 Image를 관리하기 위한 파라메터
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, Image> dicImages = new Dictionary<string,Image>();

        /// <summary>
        /// imageFullPath절대경로를 파라메터로 입력받아
        /// 경로에 있는 이미지를 불러와 반환한다.
        /// </summary>
        /// <param name="imageFullPath">절대 경로</param>
        /// <returns>경로로 부터 변환된 이미지, Load 실패시 NULL</returns>
        public static Image GetImage(string imageFullPath)
        {
            if (string.IsNullOrEmpty(imageFullPath))
            {
                return null;
            }
            // GetFullPath resolves a relative path against the current working directory, so the
            // same relative string can name different files if the working directory changes.
            imageFullPath = System.IO.Path.GetFullPath(imageFullPath);
            if (!dicImages.ContainsKey(imageFullPath.ToLower()))
            {
                //문자열을 이용하여 image를 load한다.
                if (System.IO.File.Exists(imageFullPath))
                {
                    dicImages.Add(imageFullPath.ToLower(), Image.FromFile(imageFullPath));
                }
                else
                {
                    // A missing file is not cached, so each later request for it checks the disk
                    // again and can succeed once the file exists.
                    System.Diagnostics.Debug.WriteLine(" Image file cannot found. Please confirm a image file path. - " + imageFullPath);
                    return null;
                }
            }
            return dicImages[imageFullPath.ToLower()];
        }
    }
    /// <summary>
    /// Every value except Custom names a preset in SetButtonType. Custom makes SetButtonType return
    /// at once, so the paths assigned directly are kept.
    /// </summary>
    public enum RoundButtonType
    {
        Main,
        Sub,
		PointSub,
		SubSmall,
		Custom,
    }
}
