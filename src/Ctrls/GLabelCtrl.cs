/*
 * Draws its Text itself in OnPaint, with no base label drawing. The two alignments go into a
 * StringFormat, and the text is laid out in the client area less StringPadding and
 * TitleLeftMargin. Every property setter and every Text change calls Invalidate, so the next paint
 * uses the new values.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GaltaTra.Ctrls
{
    /// <summary>
    /// A label that draws its Text inside StringPadding, moved right by TitleLeftMargin.
    /// </summary>
    public class GLabelCtrl : Control
    {
        private StringAlignment _horzAlignment = StringAlignment.Near;
        private StringAlignment _vertAlignment = StringAlignment.Center;
        private Padding _stringPadding;
        private int _nTitleLeftMargin;

        public GLabelCtrl()
        {
            // UserPaint with AllPaintingInWmPaint hands all drawing to OnPaint, and DoubleBuffer
            // draws it off-screen. ResizeRedraw repaints on every size change, so the aligned text
            // follows the new size.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public StringAlignment StringHorzAlignment
        {
            get { return _horzAlignment; }
            set { _horzAlignment = value; this.Invalidate(); }
        }

        public StringAlignment StringVertAlignment
        {
            get { return _vertAlignment; }
            set { _vertAlignment = value; this.Invalidate(); }
        }

        public Padding StringPadding
        {
            get { return _stringPadding; }
            set { _stringPadding = value; this.Invalidate(); }
        }

        public int TitleLeftMargin
        {
            get { return _nTitleLeftMargin; }
            set { _nTitleLeftMargin = value; this.Invalidate(); }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            // Take Width 100, Height 30, padding 5 left and right and 2 top and bottom, and a
            // margin of 10: the text box is at (15, 2) and is 80 by 26.
            Rectangle tRect = new Rectangle(_stringPadding.Left + _nTitleLeftMargin, _stringPadding.Top,
                this.Width - (_stringPadding.Left + _stringPadding.Right + _nTitleLeftMargin),
                this.Height - (_stringPadding.Top + _stringPadding.Bottom));
            using (StringFormat tFormat = new StringFormat())
            using (Brush tBrush = new SolidBrush(this.ForeColor))
            {
                tFormat.Alignment = _horzAlignment;
                tFormat.LineAlignment = _vertAlignment;
                pe.Graphics.DrawString(this.Text, this.Font, tBrush, tRect, tFormat);
            }
        }
    }
}
