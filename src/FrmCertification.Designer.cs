namespace GaltaTra
{
    partial class FrmCertification
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCertification));
            this.pnlLogin = new System.Windows.Forms.Panel();
            this.imageButtonCtrl1 = new GaltaTra.Ctrls.ImageButtonCtrl();
            this.iBtnBallIcon1 = new GaltaTra.Ctrls.ImageButtonCtrl();
            this.lblPwd = new GaltaTra.Ctrls.GLabelCtrl();
            this.lblID = new GaltaTra.Ctrls.GLabelCtrl();
            this.iBtnLogin = new GaltaTra.Ctrls.RoundImageButtonCtrl();
            this.tbxUserID = new System.Windows.Forms.TextBox();
            this.tbxUserPass = new System.Windows.Forms.TextBox();
            this.lblInternetFail = new System.Windows.Forms.Label();
            this.pnlCheckInternet = new System.Windows.Forms.Panel();
            this.lblCheckInternet = new System.Windows.Forms.Label();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.pnlImage = new System.Windows.Forms.Panel();
            this.iBtnCancel = new GaltaTra.Ctrls.RoundImageButtonCtrl();
            this.pnlViewContainer = new System.Windows.Forms.Panel();
            this.pnlLoginContainer = new System.Windows.Forms.Panel();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this._bgwInternetCheck = new System.ComponentModel.BackgroundWorker();
            this.pnlLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonCtrl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iBtnBallIcon1)).BeginInit();
            this.pnlCheckInternet.SuspendLayout();
            this.pnlViewContainer.SuspendLayout();
            this.pnlLoginContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLogin
            // 
            this.pnlLogin.BackColor = System.Drawing.Color.White;
            this.pnlLogin.Controls.Add(this.imageButtonCtrl1);
            this.pnlLogin.Controls.Add(this.iBtnBallIcon1);
            this.pnlLogin.Controls.Add(this.lblPwd);
            this.pnlLogin.Controls.Add(this.lblID);
            this.pnlLogin.Controls.Add(this.iBtnLogin);
            this.pnlLogin.Controls.Add(this.tbxUserID);
            this.pnlLogin.Controls.Add(this.tbxUserPass);
            this.pnlLogin.Location = new System.Drawing.Point(3, 103);
            this.pnlLogin.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLogin.Name = "pnlLogin";
            this.pnlLogin.Size = new System.Drawing.Size(315, 151);
            this.pnlLogin.TabIndex = 15;
            // 
            // imageButtonCtrl1
            // 
            this.imageButtonCtrl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imageButtonCtrl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.imageButtonCtrl1.FontColorMouseDown = System.Drawing.Color.Empty;
            this.imageButtonCtrl1.FontColorMouseOver = System.Drawing.Color.Empty;
            this.imageButtonCtrl1.FontColorNormal = System.Drawing.Color.Empty;
            this.imageButtonCtrl1.ImagePathNormal = "c:\\gvci\\Images\\Manual\\title_icon.png";
            this.imageButtonCtrl1.IsLock = false;
            this.imageButtonCtrl1.Location = new System.Drawing.Point(13, 69);
            this.imageButtonCtrl1.Name = "imageButtonCtrl1";
            this.imageButtonCtrl1.OptionIconAutoSize = false;
            this.imageButtonCtrl1.OptionIconDisabled = null;
            this.imageButtonCtrl1.Size = new System.Drawing.Size(14, 13);
            this.imageButtonCtrl1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imageButtonCtrl1.StringPadding = new System.Windows.Forms.Padding(0);
            this.imageButtonCtrl1.TabIndex = 21;
            this.imageButtonCtrl1.TabStop = false;
            // 
            // iBtnBallIcon1
            // 
            this.iBtnBallIcon1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.iBtnBallIcon1.Cursor = System.Windows.Forms.Cursors.Default;
            this.iBtnBallIcon1.FontColorMouseDown = System.Drawing.Color.Empty;
            this.iBtnBallIcon1.FontColorMouseOver = System.Drawing.Color.Empty;
            this.iBtnBallIcon1.FontColorNormal = System.Drawing.Color.Empty;
            this.iBtnBallIcon1.ImagePathNormal = "c:\\gvci\\Images\\Manual\\title_icon.png";
            this.iBtnBallIcon1.IsLock = false;
            this.iBtnBallIcon1.Location = new System.Drawing.Point(13, 33);
            this.iBtnBallIcon1.Name = "iBtnBallIcon1";
            this.iBtnBallIcon1.OptionIconAutoSize = false;
            this.iBtnBallIcon1.OptionIconDisabled = null;
            this.iBtnBallIcon1.Size = new System.Drawing.Size(14, 13);
            this.iBtnBallIcon1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.iBtnBallIcon1.StringPadding = new System.Windows.Forms.Padding(0);
            this.iBtnBallIcon1.TabIndex = 20;
            this.iBtnBallIcon1.TabStop = false;
            // 
            // lblPwd
            // 
            this.lblPwd.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPwd.Location = new System.Drawing.Point(36, 62);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(92, 27);
            this.lblPwd.StringHorzAlignment = System.Drawing.StringAlignment.Near;
            this.lblPwd.StringPadding = new System.Windows.Forms.Padding(0);
            this.lblPwd.StringVertAlignment = System.Drawing.StringAlignment.Center;
            this.lblPwd.TabIndex = 19;
            this.lblPwd.TabStop = false;
            this.lblPwd.Text = "gLabelCtrl1";
            this.lblPwd.TitleLeftMargin = 5;
            // 
            // lblID
            // 
            this.lblID.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblID.Location = new System.Drawing.Point(36, 27);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(92, 27);
            this.lblID.StringHorzAlignment = System.Drawing.StringAlignment.Near;
            this.lblID.StringPadding = new System.Windows.Forms.Padding(0);
            this.lblID.StringVertAlignment = System.Drawing.StringAlignment.Center;
            this.lblID.TabIndex = 18;
            this.lblID.TabStop = false;
            this.lblID.Text = "gLabelCtrl1";
            this.lblID.TitleLeftMargin = 5;
            // 
            // iBtnLogin
            // 
            this.iBtnLogin.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.iBtnLogin.BackColor = System.Drawing.Color.Transparent;
            this.iBtnLogin.ButtonType = GaltaTra.Ctrls.RoundButtonType.Sub;
            this.iBtnLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.iBtnLogin.DialogResult = System.Windows.Forms.DialogResult.None;
            this.iBtnLogin.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.iBtnLogin.ForeColor = System.Drawing.Color.White;
            this.iBtnLogin.Location = new System.Drawing.Point(81, 110);
            this.iBtnLogin.Margin = new System.Windows.Forms.Padding(3, 3, 3, 13);
            this.iBtnLogin.MaximumSize = new System.Drawing.Size(2000, 31);
            this.iBtnLogin.MouseClickCenterPath = "C:/gvci/images/buttons/ve_sub_bg_bt_c.png";
            this.iBtnLogin.MouseClickLeftPath = "C:/gvci/images/buttons/ve_sub_left_bt_c.png";
            this.iBtnLogin.MouseClickRightPath = "C:/gvci/images/buttons/ve_sub_right_bt_c.png";
            this.iBtnLogin.MouseOverCenterPath = "C:/gvci/images/buttons/ve_sub_bg_bt_o.png";
            this.iBtnLogin.MouseOverLeftPath = "C:/gvci/images/buttons/ve_sub_left_bt_o.png";
            this.iBtnLogin.MouseOverRightPath = "C:/gvci/images/buttons/ve_sub_right_bt_o.png";
            this.iBtnLogin.Name = "iBtnLogin";
            this.iBtnLogin.NormalCenterPath = "C:/gvci/images/buttons/ve_sub_bg_bt.png";
            this.iBtnLogin.NormalLeftPath = "C:/gvci/images/buttons/ve_sub_left_bt.png";
            this.iBtnLogin.NormalRightPath = "C:/gvci/images/buttons/ve_sub_right_bt.png";
            this.iBtnLogin.Size = new System.Drawing.Size(162, 31);
            this.iBtnLogin.StringPadding = new System.Windows.Forms.Padding(0);
            this.iBtnLogin.StringWidth = 198.2786F;
            this.iBtnLogin.TabIndex = 17;
            this.iBtnLogin.Text = "roundImageButtonCtrl1";
            this.iBtnLogin.TextAlignment = System.Drawing.StringAlignment.Center;
            this.iBtnLogin.UseMouseAction = true;
            this.iBtnLogin.Click += new System.EventHandler(this.iBtnLogin_Click);
            // 
            // tbxUserID
            // 
            this.tbxUserID.Font = new System.Drawing.Font("굴림", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxUserID.Location = new System.Drawing.Point(134, 27);
            this.tbxUserID.MaxLength = 20;
            this.tbxUserID.Name = "tbxUserID";
            this.tbxUserID.Size = new System.Drawing.Size(168, 27);
            this.tbxUserID.TabIndex = 0;
            // 
            // tbxUserPass
            // 
            this.tbxUserPass.Font = new System.Drawing.Font("굴림", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxUserPass.Location = new System.Drawing.Point(134, 62);
            this.tbxUserPass.Name = "tbxUserPass";
            this.tbxUserPass.PasswordChar = '*';
            this.tbxUserPass.Size = new System.Drawing.Size(168, 27);
            this.tbxUserPass.TabIndex = 1;
            this.tbxUserPass.UseSystemPasswordChar = true;
            // 
            // lblInternetFail
            // 
            this.lblInternetFail.BackColor = System.Drawing.Color.White;
            this.lblInternetFail.Font = new System.Drawing.Font("굴림", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblInternetFail.Location = new System.Drawing.Point(3, 106);
            this.lblInternetFail.Name = "lblInternetFail";
            this.lblInternetFail.Size = new System.Drawing.Size(312, 148);
            this.lblInternetFail.TabIndex = 14;
            this.lblInternetFail.Text = "Connection Fail";
            this.lblInternetFail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlCheckInternet
            // 
            this.pnlCheckInternet.BackColor = System.Drawing.Color.White;
            this.pnlCheckInternet.Controls.Add(this.lblCheckInternet);
            this.pnlCheckInternet.Controls.Add(this.webBrowser1);
            this.pnlCheckInternet.Location = new System.Drawing.Point(3, 104);
            this.pnlCheckInternet.Name = "pnlCheckInternet";
            this.pnlCheckInternet.Size = new System.Drawing.Size(315, 150);
            this.pnlCheckInternet.TabIndex = 12;
            // 
            // lblCheckInternet
            // 
            this.lblCheckInternet.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCheckInternet.Font = new System.Drawing.Font("굴림", 15F);
            this.lblCheckInternet.Location = new System.Drawing.Point(0, 0);
            this.lblCheckInternet.Name = "lblCheckInternet";
            this.lblCheckInternet.Size = new System.Drawing.Size(315, 106);
            this.lblCheckInternet.TabIndex = 0;
            this.lblCheckInternet.Text = "Checking Internet";
            this.lblCheckInternet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(13, 109);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(289, 17);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.Url = new System.Uri("file://c:\\gvci\\images\\loading_bar.swf", System.UriKind.Absolute);
            // 
            // pnlImage
            // 
            this.pnlImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlImage.BackgroundImage")));
            this.pnlImage.Location = new System.Drawing.Point(3, 3);
            this.pnlImage.Name = "pnlImage";
            this.pnlImage.Size = new System.Drawing.Size(315, 97);
            this.pnlImage.TabIndex = 13;
            // 
            // iBtnCancel
            // 
            this.iBtnCancel.BackColor = System.Drawing.Color.Transparent;
            this.iBtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.iBtnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.iBtnCancel.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.iBtnCancel.ForeColor = System.Drawing.Color.White;
            this.iBtnCancel.Location = new System.Drawing.Point(46, 271);
            this.iBtnCancel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.iBtnCancel.MaximumSize = new System.Drawing.Size(2000, 41);
            this.iBtnCancel.MouseClickCenterPath = "C:/gvci/images/buttons/ve_main_bg_bt_c.png";
            this.iBtnCancel.MouseClickLeftPath = "C:/gvci/images/buttons/ve_main_left_bt_c.png";
            this.iBtnCancel.MouseClickRightPath = "C:/gvci/images/buttons/ve_main_right_bt_c.png";
            this.iBtnCancel.MouseOverCenterPath = "C:/gvci/images/buttons/ve_main_bg_bt_o.png";
            this.iBtnCancel.MouseOverLeftPath = "C:/gvci/images/buttons/ve_main_left_bt_o.png";
            this.iBtnCancel.MouseOverRightPath = "C:/gvci/images/buttons/ve_main_right_bt_o.png";
            this.iBtnCancel.Name = "iBtnCancel";
            this.iBtnCancel.NormalCenterPath = "C:/gvci/images/buttons/ve_main_bg_bt.png";
            this.iBtnCancel.NormalLeftPath = "C:/gvci/images/buttons/ve_main_left_bt.png";
            this.iBtnCancel.NormalRightPath = "C:/gvci/images/buttons/ve_main_right_bt.png";
            this.iBtnCancel.Size = new System.Drawing.Size(242, 41);
            this.iBtnCancel.StringPadding = new System.Windows.Forms.Padding(0);
            this.iBtnCancel.StringWidth = 293.418F;
            this.iBtnCancel.TabIndex = 17;
            this.iBtnCancel.Text = "roundImageButtonCtrl1";
            this.iBtnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.iBtnCancel.UseMouseAction = true;
            this.iBtnCancel.Click += new System.EventHandler(this.iBtnCancel_Click);
            // 
            // pnlViewContainer
            // 
            this.pnlViewContainer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlViewContainer.BackgroundImage")));
            this.pnlViewContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlViewContainer.Controls.Add(this.iBtnCancel);
            this.pnlViewContainer.Controls.Add(this.pnlLoginContainer);
            this.pnlViewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlViewContainer.Location = new System.Drawing.Point(6, 9);
            this.pnlViewContainer.Name = "pnlViewContainer";
            this.pnlViewContainer.Size = new System.Drawing.Size(334, 317);
            this.pnlViewContainer.TabIndex = 18;
            // 
            // pnlLoginContainer
            // 
            this.pnlLoginContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLoginContainer.Controls.Add(this.pnlLogin);
            this.pnlLoginContainer.Controls.Add(this.pnlCheckInternet);
            this.pnlLoginContainer.Controls.Add(this.lblInternetFail);
            this.pnlLoginContainer.Controls.Add(this.pnlImage);
            this.pnlLoginContainer.Location = new System.Drawing.Point(6, 6);
            this.pnlLoginContainer.Name = "pnlLoginContainer";
            this.pnlLoginContainer.Padding = new System.Windows.Forms.Padding(3);
            this.pnlLoginContainer.Size = new System.Drawing.Size(322, 259);
            this.pnlLoginContainer.TabIndex = 0;
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // _bgwInternetCheck
            // 
            this._bgwInternetCheck.DoWork += new System.ComponentModel.DoWorkEventHandler(this._bgwInternetCheck_DoWork);
            this._bgwInternetCheck.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._bgwInternetCheck_RunWorkerCompleted);
            // 
            // FrmCertification
            // 
            this.AcceptButton = this.iBtnLogin;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(346, 335);
            this.Controls.Add(this.pnlViewContainer);
            this.Name = "FrmCertification";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Certification For CALVOBEX";
            this.Load += new System.EventHandler(this.FrmCertification_Load);
            this.Controls.SetChildIndex(this.pnlViewContainer, 0);
            this.pnlLogin.ResumeLayout(false);
            this.pnlLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonCtrl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iBtnBallIcon1)).EndInit();
            this.pnlCheckInternet.ResumeLayout(false);
            this.pnlViewContainer.ResumeLayout(false);
            this.pnlLoginContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlLogin;
        private System.Windows.Forms.TextBox tbxUserID;
        private System.Windows.Forms.TextBox tbxUserPass;
        private System.Windows.Forms.Label lblInternetFail;
        private System.Windows.Forms.Panel pnlCheckInternet;
        private System.Windows.Forms.Label lblCheckInternet;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Panel pnlImage;
        private Ctrls.RoundImageButtonCtrl iBtnCancel;
        private System.Windows.Forms.Panel pnlViewContainer;
        private System.Windows.Forms.Panel pnlLoginContainer;
        private Ctrls.RoundImageButtonCtrl iBtnLogin;
        private Ctrls.GLabelCtrl lblPwd;
        private Ctrls.GLabelCtrl lblID;
        private Ctrls.ImageButtonCtrl imageButtonCtrl1;
        private Ctrls.ImageButtonCtrl iBtnBallIcon1;
        private System.Windows.Forms.Timer timer;
        private System.ComponentModel.BackgroundWorker _bgwInternetCheck;
    }
}
