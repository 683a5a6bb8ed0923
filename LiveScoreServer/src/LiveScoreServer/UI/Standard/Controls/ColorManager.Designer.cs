namespace LiveScoreServer.UI.Standard.Controls
{
    partial class ColorManager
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorManager));
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditLivePreview = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.AwayColorPicker = new System.Windows.Forms.Integration.ElementHost();
            this.HomeColorPicker = new System.Windows.Forms.Integration.ElementHost();
            this.PrimaryColorPicker = new System.Windows.Forms.Integration.ElementHost();
            this.SecondaryColorPicker = new System.Windows.Forms.Integration.ElementHost();
            this.TextColorPicker = new System.Windows.Forms.Integration.ElementHost();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ResetBtn = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLivePreview.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelControl3.Location = new System.Drawing.Point(23, 179);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(59, 15);
            this.labelControl3.TabIndex = 71;
            this.labelControl3.Text = "Away Color";
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl12.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(131)))), ((int)(((byte)(193)))));
            this.labelControl12.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl12.LineVisible = true;
            this.labelControl12.Location = new System.Drawing.Point(23, 148);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(355, 20);
            this.labelControl12.TabIndex = 68;
            this.labelControl12.Text = "General";
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl13.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(131)))), ((int)(((byte)(193)))));
            this.labelControl13.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl13.LineVisible = true;
            this.labelControl13.Location = new System.Drawing.Point(23, 257);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(355, 20);
            this.labelControl13.TabIndex = 67;
            this.labelControl13.Text = "Text";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.Location = new System.Drawing.Point(432, 397);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 27);
            this.btnClose.TabIndex = 64;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnApply.Appearance.Options.UseFont = true;
            this.btnApply.Location = new System.Drawing.Point(528, 397);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(90, 27);
            this.btnApply.TabIndex = 61;
            this.btnApply.TabStop = false;
            this.btnApply.Text = "&Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl14.Location = new System.Drawing.Point(23, 12);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(154, 28);
            this.labelControl14.TabIndex = 74;
            this.labelControl14.Text = "Color Schemes";
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelControl15.Location = new System.Drawing.Point(23, 46);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(399, 60);
            this.labelControl15.TabIndex = 73;
            this.labelControl15.Text = resources.GetString("labelControl15.Text");
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelControl16.Location = new System.Drawing.Point(23, 213);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(62, 15);
            this.labelControl16.TabIndex = 76;
            this.labelControl16.Text = "Home Color";
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelControl17.Location = new System.Drawing.Point(23, 328);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(85, 15);
            this.labelControl17.TabIndex = 80;
            this.labelControl17.Text = "Secondary";
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelControl18.Location = new System.Drawing.Point(23, 294);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(71, 15);
            this.labelControl18.TabIndex = 78;
            this.labelControl18.Text = "Primary";
            // 
            // labelControl19
            // 
            this.labelControl19.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelControl19.Location = new System.Drawing.Point(23, 362);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(53, 15);
            this.labelControl19.TabIndex = 82;
            this.labelControl19.Text = "Text Color";
            // 
            // checkEditLivePreview
            // 
            this.checkEditLivePreview.Location = new System.Drawing.Point(104, 115);
            this.checkEditLivePreview.Name = "checkEditLivePreview";
            this.checkEditLivePreview.Properties.Caption = "";
            this.checkEditLivePreview.Size = new System.Drawing.Size(25, 19);
            this.checkEditLivePreview.TabIndex = 83;
            this.checkEditLivePreview.CheckedChanged += new System.EventHandler(this.checkEditLivePreview_CheckedChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelControl1.Location = new System.Drawing.Point(23, 117);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(65, 15);
            this.labelControl1.TabIndex = 84;
            this.labelControl1.Text = "Live Preview";
            // 
            // AwayColorPicker
            // 
            this.AwayColorPicker.Location = new System.Drawing.Point(139, 174);
            this.AwayColorPicker.Name = "AwayColorPicker";
            this.AwayColorPicker.Size = new System.Drawing.Size(221, 91);
            this.AwayColorPicker.TabIndex = 86;
            this.AwayColorPicker.Child = null;
            // 
            // HomeColorPicker
            // 
            this.HomeColorPicker.Location = new System.Drawing.Point(139, 208);
            this.HomeColorPicker.Name = "HomeColorPicker";
            this.HomeColorPicker.Size = new System.Drawing.Size(221, 102);
            this.HomeColorPicker.TabIndex = 87;
            this.HomeColorPicker.Text = "AwayColorPicker";
            this.HomeColorPicker.Child = null;
            // 
            // PrimaryColorPicker
            // 
            this.PrimaryColorPicker.Location = new System.Drawing.Point(139, 288);
            this.PrimaryColorPicker.Name = "PrimaryColorPicker";
            this.PrimaryColorPicker.Size = new System.Drawing.Size(221, 101);
            this.PrimaryColorPicker.TabIndex = 88;
            this.PrimaryColorPicker.Text = "AwayColorPicker";
            this.PrimaryColorPicker.Child = null;
            // 
            // SecondaryColorPicker
            // 
            this.SecondaryColorPicker.Location = new System.Drawing.Point(139, 323);
            this.SecondaryColorPicker.Name = "SecondaryColorPicker";
            this.SecondaryColorPicker.Size = new System.Drawing.Size(221, 97);
            this.SecondaryColorPicker.TabIndex = 89;
            this.SecondaryColorPicker.Text = "AwayColorPicker";
            this.SecondaryColorPicker.Child = null;
            // 
            // TextColorPicker
            // 
            this.TextColorPicker.Location = new System.Drawing.Point(139, 358);
            this.TextColorPicker.Name = "TextColorPicker";
            this.TextColorPicker.Size = new System.Drawing.Size(221, 93);
            this.TextColorPicker.TabIndex = 90;
            this.TextColorPicker.Text = "AwayColorPicker";
            this.TextColorPicker.Child = null;
            // 
            // btnImport
            // 
            this.btnImport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnImport.Appearance.Options.UseFont = true;
            this.btnImport.Location = new System.Drawing.Point(512, 248);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(106, 29);
            this.btnImport.TabIndex = 94;
            this.btnImport.TabStop = false;
            this.btnImport.Text = "&Import";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnExport.Appearance.Options.UseFont = true;
            this.btnExport.Location = new System.Drawing.Point(400, 248);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(106, 29);
            this.btnExport.TabIndex = 93;
            this.btnExport.TabStop = false;
            this.btnExport.Text = "&Export";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(131)))), ((int)(((byte)(193)))));
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.LineVisible = true;
            this.labelControl2.Location = new System.Drawing.Point(400, 148);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(218, 20);
            this.labelControl2.TabIndex = 95;
            this.labelControl2.Text = "Export / Import";
            // 
            // ResetBtn
            // 
            this.ResetBtn.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ResetBtn.Appearance.Options.UseFont = true;
            this.ResetBtn.Location = new System.Drawing.Point(400, 287);
            this.ResetBtn.Name = "ResetBtn";
            this.ResetBtn.Size = new System.Drawing.Size(218, 29);
            this.ResetBtn.TabIndex = 96;
            this.ResetBtn.TabStop = false;
            this.ResetBtn.Text = "&Reset";
            this.ResetBtn.Click += new System.EventHandler(this.ResetBtn_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelControl4.Location = new System.Drawing.Point(400, 174);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(215, 60);
            this.labelControl4.TabIndex = 97;
            this.labelControl4.Text = "Colors reset to orginal settings.\r\n\r\nTo set the colors to their original settin" +
                "gs, re-select the sport type again.";
            // 
            // ColorManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 436);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.ResetBtn);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.TextColorPicker);
            this.Controls.Add(this.SecondaryColorPicker);
            this.Controls.Add(this.PrimaryColorPicker);
            this.Controls.Add(this.HomeColorPicker);
            this.Controls.Add(this.AwayColorPicker);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.checkEditLivePreview);
            this.Controls.Add(this.labelControl19);
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.labelControl18);
            this.Controls.Add(this.labelControl16);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.labelControl15);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ColorManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Color Schemes";
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLivePreview.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Integration.ElementHost HomeColorPicker;
        private System.Windows.Forms.Integration.ElementHost AwayColorPicker;
        private System.Windows.Forms.Integration.ElementHost PrimaryColorPicker;
        private System.Windows.Forms.Integration.ElementHost SecondaryColorPicker;
        private System.Windows.Forms.Integration.ElementHost TextColorPicker;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.CheckEdit checkEditLivePreview;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnImport;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton ResetBtn;
        private DevExpress.XtraEditors.LabelControl labelControl4;
    }
}
