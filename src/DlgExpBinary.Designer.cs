namespace CharaEdit40
{
	partial class DlgExpBinary
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) { components.Dispose(); }
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.grpNow = new System.Windows.Forms.GroupBox();
			this.tbSize = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.lbPath = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tbType = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.numUDTopAddress = new System.Windows.Forms.NumericUpDown();
			this.numUDEndAddress = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.cbOutputFormat = new System.Windows.Forms.ComboBox();
			this.grpNow.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUDTopAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUDEndAddress)).BeginInit();
			this.SuspendLayout();
			// 
			// grpNow
			// 
			this.grpNow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.grpNow.Controls.Add(this.tbSize);
			this.grpNow.Controls.Add(this.label6);
			this.grpNow.Controls.Add(this.lbPath);
			this.grpNow.Controls.Add(this.label4);
			this.grpNow.Controls.Add(this.tbType);
			this.grpNow.Controls.Add(this.label3);
			this.grpNow.ForeColor = System.Drawing.SystemColors.ControlText;
			this.grpNow.Location = new System.Drawing.Point(12, 12);
			this.grpNow.Name = "grpNow";
			this.grpNow.Size = new System.Drawing.Size(374, 96);
			this.grpNow.TabIndex = 8;
			this.grpNow.TabStop = false;
			this.grpNow.Text = "出力ファイル情報";
			// 
			// tbSize
			// 
			this.tbSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tbSize.Location = new System.Drawing.Point(286, 18);
			this.tbSize.Name = "tbSize";
			this.tbSize.ReadOnly = true;
			this.tbSize.Size = new System.Drawing.Size(77, 19);
			this.tbSize.TabIndex = 5;
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(237, 21);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(36, 12);
			this.label6.TabIndex = 4;
			this.label6.Text = "サイズ:";
			// 
			// lbPath
			// 
			this.lbPath.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lbPath.Location = new System.Drawing.Point(55, 47);
			this.lbPath.Name = "lbPath";
			this.lbPath.Size = new System.Drawing.Size(313, 42);
			this.lbPath.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 47);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(43, 12);
			this.label4.TabIndex = 2;
			this.label4.Text = "出力先:";
			// 
			// tbType
			// 
			this.tbType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tbType.Location = new System.Drawing.Point(43, 18);
			this.tbType.Name = "tbType";
			this.tbType.ReadOnly = true;
			this.tbType.Size = new System.Drawing.Size(151, 19);
			this.tbType.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 21);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(31, 12);
			this.label3.TabIndex = 0;
			this.label3.Text = "種別:";
			// 
			// numUDTopAddress
			// 
			this.numUDTopAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.numUDTopAddress.Hexadecimal = true;
			this.numUDTopAddress.Location = new System.Drawing.Point(129, 114);
			this.numUDTopAddress.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.numUDTopAddress.Name = "numUDTopAddress";
			this.numUDTopAddress.Size = new System.Drawing.Size(77, 19);
			this.numUDTopAddress.TabIndex = 9;
			this.numUDTopAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numUDTopAddress.Value = new decimal(new int[] {
            32768,
            0,
            0,
            0});
			this.numUDTopAddress.ValueChanged += new System.EventHandler(this.numUDTopAddress_ValueChanged);
			// 
			// numUDEndAddress
			// 
			this.numUDEndAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.numUDEndAddress.Hexadecimal = true;
			this.numUDEndAddress.Location = new System.Drawing.Point(298, 114);
			this.numUDEndAddress.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.numUDEndAddress.Name = "numUDEndAddress";
			this.numUDEndAddress.Size = new System.Drawing.Size(77, 19);
			this.numUDEndAddress.TabIndex = 10;
			this.numUDEndAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numUDEndAddress.Value = new decimal(new int[] {
            32768,
            0,
            0,
            0});
			this.numUDEndAddress.ValueChanged += new System.EventHandler(this.numUDEndAddress_ValueChanged);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(43, 116);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 12);
			this.label1.TabIndex = 11;
			this.label1.Text = "先頭アドレス(&T)";
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(212, 116);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 12);
			this.label2.TabIndex = 12;
			this.label2.Text = "最終アドレス(&E)";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(204, 144);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(88, 26);
			this.btnOK.TabIndex = 14;
			this.btnOK.Text = "出力する(&O)";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(298, 144);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 26);
			this.btnCancel.TabIndex = 15;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(18, 151);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(31, 12);
			this.label5.TabIndex = 16;
			this.label5.Text = "形式:";
			// 
			// cbOutputFormat
			// 
			this.cbOutputFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOutputFormat.FormattingEnabled = true;
			this.cbOutputFormat.Items.AddRange(new object[] {
            "形式指定無し",
            "M88 + diskdrv",
            "M88 (t88)",
            "j80 (cmt)"});
			this.cbOutputFormat.Location = new System.Drawing.Point(55, 148);
			this.cbOutputFormat.Name = "cbOutputFormat";
			this.cbOutputFormat.Size = new System.Drawing.Size(115, 20);
			this.cbOutputFormat.TabIndex = 17;
			this.cbOutputFormat.SelectedIndexChanged += new System.EventHandler(this.cbOutputFormat_SelectedIndexChanged);
			// 
			// DlgExpBinary
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(397, 182);
			this.Controls.Add(this.cbOutputFormat);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numUDEndAddress);
			this.Controls.Add(this.numUDTopAddress);
			this.Controls.Add(this.grpNow);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgExpBinary";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
			this.Text = "出力バイナリ設定";
			this.Load += new System.EventHandler(this.DlgExpBinary_Load);
			this.grpNow.ResumeLayout(false);
			this.grpNow.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUDTopAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUDEndAddress)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.GroupBox grpNow;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.NumericUpDown numUDTopAddress;
		public System.Windows.Forms.NumericUpDown numUDEndAddress;
		public System.Windows.Forms.TextBox tbType;
		public System.Windows.Forms.TextBox tbSize;
		public System.Windows.Forms.Label lbPath;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.ComboBox cbOutputFormat;
	}
}
