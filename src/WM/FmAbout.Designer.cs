namespace WM {
    partial class FmAbout {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            pictureBoxIcon = new PictureBox();
            labelAppName = new Label();
            labelVersion = new Label();
            textBoxLicense = new TextBox();
            labelLicense = new Label();
            buttonOK = new Button();
            panelLicense = new Panel();
            linkLabelUrlBooth = new LinkLabel();
            labelDistribution = new Label();
            labelBooth = new Label();
            labelVector = new Label();
            linkLabelUrlVector = new LinkLabel();
            ((System.ComponentModel.ISupportInitialize)pictureBoxIcon).BeginInit();
            panelLicense.SuspendLayout();
            SuspendLayout();
            // 
            // pictureBoxIcon
            // 
            pictureBoxIcon.Location = new Point(12, 11);
            pictureBoxIcon.Name = "pictureBoxIcon";
            pictureBoxIcon.Size = new Size(128, 113);
            pictureBoxIcon.TabIndex = 0;
            pictureBoxIcon.TabStop = false;
            // 
            // labelAppName
            // 
            labelAppName.AutoSize = true;
            labelAppName.Font = new Font("Yu Gothic UI", 12F);
            labelAppName.Location = new Point(146, 11);
            labelAppName.Name = "labelAppName";
            labelAppName.Size = new Size(118, 21);
            labelAppName.TabIndex = 1;
            labelAppName.Text = "アプリケーション名";
            // 
            // labelVersion
            // 
            labelVersion.AutoSize = true;
            labelVersion.Location = new Point(162, 29);
            labelVersion.Name = "labelVersion";
            labelVersion.Size = new Size(50, 15);
            labelVersion.TabIndex = 2;
            labelVersion.Text = "Ver 0.0.0";
            // 
            // textBoxLicense
            // 
            textBoxLicense.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textBoxLicense.BackColor = SystemColors.ControlLightLight;
            textBoxLicense.BorderStyle = BorderStyle.FixedSingle;
            textBoxLicense.Font = new Font("Consolas", 9.75F);
            textBoxLicense.Location = new Point(0, 18);
            textBoxLicense.Multiline = true;
            textBoxLicense.Name = "textBoxLicense";
            textBoxLicense.ReadOnly = true;
            textBoxLicense.ScrollBars = ScrollBars.Vertical;
            textBoxLicense.Size = new Size(597, 227);
            textBoxLicense.TabIndex = 3;
            // 
            // labelLicense
            // 
            labelLicense.AutoSize = true;
            labelLicense.BackColor = SystemColors.ControlLightLight;
            labelLicense.BorderStyle = BorderStyle.Fixed3D;
            labelLicense.Location = new Point(3, 0);
            labelLicense.Name = "labelLicense";
            labelLicense.Size = new Size(115, 17);
            labelLicense.TabIndex = 4;
            labelLicense.Text = "オープンソースライセンス";
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            buttonOK.Location = new Point(282, 388);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(60, 21);
            buttonOK.TabIndex = 5;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // panelLicense
            // 
            panelLicense.BackColor = SystemColors.Control;
            panelLicense.Controls.Add(labelLicense);
            panelLicense.Controls.Add(textBoxLicense);
            panelLicense.Location = new Point(12, 129);
            panelLicense.Name = "panelLicense";
            panelLicense.Size = new Size(600, 247);
            panelLicense.TabIndex = 6;
            // 
            // linkLabelUrlBooth
            // 
            linkLabelUrlBooth.AutoSize = true;
            linkLabelUrlBooth.Location = new Point(227, 77);
            linkLabelUrlBooth.Name = "linkLabelUrlBooth";
            linkLabelUrlBooth.Size = new Size(28, 15);
            linkLabelUrlBooth.TabIndex = 7;
            linkLabelUrlBooth.TabStop = true;
            linkLabelUrlBooth.Text = "URL";
            linkLabelUrlBooth.LinkClicked += linkLabelBooth_LinkClicked;
            // 
            // labelDistribution
            // 
            labelDistribution.AutoSize = true;
            labelDistribution.Font = new Font("Yu Gothic UI", 10F);
            labelDistribution.Location = new Point(146, 58);
            labelDistribution.Name = "labelDistribution";
            labelDistribution.Size = new Size(69, 19);
            labelDistribution.TabIndex = 8;
            labelDistribution.Text = "配布ページ";
            // 
            // labelBooth
            // 
            labelBooth.AutoSize = true;
            labelBooth.Location = new Point(162, 77);
            labelBooth.Name = "labelBooth";
            labelBooth.Size = new Size(59, 15);
            labelBooth.TabIndex = 9;
            labelBooth.Text = "BOOTH：";
            // 
            // labelVector
            // 
            labelVector.AutoSize = true;
            labelVector.Location = new Point(162, 96);
            labelVector.Name = "labelVector";
            labelVector.Size = new Size(52, 15);
            labelVector.TabIndex = 10;
            labelVector.Text = "Vector：";
            // 
            // linkLabelUrlVector
            // 
            linkLabelUrlVector.AutoSize = true;
            linkLabelUrlVector.Location = new Point(227, 96);
            linkLabelUrlVector.Name = "linkLabelUrlVector";
            linkLabelUrlVector.Size = new Size(28, 15);
            linkLabelUrlVector.TabIndex = 11;
            linkLabelUrlVector.TabStop = true;
            linkLabelUrlVector.Text = "URL";
            linkLabelUrlVector.LinkClicked += linkLabelVector_LinkClicked;
            // 
            // FmAbout
            // 
            AcceptButton = buttonOK;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(624, 424);
            Controls.Add(linkLabelUrlVector);
            Controls.Add(labelVector);
            Controls.Add(labelBooth);
            Controls.Add(labelDistribution);
            Controls.Add(linkLabelUrlBooth);
            Controls.Add(panelLicense);
            Controls.Add(buttonOK);
            Controls.Add(labelVersion);
            Controls.Add(labelAppName);
            Controls.Add(pictureBoxIcon);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FmAbout";
            Text = "FmAbout";
            Load += FmAbout_Load;
            ((System.ComponentModel.ISupportInitialize)pictureBoxIcon).EndInit();
            panelLicense.ResumeLayout(false);
            panelLicense.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        private PictureBox pictureBoxIcon;
        private Label labelAppName;
        private Label labelVersion;
        private TextBox textBoxLicense;
        private Label labelLicense;
        private Button buttonOK;
        private Panel panelLicense;
        private LinkLabel linkLabelUrlBooth;
        private Label labelDistribution;
        private Label labelBooth;
        private Label labelVector;
        private LinkLabel linkLabelUrlVector;
    }
}
