/*
 * Borderless popup form whose edges are drawn by image panels and whose window outline is clipped
 * to a rounded rectangle. On every size change, a GDI rounded-rectangle region is created for the
 * new size, applied to the form, and then released.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace GaltaTra.Forms
{
    public partial class PopupNoneTitleForm : Form
    {
        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, // x-coordinate of upper-left corner
                                                        int nTopRect, // y-coordinate of upper-left corner
                                                        int nRightRect, // x-coordinate of lower-right corner
                                                        int nBottomRect, // y-coordinate of lower-right corner
                                                        int nWidthEllipse, // width of ellipse
                                                        int nHeightEllipse // height of ellipse
                                                        );

        [DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        private Panel pnlRightFrame;
        private Panel pnlLeftFrame;
        private Panel pnlBottomFrame;
        private Panel pnlBottomLeftEdge;
        private Panel pnlBottomRightEdge;
        private Panel pnlTopFrame;
        private Panel pnlTopLeftEdge;
        private Panel pnlTopRightEdge;
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        System.ComponentModel.IContainer components = null; 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }    

        public PopupNoneTitleForm()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so it overrides any transparency switched on by
            // the designer settings.
            AllowTransparency = false;
        }

        private void PopupNoneTitleForm_SizeChanged(object sender, EventArgs e)
        {
            // The region is rebuilt on each resize because the old one keeps the previous size.
            // Its 9-pixel corner ellipses match the 9x9 corner panels, so a 240x141 window gets a
            // region from 0,0 to 240,141.
            IntPtr tRgn = CreateRoundRectRgn(0, 0, this.Width, this.Height, 9, 9);
            this.Region = Region.FromHrgn(tRgn);
            // Region.FromHrgn copies the region, so the handle is freed here.
            DeleteObject(tRgn);
        }     
    }
}
