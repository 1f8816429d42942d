/*
 * Checks the binary export: the plain dump of two bytes per cell, and the two tape-image formats
 * built by J80cmt and M88t88, whose blocks carry a byte that makes each block sum to zero modulo
 * 256. It also checks that the export dialog renames the output file to match the chosen format
 * and keeps the start and end addresses within 0 to 65535.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CharaEdit40;
using Xunit;
using static MainFormTests;

public class ExportTests
{
	/// <summary>
	/// Adds count bytes from start; the cast to byte keeps the low 8 bits, so the result is the sum
	/// modulo 256.
	/// </summary>
	static byte Sum(byte[] b, int start, int count)
	{
		return (byte)b.Skip(start).Take(count).Sum(x => x);
	}

	[Fact]
	public void ExportWritesCodeAndAttributeOfEachCell()
	{
		MainForm f = new MainForm();
		f.ChangeCanvasSize(new Size(2, 2));
		f.SetSelectChara(new Chara('A', Define.ExColor.Cyan));
		Drag(f, MouseButtons.Left, new Point(0, 0));
		f.SetSelectChara(new Chara('B', Define.ExColor.White, Define.ATB_UNDERLINE | Define.ATB_REVERSE));
		Drag(f, MouseButtons.Left, new Point(1, 0));
		f.SetSelectChara(new Chara(0x20, Define.ExColor.Transparent));
		Drag(f, MouseButtons.Left, new Point(0, 1));

		DlgExpBinary dlg = new DlgExpBinary();
		dlg.sizeData = 8;
		dlg.lbPath.Text = Path.Combine(Path.GetTempPath(), "charaedit40-test.t88");
		dlg.Show();
		// Showing the dialog replaces the .t88 extension with .bin for the first format.
		Assert.EndsWith(".bin", dlg.lbPath.Text);
		f.ExportFile(dlg);
		// Cells go out in row order, each as a code byte then an attribute byte: (0,0), (1,0),
		// (0,1), then the untouched (1,1) with code 0.
		Assert.Equal(new byte[] { 0x41, 0xA0, 0x42, 0xE6, 0x20, 0x10, 0x00, 0xE0 }, File.ReadAllBytes(dlg.lbPath.Text));
		File.Delete(dlg.lbPath.Text);

		dlg.cbOutputFormat.SelectedIndex = 2;
		Assert.EndsWith(".t88", dlg.lbPath.Text);
		f.ExportFile(dlg);
		byte[] t88 = File.ReadAllBytes(dlg.lbPath.Text);
		// Index 2 writes a tape image that begins with a 24-byte text header.
		Assert.Equal("PC-8801 Tape Image(T88)\0", Encoding.ASCII.GetString(t88, 0, 24));
		Assert.Equal("$$$charae", Encoding.ASCII.GetString(t88, 24 + 6 + 12 + 12 + 16, 9));
		File.Delete(dlg.lbPath.Text);

		dlg.cbOutputFormat.SelectedIndex = 3;
		Assert.EndsWith(".cmt", dlg.lbPath.Text);
		dlg.numUDTopAddress.Value = 0xC000;
		f.ExportFile(dlg);
		byte[] cmt = File.ReadAllBytes(dlg.lbPath.Text);
		// Index 3 writes 0x3A, the top address high byte first, then 0x40, since 0xC0 + 0x00 +
		// 0x40 = 0x100 is zero modulo 256; the first data block follows with 0x3A, length 8 and
		// 'A'.
		Assert.Equal(new byte[] { 0x3A, 0xC0, 0x00, 0x40, 0x3A, 8, 0x41 }, cmt.Take(7));
		File.Delete(dlg.lbPath.Text);
	}

	[Fact]
	public void TapeImagesHaveBlocksThatSumToZero()
	{
		byte[] data = Enumerable.Range(0, 300).Select(i => (byte)(i * 7)).ToArray();

		byte[] cmt = new J80cmt(data, 0x8123).GetBinary();
		// 300 bytes split into blocks of at most 255, here 255 and 45; with the 4-byte address
		// header, 3 framing bytes per block and a 3-byte end marker, the length is 313.
		Assert.Equal(4 + (3 + 255) + (3 + 45) + 3, cmt.Length);
		Assert.Equal(0, Sum(cmt, 1, 3));
		int p = 4;
		foreach (int len in new[] { 255, 45 })
		{
			Assert.Equal(0x3A, cmt[p]);
			Assert.Equal(len, cmt[p + 1]);
			// The length byte, the data and the checksum of each block sum to zero modulo 256.
			Assert.Equal(0, Sum(cmt, p + 1, len + 2));
			p += len + 3;
		}
		Assert.Equal(new byte[] { 0x3A, 0, 0 }, cmt.Skip(p));

		byte[] t88 = new M88t88(data, 0x8123, "SCREEN").GetBinary();
		int tag = 24 + 6 + 12 + 12 + 16 + 9 + 12;
		Assert.Equal(0x101, BitConverter.ToUInt16(t88, tag));
		Assert.Equal(12 + 316, BitConverter.ToUInt16(t88, tag + 2));
		// The data is 316 bytes: the 4-byte address header plus blocks of at most 128, here 128,
		// 128, 44 and an empty end block, each with 3 framing bytes, so 4 + 131 + 131 + 47 + 3 =
		// 316.
		Assert.Equal(316, BitConverter.ToUInt16(t88, tag + 12));
		p = tag + 16;
		Assert.Equal(new byte[] { 0x3A, 0x81, 0x23 }, t88.Skip(p).Take(3));
		Assert.Equal(0, Sum(t88, p + 1, 3));
		p += 4;
		foreach (int len in new[] { 128, 128, 44, 0 })
		{
			Assert.Equal(0x3A, t88[p]);
			Assert.Equal(len, t88[p + 1]);
			Assert.Equal(0, Sum(t88, p + 1, len + 2));
			p += len + 3;
		}
		Assert.Equal(tag + 16 + 316, p);
		// The image ends with four zero bytes, and a two-character non-ASCII name yields a file of
		// the same length.
		Assert.Equal(new byte[] { 0, 0, 0, 0 }, t88.Skip(t88.Length - 4));
		Assert.Equal(t88.Length, new M88t88(data, 0x8123, "画面").GetBinary().Length);
	}

	[Fact]
	public void AddressesClampAtBothEnds()
	{
		new MainForm();
		DlgExpBinary dlg = new DlgExpBinary();
		// For 2000 bytes the end address follows as top + 1999, so the top can range from 0 to
		// 65536 − 2000 = 63536.
		dlg.sizeData = 2000;
		dlg.Show();
		Assert.Equal(0x8000 + 1999, dlg.numUDEndAddress.Value);
		dlg.numUDTopAddress.Value = 65536 - 2000;
		Assert.Equal(65536 - 2000, dlg.numUDTopAddress.Value);
		Assert.Equal(65535, dlg.numUDEndAddress.Value);
		// A top of 65000 would push the end past 65535, so it is pulled back to 63536.
		dlg.numUDTopAddress.Value = 65000;
		Assert.Equal(65536 - 2000, dlg.numUDTopAddress.Value);
		// An end of 100 is below 1999, so the end rises to 1999 and the top becomes 0.
		dlg.numUDEndAddress.Value = 100;
		Assert.Equal(1999, dlg.numUDEndAddress.Value);
		Assert.Equal(0, dlg.numUDTopAddress.Value);
	}
}
