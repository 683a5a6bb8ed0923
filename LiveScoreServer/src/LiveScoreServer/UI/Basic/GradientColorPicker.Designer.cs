namespace LiveScoreServer.UI.Basic
{
    partial class GradientColorPicker
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._ok = new DevExpress.XtraEditors.SimpleButton();
            this._cancel = new DevExpress.XtraEditors.SimpleButton();
            this.panelControlEnd = new DevExpress.XtraEditors.PanelControl();
            this.panelControlStart = new DevExpress.XtraEditors.PanelControl();
            this.PreviewPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.labelControlSolid = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGradient = new DevExpress.XtraEditors.LabelControl();
            this.panelControlSingle = new DevExpress.XtraEditors.PanelControl();
            this._colTypeSolid = new DevExpress.XtraEditors.CheckEdit();
            this._colTypeGradient = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlStart = new DevExpress.XtraEditors.LabelControl();
            this.labelControlEnd = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewPanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlSingle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._colTypeSolid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._colTypeGradient.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _ok
            // 
            this._ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._ok.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._ok.Appearance.Options.UseFont = true;
            this._ok.Location = new System.Drawing.Point(164, 219);
            this._ok.Name = "_ok";
            this._ok.Size = new System.Drawing.Size(90, 27);
            this._ok.TabIndex = 35;
            this._ok.TabStop = false;
            this._ok.Text = "OK";
            this._ok.Click += new System.EventHandler(this._ok_Click);
            // 
            // _cancel
            // 
            this._cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._cancel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._cancel.Appearance.Options.UseFont = true;
            this._cancel.Location = new System.Drawing.Point(260, 219);
            this._cancel.Name = "_cancel";
            this._cancel.Size = new System.Drawing.Size(90, 27);
            this._cancel.TabIndex = 37;
            this._cancel.TabStop = false;
            this._cancel.Text = "Cancel";
            this._cancel.Click += new System.EventHandler(this._cancel_Click);
            // 
            // panelControlEnd
            // 
            this.panelControlEnd.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.panelControlEnd.Appearance.Options.UseBackColor = true;
            this.panelControlEnd.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControlEnd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelControlEnd.Location = new System.Drawing.Point(274, 173);
            this.panelControlEnd.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControlEnd.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControlEnd.Name = "panelControlEnd";
            this.panelControlEnd.Size = new System.Drawing.Size(29, 21);
            this.panelControlEnd.TabIndex = 52;
            this.panelControlEnd.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelControlEnd_MouseClick);
            // 
            // panelControlStart
            // 
            this.panelControlStart.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panelControlStart.Appearance.Options.UseBackColor = true;
            this.panelControlStart.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControlStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelControlStart.Location = new System.Drawing.Point(12, 173);
            this.panelControlStart.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControlStart.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControlStart.Name = "panelControlStart";
            this.panelControlStart.Size = new System.Drawing.Size(29, 21);
            this.panelControlStart.TabIndex = 37;
            this.panelControlStart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelControlStart_MouseClick);
            // 
            // PreviewPanelControl
            // 
            this.PreviewPanelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.PreviewPanelControl.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.PreviewPanelControl.Appearance.Options.UseBackColor = true;
            this.PreviewPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.PreviewPanelControl.Location = new System.Drawing.Point(12, 142);
            this.PreviewPanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.PreviewPanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.PreviewPanelControl.Name = "PreviewPanelControl";
            this.PreviewPanelControl.Size = new System.Drawing.Size(334, 25);
            this.PreviewPanelControl.TabIndex = 36;
            // 
            // labelControlSolid
            // 
            this.labelControlSolid.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlSolid.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(131)))), ((int)(((byte)(193)))));
            this.labelControlSolid.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSolid.LineVisible = true;
            this.labelControlSolid.Location = new System.Drawing.Point(12, 12);
            this.labelControlSolid.Name = "labelControlSolid";
            this.labelControlSolid.Size = new System.Drawing.Size(334, 20);
            this.labelControlSolid.TabIndex = 55;
            this.labelControlSolid.Text = "Solid Color";
            // 
            // labelControlGradient
            // 
            this.labelControlGradient.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlGradient.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(131)))), ((int)(((byte)(193)))));
            this.labelControlGradient.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlGradient.LineVisible = true;
            this.labelControlGradient.Location = new System.Drawing.Point(12, 91);
            this.labelControlGradient.Name = "labelControlGradient";
            this.labelControlGradient.Size = new System.Drawing.Size(334, 20);
            this.labelControlGradient.TabIndex = 56;
            this.labelControlGradient.Text = "Gradient Color";
            // 
            // panelControlSingle
            // 
            this.panelControlSingle.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panelControlSingle.Appearance.Options.UseBackColor = true;
            this.panelControlSingle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControlSingle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelControlSingle.Location = new System.Drawing.Point(88, 38);
            this.panelControlSingle.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControlSingle.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControlSingle.Name = "panelControlSingle";
            this.panelControlSingle.Size = new System.Drawing.Size(258, 32);
            this.panelControlSingle.TabIndex = 38;
            this.panelControlSingle.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelControlSingle_MouseClick);
            // 
            // _colTypeSolid
            // 
            this._colTypeSolid.Location = new System.Drawing.Point(10, 35);
            this._colTypeSolid.Name = "_colTypeSolid";
            this._colTypeSolid.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._colTypeSolid.Properties.Appearance.Options.UseFont = true;
            this._colTypeSolid.Properties.Caption = "Use";
            this._colTypeSolid.Size = new System.Drawing.Size(72, 19);
            this._colTypeSolid.TabIndex = 57;
            this._colTypeSolid.CheckedChanged += new System.EventHandler(this._colTypeSolid_CheckedChanged);
            // 
            // _colTypeGradient
            // 
            this._colTypeGradient.Location = new System.Drawing.Point(12, 117);
            this._colTypeGradient.Name = "_colTypeGradient";
            this._colTypeGradient.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._colTypeGradient.Properties.Appearance.Options.UseFont = true;
            this._colTypeGradient.Properties.Caption = "Use";
            this._colTypeGradient.Size = new System.Drawing.Size(104, 19);
            this._colTypeGradient.TabIndex = 58;
            this._colTypeGradient.CheckedChanged += new System.EventHandler(this._colTypeGradient_CheckedChanged);
            // 
            // labelControlStart
            // 
            this.labelControlStart.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelControlStart.Location = new System.Drawing.Point(47, 176);
            this.labelControlStart.Name = "labelControlStart";
            this.labelControlStart.Size = new System.Drawing.Size(37, 15);
            this.labelControlStart.TabIndex = 59;
            this.labelControlStart.Text = "Start";
            // 
            // labelControlEnd
            // 
            this.labelControlEnd.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelControlEnd.Location = new System.Drawing.Point(309, 176);
            this.labelControlEnd.Name = "labelControlEnd";
            this.labelControlEnd.Size = new System.Drawing.Size(37, 15);
            this.labelControlEnd.TabIndex = 60;
            this.labelControlEnd.Text = "End";
            // 
            // GradientColorPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 258);
            this.Controls.Add(this.labelControlEnd);
            this.Controls.Add(this.labelControlStart);
            this.Controls.Add(this._colTypeGradient);
            this.Controls.Add(this._colTypeSolid);
            this.Controls.Add(this.panelControlSingle);
            this.Controls.Add(this.labelControlGradient);
            this.Controls.Add(this.labelControlSolid);
            this.Controls.Add(this.PreviewPanelControl);
            this.Controls.Add(this.panelControlStart);
            this.Controls.Add(this._cancel);
            this.Controls.Add(this.panelControlEnd);
            this.Controls.Add(this._ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "GradientColorPicker";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gradient Color Picker";
            ((System.ComponentModel.ISupportInitialize)(this.panelControlEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewPanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlSingle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._colTypeSolid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._colTypeGradient.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton _ok;
        private DevExpress.XtraEditors.SimpleButton _cancel;
        private DevExpress.XtraEditors.PanelControl panelControlEnd;
        private DevExpress.XtraEditors.PanelControl panelControlStart;
        private DevExpress.XtraEditors.PanelControl PreviewPanelControl;
        private DevExpress.XtraEditors.LabelControl labelControlSolid;
        private DevExpress.XtraEditors.LabelControl labelControlGradient;
        private DevExpress.XtraEditors.PanelControl panelControlSingle;
        private DevExpress.XtraEditors.CheckEdit _colTypeSolid;
        private DevExpress.XtraEditors.CheckEdit _colTypeGradient;
        private DevExpress.XtraEditors.LabelControl labelControlStart;
        private DevExpress.XtraEditors.LabelControl labelControlEnd;
    }
}
