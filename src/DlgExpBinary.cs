/*
 * Dialog for export settings: the caller sets sizeData and the public controls before showing it,
 * and after OK reads back the top address, end address and format. The two address boxes' handlers
 * keep end equal to top plus size minus one. The format list enables those boxes and sets the
 * path's extension.
 */
using System;
using System.Windows.Forms;

namespace CharaEdit40
{
	public partial class DlgExpBinary : Form
	{
		/// <summary>
		/// Byte count of the export; it must be set before Load, which shows it and derives the end
		/// address from it.
		/// </summary>
		public int sizeData = 0;

		public DlgExpBinary()
		{
			InitializeComponent();
		}

		private void DlgExpBinary_Load(object sender, EventArgs e)
		{
			this.tbSize.Text = sizeData.ToString();
			numUDTopAddress_ValueChanged(this, EventArgs.Empty);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Size = new System.Drawing.Size(413, 221);
			this.MaximumSize = this.Size;
			this.MinimumSize = this.Size;
			System.Drawing.Point pnt = MainForm.form.Location;
			pnt.X += (MainForm.form.Size.Width - this.Width) / 2;
			pnt.Y += (MainForm.form.Size.Height - this.Height) / 2;
			this.Location = pnt;
			// Setting the index raises SelectedIndexChanged, so index 0 disables the address boxes
			// and gives the path a .bin extension.
			this.cbOutputFormat.SelectedIndex = 0;
			this.numUDTopAddress.Focus();
		}

		private void numUDTopAddress_ValueChanged(object sender, EventArgs e)
		{
			// The end, top plus size minus one, may not pass 0xFFFF, so the top is clamped to
			// 65536 - size; with a size of 0x800 the highest top is 0xF800, ending at 0xFFFF.
			if (this.numUDTopAddress.Value + this.sizeData > 65536)
			{
				this.numUDTopAddress.Value = 65536 - this.sizeData;
			}
			else if (this.numUDTopAddress.Value + this.sizeData - 1 != this.numUDEndAddress.Value)
			{
				// Setting end re-enters the end handler, which finds top already matching and
				// stops, so the two handlers do not loop; e.g. top 0x8000 with 0x100 bytes gives
				// end 0x80FF.
				this.numUDEndAddress.Value = this.numUDTopAddress.Value + this.sizeData - 1;
			}
		}

		private void numUDEndAddress_ValueChanged(object sender, EventArgs e)
		{
			// With 0x100 bytes an end of 0x50 would need a negative top, so end is raised to 0xFF
			// and the re-entered handler then sets top to 0.
			if (this.numUDEndAddress.Value - this.sizeData + 1 < 0)
			{
				this.numUDEndAddress.Value = this.sizeData - 1;
			}
			else if (this.numUDEndAddress.Value - this.sizeData + 1 != this.numUDTopAddress.Value)
			{
				this.numUDTopAddress.Value = this.numUDEndAddress.Value - this.sizeData + 1;
			}
		}

		private void cbOutputFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.numUDTopAddress.Enabled = this.numUDEndAddress.Enabled = this.cbOutputFormat.SelectedIndex != 0;
			switch (this.cbOutputFormat.SelectedIndex)
			{
				case 2:
					this.lbPath.Text = System.IO.Path.ChangeExtension(this.lbPath.Text, "t88");
					break;

				case 3:
					this.lbPath.Text = System.IO.Path.ChangeExtension(this.lbPath.Text, "cmt");
					break;

				default:
					this.lbPath.Text = System.IO.Path.ChangeExtension(this.lbPath.Text, "bin");
					break;
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
	}
}
