/*
 * Borderless popup for picking a character from a 16×16 table of 256 glyphs, opened at a screen
 * point with a Chara to edit and a flag choosing front or back. The glyph table is drawn once into
 * a bitmap. Each paint tints that bitmap with the Chara's color, then draws the blinking selected
 * cell and the mouse cursor cell. Arrow keys, typing a character into an off-screen text box, or
 * clicking all move the selection. Alt+0..7 changes the color. EndDlg hands the Chara to MainForm
 * before closing, while Escape closes without that.
 */
using System;
using System.Security.Permissions;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using CharaEdit40.Properties;
using System.Collections.Generic;
using System.Linq;
using static CharaEdit40.Define;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace CharaEdit40
{
	public partial class DlgParts : Form
	{
		private const int charaBaseX = 8;	//	リソース特有の番号
		private const int charaBaseY = 8;	//	リソース特有の番号
		private const int charaSize = 16;   //	リソース特有の番号

		private Chara chr;
		private Point pos;
		private bool front = false;
		private bool reEnterTextBox = false;
		/// <summary>
		/// Cursor color index, cycled 1..7 by the timer; values of 4 and up also show the selected
		/// cell.
		/// </summary>
		private int numColor = 7;
		private Pen penCursor = new Pen(Color.Red, 2);
		private Timer timerCursor = new System.Windows.Forms.Timer();
		private Bitmap pc80chara = new Bitmap(256, 256);

		public DlgParts(Chara c, System.Drawing.Point p, bool f)
		{
			InitializeComponent();
			chr = c;
			pos = p;
			front = f;

			using (Pen pen = new Pen(Color.FromArgb(130, 130, 130)))
			using (Graphics g = Graphics.FromImage(pc80chara))
			{
				g.InterpolationMode = InterpolationMode.NearestNeighbor;

				// Scales the 128×128 font to roughly double size, one pixel down, so the glyphs
				// line up with the 16-pixel grid drawn next.
				Rectangle destRect = new Rectangle(0, 1, 257, 257);

				g.DrawImage
				(
					CharaEdit40.Properties.Resources._80font,
					destRect,
					0, 0,
					128, 128,
					GraphicsUnit.Pixel
				);
				g.DrawLine(Pens.Black, 16, 0, 16 * 16, 0);
				for (int y = 16; y < 16 * 16; y += 16)
				{
					g.DrawLine(pen, 0, y, 16 * 16, y);
				}
				for (int x = 16; x < 16 * 16; x += 16)
				{
					g.DrawLine(pen, x, 0, x, 16 * 16);
				}
			}
		}

		private void DlgParts_Load(object sender, EventArgs e)
		{
			// The text box keeps the focus but sits off screen, so typed characters reach
			// textBox_TextChanged without it being seen.
			textBox.Location = new Point(-100000, -100000);
			textBox.Focus();
			ClientSize = new Size((charaBaseX * 2) + (charaSize * 16), (charaBaseY * 2) + (charaSize * 16) + 22);
            labelHelp.Location = new Point(charaBaseX, (charaBaseY * 2) + (charaSize * 16) + 2);
            // Shifts the window so the current character's cell starts at the given point; e.g.
            // code 65 is column 1, row 4, so X moves back 24 and Y back 72.
            pos.X -= ((chr.code % 16) * charaSize) + charaBaseX;
			pos.Y -= ((chr.code / 16) * charaSize) + charaBaseY;
			Location = pos;
			timerCursor.Tick += new EventHandler(OnTickCursor);
			timerCursor.Interval = 50;
			timerCursor.Start();
		}

		[UIPermissionAttribute(SecurityAction.Demand, Window = UIPermissionWindow.AllWindows)]
		protected override bool ProcessDialogKey(Keys keyData)
		{
			//  [Alt]＋数字が押された場合の色替え
			switch (Control.ModifierKeys & Keys.Alt)   //  複数キーの組合せチェック
			{
				// Only Alt combinations are handled; any other key returns false without calling
				// the base method.
				case Keys.Alt:
					switch (keyData & Keys.KeyCode) //  実際に押されたキー
					{
						case Keys.D0:
						case Keys.NumPad0:
							chr.color = ExColor.Black;
							Invalidate();
							return true;

						case Keys.D1:
						case Keys.NumPad1:
							chr.color = ExColor.Blue;
							Invalidate();
							return true;

						case Keys.D2:
						case Keys.NumPad2:
							chr.color = ExColor.Red;
							Invalidate();
							return true;

						case Keys.D3:
						case Keys.NumPad3:
							chr.color = ExColor.Magenta;
							Invalidate();
							return true;

						case Keys.D4:
						case Keys.NumPad4:
							chr.color = ExColor.Green;
							Invalidate();
							return true;

						case Keys.D5:
						case Keys.NumPad5:
							chr.color = ExColor.Cyan;
							Invalidate();
							return true;

						case Keys.D6:
						case Keys.NumPad6:
							chr.color = ExColor.Yellow;
							Invalidate();
							return true;

						case Keys.D7:
						case Keys.NumPad7:
							chr.color = ExColor.White;
							Invalidate();
							return true;

						default:
							break;
					}
					return false;

				default:
					break;
			}
			return false;
		}


		//  タイマー動作
		private void OnTickCursor(object sender, EventArgs e)
		{
			// Cycles 7 → 1 → 2 … → 7, one step per 50 ms tick.
			numColor = (numColor % 7) + 1;
			penCursor.Dispose();
			penCursor = new Pen(MainForm.GetColor((ExColor)numColor), 2);
			Invalidate();
		}

		//  座標値から文字コードを得る関数
		//	計算内容が分らない場合は、文字表と比較しながら計算内容を見てください
		private int GetCharaCode(Point pnt)
		{
			pnt.X -= charaBaseX;
			pnt.Y -= charaBaseY;
			if (pnt.X < 0 || pnt.Y < 0)
			{
				// -100 marks a point off the table; GetCharaRect(-100) gives X -56 and Y -88 (the
				// C# remainder keeps the sign), so the cursor square is drawn off screen.
				return -100;
			}
			pnt.X /= charaSize;
			pnt.Y /= charaSize;
			if (pnt.X >= 16 || pnt.Y >= 16)
			{
				return -100;
			}
			// E.g. client point (40, 75) becomes (32, 67), cell (2, 4), code 2 + 64 = 66.
			return pnt.X + (pnt.Y * 16);
		}

		//  文字コードから座標値を得る
		//	文字コードの計算を逆を行う関数
		private Rectangle GetCharaRect(int code)
		{
			Rectangle rect = new Rectangle();
			rect.X = (code % 16 * charaSize) + charaBaseX;
			rect.Y = (code / 16 * charaSize) + charaBaseY;
			rect.Width = charaSize;
			rect.Height = charaSize;
			return rect;
		}

		//  マウスポインタの位置に四角を描く
		private void DrawMouseCursor(Graphics e)
		{
			//  マウスカーソルの座標から文字コードを計算し、四角を得る
			int code = GetCharaCode(this.PointToClient(System.Windows.Forms.Cursor.Position));
			Rectangle rect = GetCharaRect(code);
			//  ここでは１ドットマージンを与える。もし、マージンを与えたくない場合は、不要である
			rect.Width++;
			rect.Height++;
			e.DrawRectangle(penCursor, rect);
		}

		//  現在の文字位置に四角を描く
		//	反転色でも見えるように灰色の塗りつぶしなのでかならず後でDrawMouseCursor()を呼ぶこと
		private void DrawSelectedCursor(Graphics e)
		{
			// Skipped on ticks 1..3 and drawn on 4..7, so the gray fill blinks.
			if (numColor < 4)
			{
				return;
			}
			Rectangle rect = GetCharaRect(chr.code);
			rect.Width++;
			rect.Height++;
			e.FillRectangle(Brushes.Gray, rect);
		}

		private void DlgParts_Paint(object sender, PaintEventArgs e)
		{
			// Colors whose ExColor value is 2 or less get a white background and the rest black;
			// the help label below follows the same choice.
			Color bg = (int)chr.color <= 2 ? Color.White : Color.Black;

			//  現在の色で背景を塗りつぶし
			e.Graphics.Clear(bg);

			//  左上の一文字分を透過色で塗りつぶす
			Rectangle destRect = new Rectangle(charaBaseX, charaBaseY, charaSize - 4, charaSize - 4);
			MainForm.FillTransparent(e.Graphics, destRect);
			//  文字表全体を現在の色で描画
			destRect = new Rectangle(charaBaseX, charaBaseY, charaSize * 16, charaSize * 16);
			ImageAttributes imgAttr = MainForm.GetImageAttribute(chr.color);
			e.Graphics.DrawImage(
				pc80chara,
				destRect,
				0, 0,
				256, 256,
				GraphicsUnit.Pixel,
				imgAttr
			);

			//  選択されている場合、反転で見えるように色を灰色で背景を塗りつぶす
			DrawSelectedCursor(e.Graphics);
			//  カーソルは常に描く
			DrawMouseCursor(e.Graphics);

			labelHelp.BackColor = bg;
			labelHelp.ForeColor = bg == Color.White ? Color.Black : Color.White;
		}

		private void DlgParts_MouseMove(object sender, MouseEventArgs e)
		{
			Invalidate();
		}

		private void DlgParts_MouseClick(object sender, MouseEventArgs e)
		{
			switch (e.Button)
			{
				case MouseButtons.Left:
					int code = GetCharaCode(PointToClient(Cursor.Position));
					// A click outside the table keeps the old code but still ends the dialog.
					if (code >= 0)
					{
						chr.code = code;
					}
					EndDlg();
					break;
			}
		}

		private void textBox_TextChanged(object sender, EventArgs e)
		{
			// Clearing the text below raises TextChanged again; this flag makes that nested call
			// return at once.
			if (reEnterTextBox)
			{
				return;
			}
			reEnterTextBox = true;
			if (textBox.Text.Length > 0)
			{
				char c = textBox.Text[0];
				// Typing the character that is already selected confirms it; any other character
				// in the 0..255 table only moves the selection there.
				if (chr.code == c)
				{
					EndDlg();
				}
				else
				{
					// Characters outside 0..255 leave the selection as it is but are still
					// cleared.
					if (c < 256)
					{
						chr.code = c;
					}
					textBox.Text = "";
					Invalidate();
				}
			}
			reEnterTextBox = false;
		}

		//  ダイアログを閉じる処理
		private void EndDlg()
		{
			if (front)
			{
				// Passes the edited Chara to MainForm as the front or back character, as chosen by
				// the constructor's flag.
				MainForm.form.SetSelectChara(chr);
			}
			else
			{
				MainForm.form.SetBackChara(chr);
			}
			Close();
		}

		private void DlgParts_KeyUp(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				//  カーソルキーが押された場合の移動
				case Keys.Up:
					// Up and Down stop at the first and last rows. Left and Right step through
					// codes across row ends and stop at 0 and 255; e.g. Left from 16 goes to 15.
					if (chr.code >= 16)
					{
						chr.code -= 16;
					}
					Invalidate();
					break;

				case Keys.Down:
					if (chr.code < (15 * 16))
					{
						chr.code += 16;
					}
					Invalidate();
					break;

				case Keys.Left:
					if (chr.code > 0)
					{
						chr.code -= 1;
					}
					Invalidate();
					break;

				case Keys.Right:
					if (chr.code < (16 * 16) - 1)
					{
						chr.code += 1;
					}
					Invalidate();
					break;

				//  ウィンドウ機能とキーボード機能で重複している機能の代わり
				case Keys.Return:
					EndDlg();
					break;

				//  ウィンドウ機能とキーボード機能で重複している機能の代わり
				case Keys.Escape:
					// Closes without EndDlg, so MainForm is not handed the Chara.
					Close();
					break;

				default:
					break;
			}
		}
	}

    /// <summary>
    /// Builds a j80 cassette byte stream from a data block and a load address; GetBinary returns
    /// the result.
    /// </summary>
    internal class J80cmt
    {

        private byte[] _datas;
        public J80cmt(byte[] datas, ushort start)
        {
            List<byte> b = new List<byte>(datas);
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            using (System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms))
            {
                // Header record: 0x3A, the address high and low bytes, then a check byte that
                // makes those two sum to 0 mod 256; e.g. start 0xC000 gives 3A C0 00 40.
                bw.Write((byte)0x3a);
                bw.Write((byte)(start / 256));
                bw.Write((byte)(start % 256));
                bw.Write(Neg((byte)((start / 256) + (start % 256))));                //  チェックサム部分

                int cur = 0;
                int len = b.Count();
                do
                {
                    // Blocks of up to 255 bytes, each written as 0x3A, count, data, check byte;
                    // e.g. 300 bytes make blocks of 255 and 45. With no data the do-while still
                    // writes one empty block, 3A 00 00.
                    List<byte> l = b.GetRange(cur, ((len - cur) >= 255) ? 255 : (len - cur));
                    cur += l.Count();
                    bw.Write((byte)0x3a);
                    byte check = (byte)l.Count();
                    bw.Write(check);

                    foreach (byte c in l)
                    {
                        check += c;
                        bw.Write(c);
                    }
                    bw.Write(Neg(check));
                }
                while (cur < len);
                bw.Write((byte)0x3a);
                // End marker: 0x3A followed by two zero bytes.
                bw.Write((ushort)0);                                             //  終了

                _datas = ms.ToArray();
            }
        }

        public byte[] GetBinary()
        {
            return _datas;
        }

        private static byte Neg(byte b)
        {
            // Two's complement: ~b + 1 is negative for any b above 0 and the byte cast wraps it,
            // e.g. 0xC0 gives 0x40, while 0 stays 0.
            return (byte)((~b + 1) % 256);
        }
    }
}
