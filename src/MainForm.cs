/*
 * Edits a grid of character cells arranged in layers. Each Layer holds a chrTable of Chara values
 * plus a cached bitmap and thumbnail, and every edit goes through SetCell, which updates one grid
 * entry and redraws only that cell in the bitmap. The canvas paints the visible layers in list
 * order, scaled by zoom. Mouse handlers switch cmd between a resting state (Pen, Select, Move) and
 * a dragging state (PenOn, SelectOn, MoveOn). Each change first calls PushUndo to snapshot the
 * layer list. Files are saved with BinaryFormatter, and the editing layer can be exported as two
 * bytes per cell.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using CharaEdit40.Properties;
using static CharaEdit40.Define;

namespace CharaEdit40
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Set in the constructor; public and static so other classes can reach the running window.
		/// </summary>
		public static MainForm form = null;                 // メインウィンドウ
		private static Bitmap font80 = Resources._80font;   // フォント画像
		/// <summary>
		/// Indexed by the numeric value of ExColor, so entries 0 to 7 must stay in that order;
		/// MakeIcons and pbIcons_MouseDown rely on the same mapping.
		/// </summary>
		private static readonly Color[] colors = { Color.Black, Color.Blue, Color.Red, Color.Magenta, Color.Lime, Color.Cyan, Color.Yellow, Color.White };

		public List<Layer> lsCharas = new List<Layer>();    // レイヤー
		/// <summary>
		/// Index into lsCharas; every handler reads lsCharas[editLayer], so it must stay within
		/// 0..Count-1.
		/// </summary>
		public int editLayer = 0;                           // 編集中レイヤー番号
		public Size szCanvas = new Size(TEXT_WIDTH, TEXT_HEIGHT);
		public Chara chrFront = new Chara('A', ExColor.White);  // 前景文字
		public Chara chrBack = new Chara(0, ExColor.White);     // 背景文字
		public Cmd cmd = Cmd.Pen;                           // 現在のコマンド
		/// <summary>
		/// Each cell is drawn CHIP_SIZE * zoom pixels wide; SetZoom keeps this at 1 or more.
		/// </summary>
		public int zoom = 2;                                // 表示倍率
		public string filename = string.Empty;
		public Point posCursor = new Point(0, 0);           // テキスト入力位置
		public Rectangle rcSelect = Rectangle.Empty;        // 選択範囲
		public Block blkCopy = null;                        // 切り取り・コピーした文字
		private Block blkMove = null;                       // 移動中の文字
		private Point posStart;                             // ドラッグ開始位置
		private Point posLast;                              // ペンの直前位置
		private MouseButtons mbPen;                         // ペンのボタン
		private List<UndoData> lsUndo = new List<UndoData>();
		/// <summary>
		/// True while UpdateLayerList rebuilds the list view, so the ItemChecked and
		/// SelectedIndexChanged handlers ignore the events the rebuild itself raises.
		/// </summary>
		private bool bUpdateList = false;

		public MainForm()
		{
			// InitializeComponent must run before any control is touched. At least one layer must
			// exist before UpdateAll, because UpdateLayerList selects item editLayer (0).
			form = this;
			InitializeComponent();
			pbIcons.Image = MakeIcons();
			Layer ly = new Layer(szCanvas);
			ly.label = "レイヤ1";
			UpdateImage(ly);
			lsCharas.Add(ly);
			SetCmd(Cmd.Pen);
			UpdateAll();
		}

		//--------------------------------------------------------------
		// サムネイルのサイズ
		//--------------------------------------------------------------
		public Size GetThumbSize()
		{
			// Height keeps the canvas aspect ratio at a fixed width: for a 80x25 canvas it is
			// THUMBNAIL_WIDTH*25/80, with integer division. Math.Max stops a very wide canvas from
			// giving a zero height.
			return new Size(THUMBNAIL_WIDTH, Math.Max(1, THUMBNAIL_WIDTH * szCanvas.Height / szCanvas.Width));
		}

		//--------------------------------------------------------------
		// 文字色
		//--------------------------------------------------------------
		public static Color GetColor(ExColor c)
		{
			// Transparent has no entry in colors, so it is shown as gray wherever a solid swatch
			// is needed.
			return c == ExColor.Transparent ? Color.Gray : colors[(int)c];
		}

		//--------------------------------------------------------------
		// 透明色の模様で塗りつぶす
		//--------------------------------------------------------------
		public static void FillTransparent(Graphics g, Rectangle rc)
		{
			using (HatchBrush br = new HatchBrush(HatchStyle.SmallCheckerBoard, Color.Silver, Color.White))
			{
				g.FillRectangle(br, rc);
			}
		}

		//--------------------------------------------------------------
		// フォントの白をその色にする
		//--------------------------------------------------------------
		public static ImageAttributes GetImageAttribute(ExColor c)
		{
			// The matrix multiplies each RGB channel by the target colour and leaves alpha alone,
			// so a white glyph pixel (255,255,255) becomes the target colour and black stays
			// black. With Red (255,0,0) the factors are 1,0,0.
			Color clr = GetColor(c);
			ColorMatrix cm = new ColorMatrix(new float[][]
			{
				new float[] { clr.R / 255f, 0, 0, 0, 0 },
				new float[] { 0, clr.G / 255f, 0, 0, 0 },
				new float[] { 0, 0, clr.B / 255f, 0, 0 },
				new float[] { 0, 0, 0, 1, 0 },
				new float[] { 0, 0, 0, 0, 1 },
			});
			ImageAttributes ia = new ImageAttributes();
			ia.SetColorMatrix(cm);
			return ia;
		}

		//--------------------------------------------------------------
		// 前景文字を設定
		//--------------------------------------------------------------
		public void SetSelectChara(Chara c)
		{
			chrFront = c;
			pbFront.Invalidate();
			pbIcons.Invalidate();
		}

		//--------------------------------------------------------------
		// 背景文字を設定
		//--------------------------------------------------------------
		public void SetBackChara(Chara c)
		{
			chrBack = c;
			pbBack.Invalidate();
		}

		//--------------------------------------------------------------
		// １文字を描く
		//--------------------------------------------------------------
		private static void DrawChara(Graphics g, Chara chr, Rectangle rc)
		{
			// In reverse mode the chip is filled with the character's colour and the glyph and
			// lines are tinted black instead.
			bool rev = (chr.atrb & ATB_REVERSE) != 0;
			ExColor clr = rev ? ExColor.Black : chr.color;
			using (Bitmap bmp = new Bitmap(CHIP_SIZE, CHIP_SIZE))
			using (Graphics gc = Graphics.FromImage(bmp))
			using (SolidBrush br = new SolidBrush(GetColor(chr.color)))
			using (ImageAttributes ia = GetImageAttribute(clr))
			{
				if (rev)
				{
					gc.FillRectangle(br, 0, 0, CHIP_SIZE, CHIP_SIZE);
				}
				// The font sheet is 16 glyphs per row: 'A' (65) takes column 65%16=1 and row
				// 65/16=4, so the source is (CHIP_SIZE, 4*CHIP_SIZE).
				gc.DrawImage(font80, new Rectangle(0, 0, CHIP_SIZE, CHIP_SIZE), (chr.code % 16) * CHIP_SIZE, (chr.code / 16) * CHIP_SIZE, CHIP_SIZE, CHIP_SIZE, GraphicsUnit.Pixel, ia);
				// Over- and underline use the same colour as the glyph, which is black when
				// reversed.
				br.Color = GetColor(clr);
				if ((chr.atrb & ATB_OVERLINE) != 0)
				{
					gc.FillRectangle(br, 0, 0, CHIP_SIZE, 1);
				}
				if ((chr.atrb & ATB_UNDERLINE) != 0)
				{
					gc.FillRectangle(br, 0, CHIP_SIZE - 1, CHIP_SIZE, 1);
				}
				// 拡大はぼかさない
				g.InterpolationMode = InterpolationMode.NearestNeighbor;
				// Nearest-neighbour with a half-pixel offset keeps each scaled font pixel a sharp
				// square that is not shifted by half a pixel.
				g.PixelOffsetMode = PixelOffsetMode.Half;
				g.DrawImage(bmp, rc);
			}
		}

		//--------------------------------------------------------------
		// レイヤー画像の１文字を描き直す
		//--------------------------------------------------------------
		private static void DrawCell(Graphics g, Layer ly, int x, int y)
		{
			Rectangle rc = new Rectangle(x * CHIP_SIZE, y * CHIP_SIZE, CHIP_SIZE, CHIP_SIZE);
			// SourceCopy makes the transparent brush replace the old pixels with alpha 0; under
			// SourceOver it would leave them unchanged. Blending is then restored for the glyph.
			g.CompositingMode = CompositingMode.SourceCopy;
			g.FillRectangle(Brushes.Transparent, rc);
			g.CompositingMode = CompositingMode.SourceOver;
			// Transparent cells stay cleared, so lower layers show through them on the canvas.
			if (ly.chrTable[x, y].color != ExColor.Transparent)
			{
				DrawChara(g, ly.chrTable[x, y], rc);
			}
		}

		//--------------------------------------------------------------
		// レイヤー画像とサムネイルを作り直す
		//--------------------------------------------------------------
		private static void UpdateImage(Layer ly)
		{
			using (Graphics g = Graphics.FromImage(ly.image))
			{
				// Redraws every cell. Used when a layer is new or rebuilt; single edits use
				// SetCell.
				for (int y = 0; y < ly.chrTable.GetLength(ELEMENT_HEIGHT); y++)
				{
					for (int x = 0; x < ly.chrTable.GetLength(ELEMENT_WIDTH); x++)
					{
						DrawCell(g, ly, x, y);
					}
				}
			}
			UpdateThumbnail(ly);
		}

		//--------------------------------------------------------------
		// サムネイルを作り直す
		//--------------------------------------------------------------
		private static void UpdateThumbnail(Layer ly)
		{
			using (Graphics g = Graphics.FromImage(ly.thumbnail))
			{
				// The black fill sits behind transparent cells, so the thumbnail looks like the
				// canvas background.
				g.Clear(Color.Black);
				g.DrawImage(ly.image, 0, 0, ly.thumbnail.Width, ly.thumbnail.Height);
			}
		}

		//--------------------------------------------------------------
		// １文字を書き込む
		//--------------------------------------------------------------
		private static void SetCell(Layer ly, int x, int y, Chara chr)
		{
			// Only the bitmap cell is redrawn; callers must call UpdateThumbnail afterwards, as
			// DrawPen, PasteBlock and MainForm_KeyPress do.
			ly.chrTable[x, y] = chr;
			using (Graphics g = Graphics.FromImage(ly.image))
			{
				DrawCell(g, ly, x, y);
			}
		}

		//--------------------------------------------------------------
		// 色と属性のアイコン
		//--------------------------------------------------------------
		private static Bitmap MakeIcons()
		{
			// A strip of 12 swatches: 0-7 are the palette colours, 8 is the transparent
			// checkerboard, and 9-11 show an 'A' with attribute bit 1<<(i-9) set.
			Bitmap bmp = new Bitmap(SELICON_WIDTH * 12, SELICON_HEIGHT);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				for (int i = 0; i < 12; i++)
				{
					Rectangle rc = new Rectangle(i * SELICON_WIDTH, 0, SELICON_WIDTH, SELICON_HEIGHT);
					if (i < 8)
					{
						using (SolidBrush br = new SolidBrush(GetColor((ExColor)i)))
						{
							g.FillRectangle(br, rc);
						}
					}
					else if (i == 8)
					{
						FillTransparent(g, rc);
					}
					else
					{
						g.FillRectangle(Brushes.Black, rc);
						DrawChara(g, new Chara('A', ExColor.White, 1 << (i - 9)), rc);
					}
				}
			}
			return bmp;
		}

		//--------------------------------------------------------------
		// 表示を全て更新
		//--------------------------------------------------------------
		private void UpdateAll()
		{
			// Also refreshes the title bar, so save, open and undo show the current file name.
			Text = "CharaEdit40 - " + (filename == string.Empty ? "無題" : Path.GetFileName(filename));
			// After a resize, undo or open, the cursor and selection may lie outside the new
			// canvas, so both are clipped here before redrawing.
			if (!InCanvas(posCursor))
			{
				posCursor = Point.Empty;
			}
			rcSelect = Rectangle.Intersect(rcSelect, new Rectangle(Point.Empty, szCanvas));
			SetZoom(zoom);
			UpdateLayerList();
		}

		//--------------------------------------------------------------
		// レイヤー一覧を作り直す
		//--------------------------------------------------------------
		private void UpdateLayerList()
		{
			bUpdateList = true;
			// Items are rebuilt from lsCharas, so thumbnails and checkboxes always match the data
			// after any change.
			lvLayer.BeginUpdate();
			lvLayer.Items.Clear();
			imageListLayer.Images.Clear();
			Size sz = GetThumbSize();
			// ImageList allows at most 256 pixels per side, so a tall thumbnail is cut off at that
			// height.
			imageListLayer.ImageSize = new Size(sz.Width, Math.Min(256, sz.Height));
			for (int i = 0; i < lsCharas.Count; i++)
			{
				imageListLayer.Images.Add(lsCharas[i].thumbnail);
				ListViewItem item = new ListViewItem(lsCharas[i].label, i);
				item.Checked = lsCharas[i].isShow;
				lvLayer.Items.Add(item);
			}
			// Throws if editLayer is outside the rebuilt list, so callers fix editLayer before
			// calling this.
			lvLayer.Items[editLayer].Selected = true;
			lvLayer.EndUpdate();
			bUpdateList = false;
			pbCanvas.Invalidate();
		}

		//--------------------------------------------------------------
		// コマンドの切り替え
		//--------------------------------------------------------------
		private void SetCmd(Cmd c)
		{
			cmd = c;
			btnPen.Checked = c == Cmd.Pen;
			btnSelect.Checked = c == Cmd.Select;
			btnMove.Checked = c == Cmd.Move;
			btnText.Checked = c == Cmd.Text;
			pbCanvas.Invalidate();
		}

		private void btnCmd_Click(object sender, EventArgs e)
		{
			// Any sender other than the first three buttons is treated as the text tool.
			SetCmd(sender == btnPen ? Cmd.Pen : sender == btnSelect ? Cmd.Select : sender == btnMove ? Cmd.Move : Cmd.Text);
		}

		//--------------------------------------------------------------
		// 表示倍率
		//--------------------------------------------------------------
		private void SetZoom(int z)
		{
			zoom = Math.Max(1, z);
			// The canvas control is sized to the whole grid at this zoom, and panelCanvas
			// (AutoScroll) supplies the scroll bars.
			pbCanvas.Size = new Size(szCanvas.Width * CHIP_SIZE * zoom, szCanvas.Height * CHIP_SIZE * zoom);
			pbCanvas.Invalidate();
		}

		private void btnZoomIn_Click(object sender, EventArgs e)
		{
			SetZoom(zoom + 1);
		}

		private void btnZoomOut_Click(object sender, EventArgs e)
		{
			SetZoom(zoom - 1);
		}

		private void btnPixelFit_Click(object sender, EventArgs e)
		{
			SetZoom(1);
		}

		private void btnScreenFit_Click(object sender, EventArgs e)
		{
			// Takes the largest whole zoom that fits both dimensions. If the canvas is larger than
			// the panel the quotient is 0, and SetZoom raises it to 1.
			SetZoom(Math.Min(panelCanvas.ClientSize.Width / (szCanvas.Width * CHIP_SIZE), panelCanvas.ClientSize.Height / (szCanvas.Height * CHIP_SIZE)));
		}

		//--------------------------------------------------------------
		// マウス座標から文字位置を得る
		//--------------------------------------------------------------
		private Point GetCellPos(Point pt)
		{
			double size = CHIP_SIZE * zoom;
			// Floor on a double sends points left of or above the canvas to -1 rather than 0 (int
			// division would give 0), so drags outside the grid are seen as outside. With 16
			// pixels per cell, X=-3 gives -1.
			return new Point((int)Math.Floor(pt.X / size), (int)Math.Floor(pt.Y / size));
		}

		private bool InCanvas(Point pos)
		{
			return new Rectangle(Point.Empty, szCanvas).Contains(pos);
		}

		//--------------------------------------------------------------
		// 前景・背景文字の表示
		//--------------------------------------------------------------
		private void pbChara_Paint(object sender, PaintEventArgs e)
		{
			Chara chr = sender == pbFront ? chrFront : chrBack;
			Rectangle rc = ((Control)sender).ClientRectangle;
			e.Graphics.Clear(Color.Black);
			// The checkerboard marks a transparent choice, since DrawChara would otherwise paint
			// it gray.
			if (chr.color == ExColor.Transparent)
			{
				FillTransparent(e.Graphics, rc);
			}
			DrawChara(e.Graphics, chr, rc);
		}

		//--------------------------------------------------------------
		// 文字選択ダイアログ
		//--------------------------------------------------------------
		private void OpenParts(bool front)
		{
			// Opens at the mouse position; which character the dialog changes depends on front.
			using (DlgParts dlg = new DlgParts(front ? chrFront : chrBack, Cursor.Position, front))
			{
				dlg.StartPosition = FormStartPosition.Manual;   // Load で指定した位置に出す
				dlg.ShowDialog(this);
			}
		}

		private void pbChara_MouseClick(object sender, MouseEventArgs e)
		{
			OpenParts(sender == pbFront);
		}

		private void btnParts_Click(object sender, EventArgs e)
		{
			OpenParts(true);
		}

		//--------------------------------------------------------------
		// 色と属性の選択
		//--------------------------------------------------------------
		private void pbIcons_MouseDown(object sender, MouseEventArgs e)
		{
			// Each swatch is SELICON_WIDTH wide, so the index is the swatch under the pointer.
			// Colours 0-8 replace the colour, 9-11 toggle one attribute bit (index 10 flips 1<<1),
			// and clicks past the strip change nothing.
			int i = e.X / SELICON_WIDTH;
			if (i < 8)
			{
				chrFront.color = (ExColor)i;
			}
			else if (i == 8)
			{
				chrFront.color = ExColor.Transparent;
			}
			else if (i < 12)
			{
				chrFront.atrb ^= 1 << (i - 9);
			}
			SetSelectChara(chrFront);
		}

		private void pbIcons_Paint(object sender, PaintEventArgs e)
		{
			// A frame is drawn around the current colour swatch and around each attribute swatch
			// whose bit is set.
			int n = chrFront.color == ExColor.Transparent ? 8 : (int)chrFront.color;
			for (int i = 0; i < 12; i++)
			{
				if (i == n || (i > 8 && (chrFront.atrb & (1 << (i - 9))) != 0))
				{
					e.Graphics.DrawRectangle(Pens.Gray, i * SELICON_WIDTH, 0, SELICON_WIDTH - 1, SELICON_HEIGHT - 1);
					e.Graphics.DrawRectangle(Pens.White, i * SELICON_WIDTH + 1, 1, SELICON_WIDTH - 3, SELICON_HEIGHT - 3);
				}
			}
		}

		//--------------------------------------------------------------
		// キャンバスの描画
		//--------------------------------------------------------------
		private void pbCanvas_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			int size = CHIP_SIZE * zoom;
			g.Clear(Color.Black);
			g.InterpolationMode = InterpolationMode.NearestNeighbor;
			g.PixelOffsetMode = PixelOffsetMode.Half;
			foreach (Layer ly in lsCharas)
			{
				if (ly.isShow)
				{
					// Layers are drawn in list order, so a later layer covers an earlier one
					// except where its cells are transparent.
					g.DrawImage(ly.image, 0, 0, ly.image.Width * zoom, ly.image.Height * zoom);
				}
			}
			// During a move the dashed outline follows the dragged block instead of the original
			// selection.
			Rectangle rc = rcSelect;
			if (blkMove != null)
			{
				rc.Location = blkMove.offsetPos;
				g.DrawImage(blkMove.image, rc.X * size, rc.Y * size, blkMove.image.Width * zoom, blkMove.image.Height * zoom);
			}
			// Default offset so the one-pixel outlines land on whole pixels; the -1 keeps them
			// inside the cell area.
			g.PixelOffsetMode = PixelOffsetMode.Default;
			if (!rc.IsEmpty)
			{
				using (Pen pen = new Pen(Color.Red))
				{
					pen.DashStyle = DashStyle.Dash;
					g.DrawRectangle(pen, rc.X * size, rc.Y * size, rc.Width * size - 1, rc.Height * size - 1);
				}
			}
			if (cmd == Cmd.Text)
			{
				g.DrawRectangle(Pens.Yellow, posCursor.X * size, posCursor.Y * size, size - 1, size - 1);
			}
		}

		//--------------------------------------------------------------
		// キャンバスのマウス操作
		//--------------------------------------------------------------
		private void pbCanvas_MouseDown(object sender, MouseEventArgs e)
		{
			Point pos = GetCellPos(e.Location);
			switch (cmd)
			{
				case Cmd.Pen:
					// Undo is pushed once per stroke, so one undo removes the whole drag. The
					// pressed button picks front or back character in DrawPen.
					PushUndo();
					mbPen = e.Button;
					posLast = pos;
					cmd = Cmd.PenOn;
					DrawPen(pos);
					break;

				case Cmd.Select:
					cmd = Cmd.SelectOn;
					posStart = pos;
					SetSelect(pos);
					break;

				case Cmd.Move:
					if (rcSelect.Contains(pos))
					{
						PushUndo();
						// Passing editLayer makes MakeBlock cut, so the original area is already
						// filled with the back character while the block is dragged.
						blkMove = MakeBlock(editLayer);
						blkMove.offsetPos = rcSelect.Location;
						posStart = pos;
						cmd = Cmd.MoveOn;
					}
					break;

				case Cmd.Text:
					if (InCanvas(pos))
					{
						posCursor = pos;
					}
					// The form has KeyPreview on, so MainForm_KeyPress sees keys typed into this
					// box first.
					tbText.Focus();     // 画面外のテキストボックスで入力を受ける
					break;
			}
			pbCanvas.Invalidate();
		}

		private void pbCanvas_MouseMove(object sender, MouseEventArgs e)
		{
			Point pos = GetCellPos(e.Location);
			switch (cmd)
			{
				case Cmd.PenOn:
					DrawPen(pos);
					break;

				case Cmd.SelectOn:
					SetSelect(pos);
					break;

				case Cmd.MoveOn:
					// The block offset is the selection origin plus the drag distance in cells.
					blkMove.offsetPos = new Point(rcSelect.X + pos.X - posStart.X, rcSelect.Y + pos.Y - posStart.Y);
					break;

				// Outside a drag nothing changes, so no repaint is requested.
				default:
					return;
			}
			pbCanvas.Invalidate();
		}

		private void pbCanvas_MouseUp(object sender, MouseEventArgs e)
		{
			switch (cmd)
			{
				case Cmd.PenOn:
					DrawPen(GetCellPos(e.Location));
					cmd = Cmd.Pen;
					// The list view is only rebuilt when the stroke ends, not on every mouse move.
					UpdateLayerList();
					break;

				case Cmd.SelectOn:
					cmd = Cmd.Select;
					break;

				case Cmd.MoveOn:
					// Drops the block at its dragged position; PasteBlock also moves the selection
					// there.
					PasteBlock(blkMove, blkMove.offsetPos);
					blkMove = null;
					cmd = Cmd.Move;
					break;
			}
			pbCanvas.Invalidate();
		}

		//--------------------------------------------------------------
		// ペンで直前の位置からの文字を書く
		//--------------------------------------------------------------
		private void DrawPen(Point pos)
		{
			Chara chr = mbPen == MouseButtons.Left ? chrFront : chrBack;
			Layer ly = lsCharas[editLayer];
			// Steps along the longer axis so the line has no gaps. From (0,0) to (4,2), n=4 gives
			// (0,0),(1,0),(2,1),(3,1),(4,2). On the first call posLast equals pos and the same
			// cell is simply written twice.
			int n = Math.Max(1, Math.Max(Math.Abs(pos.X - posLast.X), Math.Abs(pos.Y - posLast.Y)));
			for (int i = 0; i <= n; i++)
			{
				Point p = new Point(posLast.X + (pos.X - posLast.X) * i / n, posLast.Y + (pos.Y - posLast.Y) * i / n);
				// Points off the canvas are skipped, so a stroke may leave and re-enter the grid.
				if (InCanvas(p))
				{
					SetCell(ly, p.X, p.Y, chr);
				}
			}
			UpdateThumbnail(ly);
			posLast = pos;
		}

		//--------------------------------------------------------------
		// 開始位置から pos までを選択範囲にする
		//--------------------------------------------------------------
		private void SetSelect(Point pos)
		{
			// The +1 makes both end cells part of the selection: start (2,3) and pos (0,1) give
			// X=0, Y=1, width 3, height 3. The intersect clips drags past the edge.
			Rectangle rc = Rectangle.FromLTRB(Math.Min(posStart.X, pos.X), Math.Min(posStart.Y, pos.Y), Math.Max(posStart.X, pos.X) + 1, Math.Max(posStart.Y, pos.Y) + 1);
			rcSelect = Rectangle.Intersect(rc, new Rectangle(Point.Empty, szCanvas));
		}

		//--------------------------------------------------------------
		// 選択範囲を Block にする (n >= 0 なら切り取り)
		//--------------------------------------------------------------
		private Block MakeBlock(int n)
		{
			Block blk = new Block(n, rcSelect);
			// Always reads from the editing layer, whatever n is.
			Layer ly = lsCharas[editLayer];
			for (int y = 0; y < rcSelect.Height; y++)
			{
				for (int x = 0; x < rcSelect.Width; x++)
				{
					blk.chrTable[x, y] = ly.chrTable[rcSelect.X + x, rcSelect.Y + y];
					if (n >= 0)
					{
						// A cut fills the area with the back character, not with blank cells.
						SetCell(ly, rcSelect.X + x, rcSelect.Y + y, chrBack);
					}
				}
			}
			// The Block is drawn like a Layer, so its bitmap can be painted as the move preview.
			UpdateImage(blk);
			UpdateThumbnail(ly);
			return blk;
		}

		//--------------------------------------------------------------
		// Block を pos に書き込む
		//--------------------------------------------------------------
		private void PasteBlock(Block blk, Point pos)
		{
			Layer ly = lsCharas[editLayer];
			for (int y = 0; y < blk.chrTable.GetLength(ELEMENT_HEIGHT); y++)
			{
				for (int x = 0; x < blk.chrTable.GetLength(ELEMENT_WIDTH); x++)
				{
					// Cells that fall off the canvas are dropped, so pasting near an edge writes
					// only the overlap.
					if (InCanvas(new Point(pos.X + x, pos.Y + y)))
					{
						SetCell(ly, pos.X + x, pos.Y + y, blk.chrTable[x, y]);
					}
				}
			}
			UpdateThumbnail(ly);
			// The selection becomes the pasted area, clipped to the canvas, so a later move or
			// copy acts on it.
			rcSelect = Rectangle.Intersect(new Rectangle(pos, blk.range.Size), new Rectangle(Point.Empty, szCanvas));
			UpdateLayerList();
		}

		private void menuCut_Click(object sender, EventArgs e)
		{
			if (!rcSelect.IsEmpty)
			{
				PushUndo();
				blkCopy = MakeBlock(editLayer);
				UpdateLayerList();
			}
		}

		private void menuCopy_Click(object sender, EventArgs e)
		{
			if (!rcSelect.IsEmpty)
			{
				// -1 only copies, so the layer is unchanged and no undo is pushed.
				blkCopy = MakeBlock(-1);
			}
		}

		private void menuPaste_Click(object sender, EventArgs e)
		{
			if (blkCopy != null)
			{
				PushUndo();
				PasteBlock(blkCopy, rcSelect.Location);
			}
		}

		//--------------------------------------------------------------
		// テキスト入力
		//--------------------------------------------------------------
		private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only printable codes up to 0xFF are taken, since the font sheet has 16x16 = 256
			// glyphs. Keys are ignored unless the text tool is active and the hidden box has
			// focus.
			if (cmd != Cmd.Text || !tbText.Focused || e.KeyChar < ' ' || e.KeyChar > 0xFF)
			{
				return;
			}
			PushUndo();
			Layer ly = lsCharas[editLayer];
			// The typed character uses the front character's colour and attributes.
			SetCell(ly, posCursor.X, posCursor.Y, new Chara(e.KeyChar, chrFront.color, chrFront.atrb));
			UpdateThumbnail(ly);
			posCursor.X++;
			// The cursor wraps to the next row, and from the last row back to the top: on an 80x25
			// canvas, (79,24) goes to (0,0).
			if (posCursor.X >= szCanvas.Width)
			{
				posCursor.X = 0;
				posCursor.Y = (posCursor.Y + 1) % szCanvas.Height;
			}
			e.Handled = true;
			UpdateLayerList();
		}

		//--------------------------------------------------------------
		// レイヤー操作
		//--------------------------------------------------------------
		private void lvLayer_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!bUpdateList && lvLayer.SelectedIndices.Count > 0)
			{
				editLayer = lvLayer.SelectedIndices[0];
			}
		}

		private void lvLayer_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			if (!bUpdateList)
			{
				PushUndo();
				// Only visibility changes here; the thumbnail and bitmap stay as they are.
				lsCharas[e.Item.Index].isShow = e.Item.Checked;
				pbCanvas.Invalidate();
			}
		}

		private void lvLayer_AfterLabelEdit(object sender, LabelEditEventArgs e)
		{
			// Label is null when the edit is cancelled, so the old name is kept.
			if (e.Label != null)
			{
				lsCharas[e.Item].label = e.Label;
			}
		}

		private void btnAddLayer_Click(object sender, EventArgs e)
		{
			PushUndo();
			Layer ly = new Layer(szCanvas);
			// Named by count, so names can repeat after a layer has been deleted.
			ly.label = "レイヤ" + (lsCharas.Count + 1);
			UpdateImage(ly);
			// Inserted just after the current layer, which becomes the editing layer.
			lsCharas.Insert(++editLayer, ly);
			UpdateAll();
		}

		private void btnDelLayer_Click(object sender, EventArgs e)
		{
			// At least one layer always remains; menuUndo and OpenFile read the canvas size from
			// lsCharas[0].
			if (lsCharas.Count > 1)
			{
				PushUndo();
				lsCharas.RemoveAt(editLayer);
				editLayer = Math.Min(editLayer, lsCharas.Count - 1);
				UpdateAll();
			}
		}

		//--------------------------------------------------------------
		// アンドゥ
		//--------------------------------------------------------------
		private void PushUndo()
		{
			UndoData ud = new UndoData();
			// Each layer is rebuilt with the Layer copy constructor, so the snapshot is a separate
			// list from the one being edited.
			ud.lsCharas = lsCharas.ConvertAll(ly => new Layer(ly));
			ud.editLayer = editLayer;
			ud.filename = filename;
			ud.posCursor = posCursor;
			lsUndo.Add(ud);
		}

		private void menuUndo_Click(object sender, EventArgs e)
		{
			if (lsUndo.Count > 0)
			{
				UndoData ud = lsUndo[lsUndo.Count - 1];
				lsUndo.RemoveAt(lsUndo.Count - 1);
				lsCharas = ud.lsCharas;
				editLayer = ud.editLayer;
				filename = ud.filename;
				posCursor = ud.posCursor;
				// The snapshot stores no canvas size; it is read back from the first layer's grid
				// so an undone resize restores the old size.
				szCanvas = new Size(lsCharas[0].chrTable.GetLength(ELEMENT_WIDTH), lsCharas[0].chrTable.GetLength(ELEMENT_HEIGHT));
				UpdateAll();
			}
		}

		//--------------------------------------------------------------
		// 新しいサイズでレイヤーを作り直す
		//--------------------------------------------------------------
		private List<Layer> RemakeLayers(List<Layer> src)
		{
			List<Layer> ls = new List<Layer>();
			foreach (Layer old in src)
			{
				// Uses the current szCanvas, so callers must set it before calling. Cells inside
				// both sizes are copied; growing leaves new cells as the Layer constructor makes
				// them, and shrinking drops cells.
				Layer ly = new Layer(szCanvas);
				ly.isShow = old.isShow;
				ly.label = old.label;
				for (int y = 0; y < Math.Min(szCanvas.Height, old.chrTable.GetLength(ELEMENT_HEIGHT)); y++)
				{
					for (int x = 0; x < Math.Min(szCanvas.Width, old.chrTable.GetLength(ELEMENT_WIDTH)); x++)
					{
						ly.chrTable[x, y] = old.chrTable[x, y];
					}
				}
				UpdateImage(ly);
				ls.Add(ly);
			}
			return ls;
		}

		public void ChangeCanvasSize(Size sz)
		{
			PushUndo();
			szCanvas = sz;
			lsCharas = RemakeLayers(lsCharas);
			UpdateAll();
		}

		private void menuCanvasSize_Click(object sender, EventArgs e)
		{
			// The size goes to the dialog and comes back through the same static field; it is only
			// applied on OK.
			DlgCanvasSize.sizeCanvas = szCanvas;
			using (DlgCanvasSize dlg = new DlgCanvasSize())
			{
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					ChangeCanvasSize(DlgCanvasSize.sizeCanvas);
				}
			}
		}

		//--------------------------------------------------------------
		// 保存と読み込み
		//--------------------------------------------------------------
		public void SaveFile(string path)
		{
			SaveData data = new SaveData();
			data.lsCharas = lsCharas;
			data.editLayer = editLayer;
			using (FileStream fs = new FileStream(path, FileMode.Create))
			{
				// Stores the live layer list and editing index; the canvas size is taken from the
				// grids when the file is read back.
				new BinaryFormatter().Serialize(fs, data);
			}
			filename = path;
			UpdateAll();
		}

		public void OpenFile(string path)
		{
			SaveData data;
			using (FileStream fs = new FileStream(path, FileMode.Open))
			{
				// Read before PushUndo, so a failed read throws before the history or document
				// changes.
				data = (SaveData)new BinaryFormatter().Deserialize(fs);
			}
			PushUndo();
			szCanvas = new Size(data.lsCharas[0].chrTable.GetLength(ELEMENT_WIDTH), data.lsCharas[0].chrTable.GetLength(ELEMENT_HEIGHT));
			// Layers are rebuilt at the file's size so their bitmaps and thumbnails are redrawn
			// from the grids.
			lsCharas = RemakeLayers(data.lsCharas);
			editLayer = data.editLayer;
			filename = path;
			UpdateAll();
		}

		private void menuSave_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Filter = "データファイル (*.dat)|*.dat|すべてのファイル (*.*)|*.*";
				// The dialog starts with the current file name and always asks, even when a name
				// is already known.
				dlg.FileName = Path.GetFileName(filename);
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					SaveFile(dlg.FileName);
				}
			}
		}

		private void menuOpen_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = "データファイル (*.dat)|*.dat|すべてのファイル (*.*)|*.*";
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					OpenFile(dlg.FileName);
				}
			}
		}

		//--------------------------------------------------------------
		// バイナリ出力
		//--------------------------------------------------------------
		private void menuExport_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog sfd = new SaveFileDialog())
			{
				sfd.Filter = "バイナリ (*.bin)|*.bin|M88 (*.t88)|*.t88|j80 (*.cmt)|*.cmt|すべてのファイル (*.*)|*.*";
				if (sfd.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				using (DlgExpBinary dlg = new DlgExpBinary())
				{
					// Two bytes per cell: one for the code, one for colour and attributes.
					dlg.sizeData = szCanvas.Width * szCanvas.Height * 2;
					dlg.tbType.Text = lsCharas[editLayer].label + " (" + szCanvas.Width + "x" + szCanvas.Height + ")";
					dlg.lbPath.Text = sfd.FileName;
					if (dlg.ShowDialog(this) == DialogResult.OK)
					{
						ExportFile(dlg);
					}
				}
			}
		}

		public void ExportFile(DlgExpBinary dlg)
		{
			Layer ly = lsCharas[editLayer];
			byte[] data = new byte[szCanvas.Width * szCanvas.Height * 2];
			for (int y = 0; y < szCanvas.Height; y++)
			{
				for (int x = 0; x < szCanvas.Width; x++)
				{
					Chara c = ly.chrTable[x, y];
					// Row-major, two bytes per cell: on an 80-wide canvas cell (3,1) starts at
					// (80+3)*2 = 166.
					int i = ((y * szCanvas.Width) + x) * 2;
					data[i] = (byte)c.code;
					// Colour goes in the high bits (Red, index 2, gives 2<<5 = 0x40) OR'd with the
					// attribute bits; transparent cells use ATB_TRANSPARENT in place of a colour.
					data[i + 1] = (byte)((c.color == ExColor.Transparent ? ATB_TRANSPARENT : (int)c.color << 5) | c.atrb);
				}
			}
			ushort top = (ushort)dlg.numUDTopAddress.Value;
			// Formats 2 and 3 wrap the cell data with the start address via GetBinary; every other
			// choice writes the raw buffer.
			switch (dlg.cbOutputFormat.SelectedIndex)
			{
				case 2:
					data = new M88t88(data, top, Path.GetFileNameWithoutExtension(dlg.lbPath.Text)).GetBinary();
					break;

				case 3:
					data = new J80cmt(data, top).GetBinary();
					break;
			}
			File.WriteAllBytes(dlg.lbPath.Text, data);
		}

		private void menuExit_Click(object sender, EventArgs e)
		{
			// Closes the main window, which ends the program.
			Close();
		}
	}
}
