namespace CharaEdit40
{
	partial class DlgCanvasSize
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
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpNow = new System.Windows.Forms.GroupBox();
			this.tbNowHeight = new System.Windows.Forms.TextBox();
			this.tbNowWidth = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.grpNew = new System.Windows.Forms.GroupBox();
			this.numUpDnHeight = new System.Windows.Forms.NumericUpDown();
			this.numUpDnWidth = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.checkBoxAspectRatio = new System.Windows.Forms.CheckBox();
			this.grpNow.SuspendLayout();
			this.grpNew.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUpDnHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDnWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(90, 196);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(171, 196);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// grpNow
			// 
			this.grpNow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.grpNow.Controls.Add(this.tbNowHeight);
			this.grpNow.Controls.Add(this.tbNowWidth);
			this.grpNow.Controls.Add(this.label2);
			this.grpNow.Controls.Add(this.label1);
			this.grpNow.Location = new System.Drawing.Point(12, 12);
			this.grpNow.Name = "grpNow";
			this.grpNow.Size = new System.Drawing.Size(234, 76);
			this.grpNow.TabIndex = 2;
			this.grpNow.TabStop = false;
			this.grpNow.Text = "現在のファイルサイズ: nn.nK";
			// 
			// tbNowHeight
			// 
			this.tbNowHeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbNowHeight.Location = new System.Drawing.Point(125, 46);
			this.tbNowHeight.Name = "tbNowHeight";
			this.tbNowHeight.ReadOnly = true;
			this.tbNowHeight.Size = new System.Drawing.Size(67, 12);
			this.tbNowHeight.TabIndex = 3;
			// 
			// tbNowWidth
			// 
			this.tbNowWidth.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tbNowWidth.Location = new System.Drawing.Point(124, 21);
			this.tbNowWidth.Name = "tbNowWidth";
			this.tbNowWidth.ReadOnly = true;
			this.tbNowWidth.Size = new System.Drawing.Size(67, 12);
			this.tbNowWidth.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(91, 46);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(27, 12);
			this.label2.TabIndex = 1;
			this.label2.Text = "高さ:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(99, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(19, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "幅:";
			// 
			// grpNew
			// 
			this.grpNew.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.grpNew.Controls.Add(this.numUpDnHeight);
			this.grpNew.Controls.Add(this.numUpDnWidth);
			this.grpNew.Controls.Add(this.label3);
			this.grpNew.Controls.Add(this.label4);
			this.grpNew.Location = new System.Drawing.Point(12, 94);
			this.grpNew.Name = "grpNew";
			this.grpNew.Size = new System.Drawing.Size(234, 76);
			this.grpNew.TabIndex = 3;
			this.grpNew.TabStop = false;
			this.grpNew.Text = "変更後のファイルサイズ: nn.nK";
			// 
			// numUpDnHeight
			// 
			this.numUpDnHeight.Location = new System.Drawing.Point(125, 44);
			this.numUpDnHeight.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.numUpDnHeight.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numUpDnHeight.Name = "numUpDnHeight";
			this.numUpDnHeight.Size = new System.Drawing.Size(66, 19);
			this.numUpDnHeight.TabIndex = 5;
			this.numUpDnHeight.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numUpDnHeight.ValueChanged += new System.EventHandler(this.numUpDn_ValueChanged);
			// 
			// numUpDnWidth
			// 
			this.numUpDnWidth.Location = new System.Drawing.Point(124, 19);
			this.numUpDnWidth.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.numUpDnWidth.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numUpDnWidth.Name = "numUpDnWidth";
			this.numUpDnWidth.Size = new System.Drawing.Size(67, 19);
			this.numUpDnWidth.TabIndex = 4;
			this.numUpDnWidth.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numUpDnWidth.ValueChanged += new System.EventHandler(this.numUpDn_ValueChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(75, 46);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(43, 12);
			this.label3.TabIndex = 3;
			this.label3.Text = "高さ(&H):";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(83, 21);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(36, 12);
			this.label4.TabIndex = 2;
			this.label4.Text = "幅(&W):";
			// 
			// checkBoxAspectRatio
			// 
			this.checkBoxAspectRatio.AutoSize = true;
			this.checkBoxAspectRatio.Location = new System.Drawing.Point(12, 176);
			this.checkBoxAspectRatio.Name = "checkBoxAspectRatio";
			this.checkBoxAspectRatio.Size = new System.Drawing.Size(109, 16);
			this.checkBoxAspectRatio.TabIndex = 4;
			this.checkBoxAspectRatio.Text = "縦横比を固定(&C)";
			this.checkBoxAspectRatio.UseVisualStyleBackColor = true;
			// 
			// DlgCanvasSize
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(258, 231);
			this.Controls.Add(this.checkBoxAspectRatio);
			this.Controls.Add(this.grpNew);
			this.Controls.Add(this.grpNow);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgCanvasSize";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
			this.Text = "キャンバスサイズ";
			this.Load += new System.EventHandler(this.DlgCanvasSize_Load);
			this.grpNow.ResumeLayout(false);
			this.grpNow.PerformLayout();
			this.grpNew.ResumeLayout(false);
			this.grpNew.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUpDnHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDnWidth)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox grpNow;
		private System.Windows.Forms.TextBox tbNowHeight;
		private System.Windows.Forms.TextBox tbNowWidth;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox grpNew;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown numUpDnHeight;
		private System.Windows.Forms.NumericUpDown numUpDnWidth;
		private System.Windows.Forms.CheckBox checkBoxAspectRatio;
	}
}
