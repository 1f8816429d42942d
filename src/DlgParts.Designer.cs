namespace CharaEdit40
{
	partial class DlgParts
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (disposing)
			{
				timerCursor.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
		{
			this.textBox = new System.Windows.Forms.TextBox();
			this.labelHelp = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// textBox
			// 
			this.textBox.Location = new System.Drawing.Point(94, 154);
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(100, 19);
			this.textBox.TabIndex = 0;
			this.textBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// labelHelp
			// 
			this.labelHelp.AutoSize = true;
			this.labelHelp.Location = new System.Drawing.Point(12, 301);
			this.labelHelp.Name = "labelHelp";
			this.labelHelp.Size = new System.Drawing.Size(238, 12);
			this.labelHelp.TabIndex = 1;
			this.labelHelp.Text = "[↑,↓,←,→] カーソル移動 [Alt]+[数字] 色変更";
			// 
			// DlgParts
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(263, 322);
			this.Controls.Add(this.labelHelp);
			this.Controls.Add(this.textBox);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgParts";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "文字選択";
			this.Load += new System.EventHandler(this.DlgParts_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.DlgParts_Paint);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DlgParts_KeyUp);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DlgParts_MouseClick);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DlgParts_MouseMove);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TextBox textBox;
		private System.Windows.Forms.Label labelHelp;
	}
}
