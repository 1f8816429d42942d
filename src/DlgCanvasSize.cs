/*
 * A modal dialog that edits a canvas size through the static sizeCanvas, which the caller sets
 * before showing it. Load shows the current size and an estimated file size of 2 bytes per cell.
 * Changing either up-down recomputes that estimate and, with the aspect box checked, adjusts the
 * other value. Only OK writes the new size back to sizeCanvas and returns DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CharaEdit40
{
	public partial class DlgCanvasSize : Form
	{
		/// <summary>
		/// Static, so it is both the dialog's input and its result, shared across instances.
		/// </summary>
		public static Size sizeCanvas;
		/// <summary>
		/// Re-entry guard: setting the other up-down's Value inside the handler raises ValueChanged
		/// again, and this flag makes that nested call return at once.
		/// </summary>
		private bool bNumeric = false;

		public DlgCanvasSize()
		{
			InitializeComponent();
		}

		//-----------------------------------------------------------------
		// フォームロード
		//-----------------------------------------------------------------
		private void DlgCanvasSize_Load(object sender, EventArgs e)
		{
			//// サイズ固定にする
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Size = new Size(274, 270);
			MaximumSize = Size;
			MinimumSize = Size;

			// 現在のサイズを表示
			numUpDnWidth.Text = tbNowWidth.Text = sizeCanvas.Width.ToString();
			numUpDnHeight.Text = tbNowHeight.Text = sizeCanvas.Height.ToString();

			// ファイルサイズ表示
			int now = sizeCanvas.Width * sizeCanvas.Height * 2;
			// Two bytes per cell; for example, 80 by 25 cells is 4000 bytes, shown as "3.9KB",
			// while results under 1024 are shown in bytes.
			string nowfile = now >= 1024 ? (now / 1024.0f).ToString("######.#") + "KB" : now.ToString("######") + "B";
			grpNow.Text = "現在のファイルサイズ: " + nowfile;

			// 画面中央に表示
			Point ptLoc = MainForm.form.Location;
			// Centres the dialog over MainForm.form using that form's location and outer size.
			ptLoc.X += (MainForm.form.Size.Width - this.Width) / 2;
			ptLoc.Y += (MainForm.form.Size.Height - this.Height) / 2;
			Location = ptLoc;
		}

		//-----------------------------------------------------------------
		// num-up-down が変更された
		//-----------------------------------------------------------------
		private void numUpDn_ValueChanged(object sender, EventArgs e)
		{
			if (bNumeric)
			{
				return;
			}
			bNumeric = true;

			NumericUpDown nud = (NumericUpDown)sender;

			// 縦横比
			if (checkBoxAspectRatio.Checked)
			{
				// A computed value outside the up-down's range of 1 to 10000 makes the Value
				// assignment throw; the catch drops it, so the other box keeps its old value.
				try
				{
					//// 幅を変更
					if (nud.Name.IndexOf("Width") >= 0)
					{
						// Example: a 40 by 25 canvas gives a ratio of 0.625, so a width of 80 sets
						// the height to 50, with any fraction truncated.
						float fRatioWidth = (float)sizeCanvas.Height / sizeCanvas.Width;
						numUpDnHeight.Value = (int)(fRatioWidth * (int)numUpDnWidth.Value);
					}
					else
					{
						float fRatioHeight = (float)sizeCanvas.Width / sizeCanvas.Height;
						numUpDnWidth.Value = (int)(fRatioHeight * (int)numUpDnHeight.Value);
					}
				}
				catch	// 例外は無視して計算
				{
				}
			}

			// ファイルサイズ表示
			int now = (int)numUpDnWidth.Value * (int)numUpDnHeight.Value * 2;
			string nowfile = now >= 1024 ? (now / 1024.0f).ToString("######.#") + "KB" : now.ToString("######") + "B";
			grpNew.Text = "変更後のファイルサイズ: " + nowfile;
			bNumeric = false;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Only OK copies the up-down values back, so cancelling leaves sizeCanvas unchanged.
			sizeCanvas.Width = (int)numUpDnWidth.Value;
			sizeCanvas.Height = (int)numUpDnHeight.Value;
			this.DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
