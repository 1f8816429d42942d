/*
 * Holds the data model of a character-grid editor. Define packs a cell's palette colour into bits
 * 5 to 7, a transparent flag into bit 4 and line and reverse attributes into bits 0 to 2. Chara is
 * one cell. Layer pairs a [x, y] table of cells with a rendered bitmap and a thumbnail. Block is a
 * Layer cut from a given layer and position. SaveData and UndoData carry a list of layers for
 * saving and undo. Creating a Layer reads the thumbnail size from MainForm.form, so that form must
 * exist first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace CharaEdit40
{
	public class Define
	{
		/// <summary>
		/// Pixels per cell on each axis of a layer's bitmap; for example, a 40 by 25 table gives a
		/// 320 by 200 image.
		/// </summary>
		public const int CHIP_SIZE      = 8;            // 文字の大きさ
		public const int TEXT_WIDTH     = 40;
		public const int TEXT_HEIGHT    = 25;
		/// <summary>
		/// Dimension indexes passed to GetLength on a chrTable, whose first index is x and second
		/// is y.
		/// </summary>
		public const int ELEMENT_WIDTH  = 0;
		public const int ELEMENT_HEIGHT = 1;
		public const int SELICON_WIDTH  = 20;           // 色や属性のアイコン
		public const int SELICON_HEIGHT = 20;
		public const int THUMBNAIL_WIDTH = 80;          // 履歴のサムネイル画像サイズ

		public const int ATB_BLACK      = 0;            // 文字色定義パレット
		/// <summary>
		/// Colour index 0 to 7 shifted left by 5, so ATB_WHITE is 224; it can be ORed with the
		/// bit-4 transparent flag (16) and the low attribute bits without overlap.
		/// </summary>
		public const int ATB_BLUE       = ATB_BLACK  + (1 << 5);
		public const int ATB_RED        = ATB_BLACK  + (2 << 5);
		public const int ATB_MAGENTA    = ATB_BLACK  + (3 << 5);
		public const int ATB_GREEN      = ATB_BLACK  + (4 << 5);
		public const int ATB_CYAN       = ATB_BLACK  + (5 << 5);
		public const int ATB_YELLOW     = ATB_BLACK  + (6 << 5);
		public const int ATB_WHITE      = ATB_BLACK  + (7 << 5);

		public const int ATB_TRANSPARENT= ATB_BLACK  + (1 << 4);

		public const int ATB_NORMAL     = 0;            //　属性ビット
		/// <summary>
		/// Single bits that can be combined; for example, ATB_RED | ATB_UNDERLINE is 64 + 2 = 66.
		/// </summary>
		public const int ATB_OVERLINE   = ATB_NORMAL    + (1 << 0);
		public const int ATB_UNDERLINE  = ATB_NORMAL    + (1 << 1);
		public const int ATB_REVERSE    = ATB_NORMAL    + (1 << 2);


		public enum Cmd
		{
			Pen = 0,				// ペン
			PenOn,
			Select,					// 範囲選択
			SelectOn,
			SelectMove,
			Move,					// 移動
			MoveOn,
			Text,					// テキスト入力
			DlgPattern,				// ダイアログ
		};

		/// <summary>
		/// Members 0 to 7 follow the same order as the ATB_ colours, so each ATB value equals the
		/// member times 32; Transparent is -1, outside that range.
		/// </summary>
		public enum ExColor
		{
			Black  = 0,
			Blue,
			Red,
			Magenta,
			Green,
			Cyan,
			Yellow,
			White,

			Transparent = -1
		};
	}

	//--------------------------------------------------------------
	// １文字
	//--------------------------------------------------------------
	[Serializable()]
	public struct Chara
	{
		public int code;
		public Define.ExColor color;		// 文字色
		public int atrb;					// 文字属性

		/// <summary>
		/// With all parameters omitted, this builds a transparent cell with code 0. In C#, a bare
		/// new Chara() or a fresh array element is zeroed instead, which gives ExColor.Black.
		/// </summary>
		public Chara(int cd = 0, Define.ExColor clr = Define.ExColor.Transparent, int atr = 0)
		{
			code = cd;
			color = clr;
			atrb = atr;
		}

		/// <summary>
		/// Chara is a value type, so plain assignment already copies all three fields; this only
		/// spells the copy out.
		/// </summary>
		public Chara(Chara src) : this(src.code, src.color, src.atrb)
		{
		}
	};

	//--------------------------------------------------------------
	// CharaEditで扱うひとつの画面の状態
	//--------------------------------------------------------------
	[Serializable()]
	public class Layer
	{
		/// <summary>
		/// Indexed [x, y], so GetLength(ELEMENT_WIDTH) is the width in cells.
		/// </summary>
		public Chara[,] chrTable = null;            // 文字画面
		/// <summary>
		/// Sized CHIP_SIZE pixels per cell by the sizing constructor.
		/// </summary>
		public Image image = null;                  // 文字列を画像化したもの
		public Image thumbnail = null;              // 文字列を画像化したもの

		/// <summary>
		/// Data saved without these fields gets the defaults from OnDeserializing, since the
		/// initializers do not run on loading.
		/// </summary>
		[OptionalField()]
		public bool isShow = true;					// 表層の状態
		[OptionalField()]
		public string label = string.Empty;			// ラベル文字列

		//--------------------------------------------------------------
		// 読み込み前の既定値
		//--------------------------------------------------------------
		[OnDeserializing()]
		private void OnDeserializing(StreamingContext context)
		{
			isShow = true;
			label = string.Empty;
		}

		public Layer()
		{
		}

		//--------------------------------------------------------------
		// Size指定でのnew
		//--------------------------------------------------------------
		public Layer(Size sz) : this(sz.Width, sz.Height)
		{
		}

		/// <summary>
		/// The table is indexed [x, y], so dimension ELEMENT_WIDTH is the width. MainForm.form must
		/// already exist, since the thumbnail size is read from it.
		/// </summary>
		public Layer(int w, int h)
		{
			chrTable = new Chara[w, h];
			Size szThumb = MainForm.form.GetThumbSize();
			thumbnail = new Bitmap(szThumb.Width, szThumb.Height);
			image = new Bitmap(w * Define.CHIP_SIZE, h * Define.CHIP_SIZE);
			// Every cell starts as code 0 in White; without this loop the zeroed array would hold
			// Black cells.
			Chara work = new Chara(0, Define.ExColor.White);
			for (int y = 0; y < h; y++)
			{
				for (int x = 0; x < w; x++)
				{
					chrTable[x, y] = work;
				}
			}
		}

		//--------------------------------------------------------------
		// コピーコンストラクタ
		//--------------------------------------------------------------
		public Layer(Layer src) : this(src.chrTable.GetLength(Define.ELEMENT_WIDTH), src.chrTable.GetLength(Define.ELEMENT_HEIGHT))
		{
			this.isShow = src.isShow;
			this.label = src.label;
			for (int y = 0; y < src.chrTable.GetLength(Define.ELEMENT_HEIGHT); y++)
			{
				for (int x = 0; x < src.chrTable.GetLength(Define.ELEMENT_WIDTH); x++)
				{
					// The bounds come from src, which match this table because the chained
					// constructor allocated it from src's dimensions.
					chrTable[x, y] = new Chara(src.chrTable[x, y]);
				}
			}
			// The chained constructor has already made blank bitmaps, so they are disposed before
			// being replaced by copies of src's images; src.image and src.thumbnail must be
			// non-null here.
			if (image != null) image.Dispose();
			image = new Bitmap(src.image);
			if (thumbnail != null) thumbnail.Dispose();
			thumbnail = new Bitmap(src.thumbnail);
		}
	};

	//--------------------------------------------------------------
	// 他の画面に貼り付ける為の文字列の保存
	//--------------------------------------------------------------
	public class Block : Layer
	{
		/// <summary>
		/// Its size equals the block's table size in cells, and its location starts equal to
		/// offsetPos.
		/// </summary>
		public Rectangle range;
		public Point offsetPos;
		/// <summary>
		/// Stays -1 when the parameterless constructor is used.
		/// </summary>
		public int layer = -1;							// 切り出し元のレイヤ番号

		//--------------------------------------------------------------
		// コンストラクタ
		//--------------------------------------------------------------
		public Block() : base()
		{
		}

		//--------------------------------------------------------------
		// コンストラクタ
		//--------------------------------------------------------------
		public Block(int n, Rectangle rc) : this(n, rc.Location, rc.Size)
		{
		}

		//--------------------------------------------------------------
		// コンストラクタ
		//--------------------------------------------------------------
		public Block(int n, int x, int y, int w, int h) : this(n, new Point(x, y), new Size(w, h))
		{
		}

		//--------------------------------------------------------------
		// コンストラクタ
		//--------------------------------------------------------------
		public Block(int n, Point pos, Size sz) : base(sz)
		{
			this.layer = n;
			this.offsetPos = pos;
			this.range = new Rectangle(pos, sz);
		}

		//--------------------------------------------------------------
		// コピーコンストラクタ
		//--------------------------------------------------------------
		public Block(Block src) : base(src)
		{
			this.layer = src.layer;
			this.offsetPos = src.offsetPos;
			this.range = src.range;
		}
	};

	//--------------------------------------------------------------
	// セーブ情報
	//--------------------------------------------------------------
	[Serializable()]
	public class SaveData
	{
		public List<Layer> lsCharas { get; set; }       // 保存対象のレイヤー

		public int editLayer { get; set; }              // 編集中レイヤー番号

		public SaveData()
		{
		}
	};

	//--------------------------------------------------------------
	// アンドゥ用データ
	//--------------------------------------------------------------
	public class UndoData : SaveData
	{
		public string filename { get; set; }        // ファイル名
		public Point posCursor { get; set; }        // カーソル位置
		public UndoData()
		{
		}
	};

	class BufferedListView : ListView
	{
		public BufferedListView()
		{
			DoubleBuffered = true;
		}

		/// <summary>
		/// Reads always return true, and every write, including the constructor's, is discarded.
		/// </summary>
		protected override bool DoubleBuffered
		{
			set { return; }			// 無効にする
			get { return true; }	// 常に有効とする
		}
	}

} // end of namespace
