namespace GaltaTra.Forms 
{
    partial class PopupNoneTitleForm 
    {
        private void InitializeComponent ()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopupNoneTitleForm));
            this.pnlRightFrame = new System.Windows.Forms.Panel();
            this.pnlLeftFrame = new System.Windows.Forms.Panel();
            this.pnlBottomFrame = new System.Windows.Forms.Panel();
            this.pnlBottomLeftEdge = new System.Windows.Forms.Panel();
            this.pnlBottomRightEdge = new System.Windows.Forms.Panel();
            this.pnlTopFrame = new System.Windows.Forms.Panel();
            this.pnlTopLeftEdge = new System.Windows.Forms.Panel();
            this.pnlTopRightEdge = new System.Windows.Forms.Panel();
            this.pnlBottomFrame.SuspendLayout();
            this.pnlTopFrame.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlRightFrame
            //
            this.pnlRightFrame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlRightFrame.BackgroundImage")));
            this.pnlRightFrame.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRightFrame.Location = new System.Drawing.Point(234, 9);
            this.pnlRightFrame.Name = "pnlRightFrame";
            this.pnlRightFrame.Size = new System.Drawing.Size(6, 123);
            this.pnlRightFrame.TabIndex = 11;
            //
            // pnlLeftFrame
            //
            this.pnlLeftFrame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlLeftFrame.BackgroundImage")));
            this.pnlLeftFrame.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeftFrame.Location = new System.Drawing.Point(0, 9);
            this.pnlLeftFrame.Name = "pnlLeftFrame";
            this.pnlLeftFrame.Size = new System.Drawing.Size(6, 123);
            this.pnlLeftFrame.TabIndex = 10;
            //
            // pnlBottomFrame
            //
            this.pnlBottomFrame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlBottomFrame.BackgroundImage")));
            this.pnlBottomFrame.Controls.Add(this.pnlBottomLeftEdge);
            this.pnlBottomFrame.Controls.Add(this.pnlBottomRightEdge);
            this.pnlBottomFrame.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottomFrame.Location = new System.Drawing.Point(0, 132);
            this.pnlBottomFrame.Name = "pnlBottomFrame";
            this.pnlBottomFrame.Size = new System.Drawing.Size(240, 9);
            this.pnlBottomFrame.TabIndex = 9;
            //
            // pnlBottomLeftEdge
            //
            this.pnlBottomLeftEdge.BackColor = System.Drawing.Color.DarkGray;
            this.pnlBottomLeftEdge.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlBottomLeftEdge.BackgroundImage")));
            this.pnlBottomLeftEdge.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBottomLeftEdge.Location = new System.Drawing.Point(0, 0);
            this.pnlBottomLeftEdge.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBottomLeftEdge.Name = "pnlBottomLeftEdge";
            this.pnlBottomLeftEdge.Size = new System.Drawing.Size(9, 9);
            this.pnlBottomLeftEdge.TabIndex = 1;
            //
            // pnlBottomRightEdge
            //
            this.pnlBottomRightEdge.BackColor = System.Drawing.Color.DarkGray;
            this.pnlBottomRightEdge.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlBottomRightEdge.BackgroundImage")));
            this.pnlBottomRightEdge.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBottomRightEdge.Location = new System.Drawing.Point(231, 0);
            this.pnlBottomRightEdge.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBottomRightEdge.Name = "pnlBottomRightEdge";
            this.pnlBottomRightEdge.Size = new System.Drawing.Size(9, 9);
            this.pnlBottomRightEdge.TabIndex = 0;
            //
            // pnlTopFrame
            //
            this.pnlTopFrame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTopFrame.BackgroundImage")));
            this.pnlTopFrame.Controls.Add(this.pnlTopLeftEdge);
            this.pnlTopFrame.Controls.Add(this.pnlTopRightEdge);
            this.pnlTopFrame.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopFrame.Location = new System.Drawing.Point(0, 0);
            this.pnlTopFrame.Name = "pnlTopFrame";
            this.pnlTopFrame.Size = new System.Drawing.Size(240, 9);
            this.pnlTopFrame.TabIndex = 8;
            //
            // pnlTopLeftEdge
            //
            this.pnlTopLeftEdge.BackColor = System.Drawing.Color.DarkGray;
            this.pnlTopLeftEdge.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTopLeftEdge.BackgroundImage")));
            this.pnlTopLeftEdge.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTopLeftEdge.Location = new System.Drawing.Point(0, 0);
            this.pnlTopLeftEdge.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTopLeftEdge.Name = "pnlTopLeftEdge";
            this.pnlTopLeftEdge.Size = new System.Drawing.Size(9, 9);
            this.pnlTopLeftEdge.TabIndex = 6;
            //
            // pnlTopRightEdge
            //
            this.pnlTopRightEdge.BackColor = System.Drawing.Color.DarkGray;
            this.pnlTopRightEdge.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTopRightEdge.BackgroundImage")));
            this.pnlTopRightEdge.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTopRightEdge.Location = new System.Drawing.Point(231, 0);
            this.pnlTopRightEdge.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTopRightEdge.Name = "pnlTopRightEdge";
            this.pnlTopRightEdge.Size = new System.Drawing.Size(9, 9);
            this.pnlTopRightEdge.TabIndex = 5;
            //
            // PopupNoneTitleForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(240, 141);
            this.Controls.Add(this.pnlRightFrame);
            this.Controls.Add(this.pnlLeftFrame);
            this.Controls.Add(this.pnlBottomFrame);
            this.Controls.Add(this.pnlTopFrame);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PopupNoneTitleForm";
            this.TransparencyKey = System.Drawing.Color.DarkGray;
            this.SizeChanged += new System.EventHandler(this.PopupNoneTitleForm_SizeChanged);
            this.pnlBottomFrame.ResumeLayout(false);
            this.pnlTopFrame.ResumeLayout(false);
            this.ResumeLayout(false);
        }    
    }
}
