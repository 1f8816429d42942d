/*
 * Holds the reflection and input helpers that the other test classes import statically, plus tests
 * of the main editor window. Call and Field reach private handlers and controls by name. Drag,
 * Icon and Click fake mouse and button input in cell or icon units, and Pixel and Canvas read back
 * a layer bitmap or a full repaint of the canvas. The tests cover start-up state, the character
 * picker, zoom, the pen, colour and attribute icons, and typing text.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CharaEdit40;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// 'A' (0x41) in the font: pixel (2, 0) is lit, (0, 0) and the bottom row are not.
public class MainFormTests
{
	/// <summary>
	/// Binding flags that let reflection find private as well as public instance members.
	/// </summary>
	const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	internal static object Call(object o, string name, params object[] args)
	{
		return o.GetType().GetMethod(name, All).Invoke(o, args);
	}

	internal static T Field<T>(object o, string name)
	{
		return (T)o.GetType().GetField(name, All).GetValue(o);
	}

	// a press, moves and a release of the canvas, in cells at the current zoom
	internal static void Drag(MainForm f, MouseButtons b, params Point[] cells)
	{
		// Size of one cell in screen pixels at the current zoom.
		int size = Define.CHIP_SIZE * f.zoom;
		// Runs one step more than there are cells: step 0 presses at the first cell, middle steps
		// move, and the last step releases on the last cell again, so a single cell gives just a
		// press and a release.
		for (int i = 0; i <= cells.Length; i++)
		{
			Point p = cells[Math.Min(i, cells.Length - 1)];
			// Adding 1 puts the pointer just inside the cell's top-left corner; with 16-pixel
			// cells, for example, cell (2,1) is pressed at (33, 17).
			MouseEventArgs e = new MouseEventArgs(b, 1, p.X * size + 1, p.Y * size + 1, 0);
			Call(f, i == 0 ? "pbCanvas_MouseDown" : i < cells.Length ? "pbCanvas_MouseMove" : "pbCanvas_MouseUp", null, e);
		}
	}

	internal static void Click(object f, string handler, string button)
	{
		// Passes the named control as the sender, so a handler shared by several buttons can tell
		// which one was pressed.
		Call(f, handler, Field<object>(f, button), EventArgs.Empty);
	}

	static void Icon(MainForm f, int i)
	{
		// Presses 5 pixels inside icon i of the icon strip.
		Call(f, "pbIcons_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, i * Define.SELICON_WIDTH + 5, 5, 0));
	}

	static Color Pixel(Layer ly, int cx, int cy, int x, int y)
	{
		// Reads the unzoomed layer bitmap at pixel (x, y) of cell (cx, cy), one CHIP_SIZE square
		// per cell.
		return ((Bitmap)ly.image).GetPixel(cx * Define.CHIP_SIZE + x, cy * Define.CHIP_SIZE + y);
	}

	internal static Bitmap Canvas(MainForm f)
	{
		// Paints the whole canvas into an off-screen bitmap of the zoomed size, so tests see layer
		// order, visibility and zoom as drawn.
		Bitmap bmp = new Bitmap(f.szCanvas.Width * Define.CHIP_SIZE * f.zoom, f.szCanvas.Height * Define.CHIP_SIZE * f.zoom);
		using (Graphics g = Graphics.FromImage(bmp))
		{
			Call(f, "pbCanvas_Paint", null, new PaintEventArgs(g, new Rectangle(Point.Empty, bmp.Size)));
		}
		return bmp;
	}

	[Fact]
	public void StartShowsOneLayerAndDrawsItsCells()
	{
		MainForm f = new MainForm();
		// The newest MainForm is kept in a static field shared by every test, which is why tests
		// in this assembly do not run in parallel.
		Assert.Same(f, MainForm.form);
		Assert.Single(f.lsCharas);
		Assert.Equal(new Size(40, 25), f.szCanvas);
		Assert.Equal(new Size(80, 50), f.lsCharas[0].thumbnail.Size);
		f.SetSelectChara(new Chara('A', Define.ExColor.Cyan));
		Drag(f, MouseButtons.Left, new Point(2, 1));
		Assert.Equal(Color.Cyan.ToArgb(), Pixel(f.lsCharas[0], 2, 1, 2, 0).ToArgb());
		Assert.Equal(0, Pixel(f.lsCharas[0], 2, 1, 0, 0).A);
		// At the default zoom of 2, font pixel (2,0) of cell (2,1) is screen pixel ((2 × 8 + 2) ×
		// 2, 8 × 2) = (36, 16).
		Assert.Equal(Color.Cyan.ToArgb(), Canvas(f).GetPixel((2 * 8 + 2) * 2, 8 * 2).ToArgb());
	}

	[Fact]
	public void PickerResultReachesFrontAndBack()
	{
		MainForm f = new MainForm();
		// With true the picker sets the front character, and with false (below) the back one; the
		// result reaches f even though f is not passed in.
		DlgParts dlg = new DlgParts(new Chara('A', Define.ExColor.Red), new Point(300, 300), true);
		dlg.Show();
		Call(dlg, "DlgParts_KeyUp", null, new KeyEventArgs(Keys.Right));
		Call(dlg, "DlgParts_KeyUp", null, new KeyEventArgs(Keys.Down));
		// Right then Down from 'A' moves one code right and one row of 16 down, so Return picks
		// 'B' + 16, keeps red, and stops the cursor blink timer.
		Call(dlg, "DlgParts_KeyUp", null, new KeyEventArgs(Keys.Return));
		Assert.Equal('B' + 16, f.chrFront.code);
		Assert.Equal(Define.ExColor.Red, f.chrFront.color);
		Assert.False(Field<Timer>(dlg, "timerCursor").Enabled);

		dlg = new DlgParts(f.chrBack, new Point(300, 300), false);
		dlg.Show();
		TextBox tb = Field<TextBox>(dlg, "textBox");
		tb.Text = "x";
		// The first text of x leaves the back code at 0; only after the text changes to a
		// non-ASCII character and back to x is the code set.
		Assert.Equal(0, f.chrBack.code);
		tb.Text = "あ";
		tb.Text = "x";
		Assert.Equal('x', f.chrBack.code);
	}

	[Fact]
	public void PickerClickOutsideTableKeepsCode()
	{
		MainForm f = new MainForm();
		DlgParts dlg = new DlgParts(f.chrFront, new Point(300, 300), true);
		dlg.Show();
		// The pointer is placed at the same point as the event, (2, 2), which lies outside the
		// code table, so the front code stays 'A'.
		Cursor.Position = dlg.PointToScreen(new Point(2, 2));
		Call(dlg, "DlgParts_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
		Assert.Equal('A', f.chrFront.code);
	}

	[Fact]
	public void ZoomMapsPointerToCells()
	{
		MainForm f = new MainForm();
		Click(f, "btnZoomIn_Click", "btnZoomIn");
		// Zooming in from 2 gives 3: 40 × 8 × 3 = 960 by 25 × 8 × 3 = 600.
		Assert.Equal(new Size(960, 600), Field<PictureBox>(f, "pbCanvas").Size);
		Call(f, "pbCanvas_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 50, 30, 0));
		// With 24-pixel cells, point (50, 30) falls in cell (2, 1).
		Assert.Equal('A', f.lsCharas[0].chrTable[2, 1].code);
		Call(f, "pbCanvas_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 50, 30, 0));
		Click(f, "btnPixelFit_Click", "btnPixelFit");
		Click(f, "btnZoomOut_Click", "btnZoomOut");
		Assert.Equal(1, f.zoom);
		Call(f, "pbCanvas_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 50, 30, 0));
		// At zoom 1 cells are 8 pixels, so the same point hits cell (6, 3).
		Assert.Equal('A', f.lsCharas[0].chrTable[6, 3].code);
		Click(f, "btnScreenFit_Click", "btnScreenFit");
		Size area = Field<Panel>(f, "panelCanvas").ClientSize;
		// Screen fit picks the largest zoom at which the 320 by 200 canvas fits the panel.
		Assert.True(f.zoom * 320 <= area.Width && f.zoom * 200 <= area.Height);
		Assert.True((f.zoom + 1) * 320 > area.Width || (f.zoom + 1) * 200 > area.Height);
	}

	[Fact]
	public void PenWritesFrontWithLeftAndBackWithRight()
	{
		MainForm f = new MainForm();
		f.SetBackChara(new Chara('.', Define.ExColor.Green));
		// Only the two end cells are sent, yet cells 1 to 3 are also written, so the pen fills the
		// gap between pointer positions; the right drag writes the green back character.
		Drag(f, MouseButtons.Left, new Point(0, 0), new Point(4, 0));
		Drag(f, MouseButtons.Right, new Point(1, 0), new Point(2, 0));
		Chara[,] t = f.lsCharas[0].chrTable;
		Assert.Equal("A..AA", new string(new[] { (char)t[0, 0].code, (char)t[1, 0].code, (char)t[2, 0].code, (char)t[3, 0].code, (char)t[4, 0].code }));
		Assert.Equal(Define.ExColor.Green, t[2, 0].color);
		// Cell 5 lies past the drag and keeps code 0.
		Assert.Equal(0, t[5, 0].code);
	}

	[Fact]
	public void IconsSetColourAndAttributesThatDraw()
	{
		MainForm f = new MainForm();
		Layer ly = f.lsCharas[0];
		Icon(f, 2);
		// After icons 2 and 11, unlit font pixel (0,0) shows red and lit pixel (2,0) shows black.
		Icon(f, 11);
		Drag(f, MouseButtons.Left, new Point(0, 0));
		Assert.Equal(Color.Red.ToArgb(), Pixel(ly, 0, 0, 0, 0).ToArgb());
		Assert.Equal(Color.Black.ToArgb(), Pixel(ly, 0, 0, 2, 0).ToArgb());
		Icon(f, 11);
		// Icon 11 again clears that effect, and icons 10 and 9 leave exactly underline and
		// overline set.
		Icon(f, 10);
		Icon(f, 9);
		Assert.Equal(Define.ATB_UNDERLINE | Define.ATB_OVERLINE, f.chrFront.atrb);
		Drag(f, MouseButtons.Left, new Point(1, 0));
		// Underline fills the bottom row (y = 7) and overline the top row, while pixel (7,3) stays
		// transparent.
		Assert.Equal(Color.Red.ToArgb(), Pixel(ly, 1, 0, 0, 7).ToArgb());
		Assert.Equal(Color.Red.ToArgb(), Pixel(ly, 1, 0, 0, 0).ToArgb());
		Assert.Equal(0, Pixel(ly, 1, 0, 7, 3).A);
		Icon(f, 8);
		Drag(f, MouseButtons.Left, new Point(2, 0));
		// Icon 8 selects the transparent colour, so even the underline row draws with alpha 0.
		Assert.Equal(Define.ExColor.Transparent, ly.chrTable[2, 0].color);
		Assert.Equal(0, Pixel(ly, 2, 0, 0, 7).A);
	}

	[Fact]
	public void TextIsTypedAtCursorAndWraps()
	{
		MainForm f = new MainForm();
		f.Show();
		f.SetSelectChara(new Chara('A', Define.ExColor.Yellow, Define.ATB_REVERSE));
		Click(f, "btnCmd_Click", "btnText");
		// The text cursor starts on the last column of row 2.
		Drag(f, MouseButtons.Left, new Point(39, 2));
		Call(f, "MainForm_KeyPress", null, new KeyPressEventArgs('H'));
		Call(f, "MainForm_KeyPress", null, new KeyPressEventArgs('i'));
		Chara[,] t = f.lsCharas[0].chrTable;
		Assert.Equal('H', t[39, 2].code);
		// 'i' wraps from column 39 to the start of row 3 and takes the front character's colour
		// and attribute; the cursor ends one cell further on.
		Assert.Equal('i', t[0, 3].code);
		Assert.Equal(Define.ExColor.Yellow, t[0, 3].color);
		Assert.Equal(Define.ATB_REVERSE, t[0, 3].atrb);
		Assert.Equal(new Point(1, 3), f.posCursor);
	}
}
