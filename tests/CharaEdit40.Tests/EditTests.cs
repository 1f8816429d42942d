/*
 * Drives the editor's selection, cut, copy, paste, move, layer, undo, file and canvas-size
 * features through its private handlers, using the reflection and mouse helpers imported from
 * MainFormTests. It then checks the resulting cell tables, selection rectangle, sizes and rendered
 * pixels. Several tests begin with Written, which lays out characters with single-cell left drags,
 * so each test starts from a known grid.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CharaEdit40;
using Xunit;
using static MainFormTests;

public class EditTests
{
	/// <summary>
	/// Writes character x of row y into cell (x, y) with one single-cell left drag per character,
	/// in red; for example Written("AB") puts 'A' at (0,0) and 'B' at (1,0).
	/// </summary>
	static MainForm Written(params string[] rows)
	{
		MainForm f = new MainForm();
		for (int y = 0; y < rows.Length; y++)
		{
			for (int x = 0; x < rows[y].Length; x++)
			{
				f.SetSelectChara(new Chara(rows[y][x], Define.ExColor.Red));
				Drag(f, MouseButtons.Left, new Point(x, y));
			}
		}
		return f;
	}

	/// <summary>
	/// Reads n cells of the layer from (x, y) rightwards and joins their codes as chars, so cells
	/// holding 'A' and 'B' give "AB".
	/// </summary>
	static string Row(MainForm f, int layer, int x, int y, int n)
	{
		string s = string.Empty;
		for (int i = 0; i < n; i++)
		{
			s += (char)f.lsCharas[layer].chrTable[x + i, y].code;
		}
		return s;
	}

	[Fact]
	public void CutLeavesBackAndPasteWritesAtSelection()
	{
		MainForm f = Written("AB");
		f.SetBackChara(new Chara('.', Define.ExColor.White));
		Click(f, "btnCmd_Click", "btnSelect");
		// With the select tool, the left drag marks cells (0,0) to (1,0), a 2 by 1 rectangle.
		Drag(f, MouseButtons.Left, new Point(0, 0), new Point(1, 0));
		Assert.Equal(new Rectangle(0, 0, 2, 1), f.rcSelect);
		Call(f, "menuCut_Click", null, EventArgs.Empty);
		// Cutting fills the cut cells with the back character, not with code 0.
		Assert.Equal("..", Row(f, 0, 0, 0, 2));
		// After a cut the copy block records layer 0; after a copy it holds -1, as checked below.
		Assert.Equal(0, f.blkCopy.layer);
		// A single click in select mode moves the selection to (5,5), which is where paste writes.
		Drag(f, MouseButtons.Left, new Point(5, 5));
		Call(f, "menuPaste_Click", null, EventArgs.Empty);
		Assert.Equal("AB", Row(f, 0, 5, 5, 2));

		Call(f, "menuCopy_Click", null, EventArgs.Empty);
		Assert.Equal(-1, f.blkCopy.layer);
		Assert.Equal("AB", Row(f, 0, 5, 5, 2));
		// Pasting the 2-wide block at (39, 24) on the 40 by 25 canvas leaves room for one cell
		// only, so only 'A' lands and the selection shrinks to 1 by 1.
		Drag(f, MouseButtons.Left, new Point(39, 24));
		Call(f, "menuPaste_Click", null, EventArgs.Empty);
		Assert.Equal('A', f.lsCharas[0].chrTable[39, 24].code);
		Assert.Equal(new Rectangle(39, 24, 1, 1), f.rcSelect);
	}

	[Fact]
	public void MoveCarriesSelectionByWholeCells()
	{
		MainForm f = Written("AB");
		f.SetBackChara(new Chara('.', Define.ExColor.White));
		Click(f, "btnCmd_Click", "btnSelect");
		Drag(f, MouseButtons.Left, new Point(0, 0), new Point(1, 0));
		Click(f, "btnCmd_Click", "btnMove");
		// The move drag goes from (1,0) to (4,2), an offset of (3,2) in whole cells, so the
		// selection that started at (0,0) lands at (3,2) and its old cells take the back
		// character.
		Drag(f, MouseButtons.Left, new Point(1, 0), new Point(2, 1), new Point(4, 2));
		Assert.Equal("..", Row(f, 0, 0, 0, 2));
		Assert.Equal("AB", Row(f, 0, 3, 2, 2));
		Assert.Equal(new Rectangle(3, 2, 2, 1), f.rcSelect);
	}

	[Fact]
	public void UpperLayerCoversLowerUntilHidden()
	{
		MainForm f = new MainForm();
		f.Show();
		f.SetSelectChara(new Chara('A', Define.ExColor.White));
		Drag(f, MouseButtons.Left, new Point(0, 0));
		Call(f, "btnAddLayer_Click", null, EventArgs.Empty);
		Assert.Equal(2, f.lsCharas.Count);
		Assert.Equal(1, f.editLayer);
		f.SetSelectChara(new Chara('A', Define.ExColor.Red));
		Drag(f, MouseButtons.Left, new Point(0, 0));
		// At zoom 2, screen pixel (4, 0) is font pixel (2, 0) of cell (0,0), which is lit, so its
		// colour shows which layer is on top.
		Assert.Equal(Color.Red.ToArgb(), Canvas(f).GetPixel(2 * 2, 0).ToArgb());
		ListView lv = Field<ListView>(f, "lvLayer");
		// Unchecking the list item hides layer 1, and the white 'A' of the lower layer shows
		// through.
		lv.Items[1].Checked = false;
		Assert.False(f.lsCharas[1].isShow);
		Assert.Equal(Color.White.ToArgb(), Canvas(f).GetPixel(2 * 2, 0).ToArgb());

		Call(f, "lvLayer_AfterLabelEdit", lv, new LabelEditEventArgs(0, "下"));
		Assert.Equal("下", f.lsCharas[0].label);
		lv.Items[0].Selected = true;
		Assert.Equal(0, f.editLayer);
		// The first delete removes the selected lower layer; the second leaves the one remaining
		// layer in place, so the red upper 'A' survives.
		Call(f, "btnDelLayer_Click", null, EventArgs.Empty);
		Call(f, "btnDelLayer_Click", null, EventArgs.Empty);
		Assert.Single(f.lsCharas);
		Assert.Equal('A', f.lsCharas[0].chrTable[0, 0].code);
		Assert.Equal(Define.ExColor.Red, f.lsCharas[0].chrTable[0, 0].color);
	}

	[Fact]
	public void UndoRestoresEachEarlierState()
	{
		MainForm f = new MainForm();
		f.Show();
		Click(f, "btnCmd_Click", "btnText");
		Drag(f, MouseButtons.Left, new Point(3, 3));
		Call(f, "MainForm_KeyPress", null, new KeyPressEventArgs('x'));
		// History now holds the typed 'x' and the added layer; each undo below steps back over one
		// of them.
		Call(f, "btnAddLayer_Click", null, EventArgs.Empty);
		Call(f, "menuUndo_Click", null, EventArgs.Empty);
		Assert.Single(f.lsCharas);
		Assert.Equal(0, f.editLayer);
		Assert.Equal('x', f.lsCharas[0].chrTable[3, 3].code);
		Assert.Equal(new Point(4, 3), f.posCursor);
		Call(f, "menuUndo_Click", null, EventArgs.Empty);
		// Undoing the keystroke clears the cell to code 0 and puts the text cursor back on (3,3).
		Assert.Equal(0, f.lsCharas[0].chrTable[3, 3].code);
		Assert.Equal(new Point(3, 3), f.posCursor);
		// A further undo must complete without throwing.
		Call(f, "menuUndo_Click", null, EventArgs.Empty);
	}

	[Fact]
	public void SaveThenOpenKeepsLayersAndSize()
	{
		string path = Path.Combine(Path.GetTempPath(), "charaedit40-test.dat");
		MainForm f = new MainForm();
		f.SetSelectChara(new Chara('Q', Define.ExColor.Green, Define.ATB_UNDERLINE));
		Drag(f, MouseButtons.Left, new Point(1, 2));
		Call(f, "btnAddLayer_Click", null, EventArgs.Empty);
		f.lsCharas[1].label = "上";
		Field<ListView>(f, "lvLayer").Items[1].Checked = false;
		// Cell (1,2) still fits inside 20 by 10, so it survives the resize and the save.
		f.ChangeCanvasSize(new Size(20, 10));
		f.SaveFile(path);
		// Saving puts the file name into the window title.
		Assert.EndsWith("charaedit40-test.dat", f.Text);

		MainForm g = new MainForm();
		g.OpenFile(path);
		Assert.Equal(new Size(20, 10), g.szCanvas);
		// The thumbnail follows the canvas: 20 by 10 gives 80 by 40, against 80 by 50 for 40 by
		// 25.
		Assert.Equal(new Size(80, 40), g.lsCharas[0].thumbnail.Size);
		Assert.Equal(2, g.lsCharas.Count);
		// The reopened form edits layer 1, the layer added last before saving.
		Assert.Equal(1, g.editLayer);
		Assert.Equal("上", g.lsCharas[1].label);
		Assert.False(g.lsCharas[1].isShow);
		Assert.True(g.lsCharas[0].isShow);
		Assert.Equal(new Chara('Q', Define.ExColor.Green, Define.ATB_UNDERLINE), g.lsCharas[0].chrTable[1, 2]);
		File.Delete(path);
	}

	[Fact]
	public void CanvasSizeKeepsCellsThatFit()
	{
		MainForm f = Written("AB");
		f.SetSelectChara(new Chara('Z', Define.ExColor.Blue));
		Drag(f, MouseButtons.Left, new Point(39, 24));
		f.lsCharas[0].label = "一";
		// Growing keeps every cell and fills the new ones with code 0 in white.
		f.ChangeCanvasSize(new Size(60, 30));
		Assert.Equal(60, f.lsCharas[0].chrTable.GetLength(0));
		Assert.Equal('Z', f.lsCharas[0].chrTable[39, 24].code);
		Assert.Equal(new Chara(0, Define.ExColor.White), f.lsCharas[0].chrTable[59, 29]);
		// Shrinking to 2 by 1 drops 'Z' but keeps "AB" and the layer label, and gives a 16 by 8
		// image, 8 pixels per cell.
		f.ChangeCanvasSize(new Size(2, 1));
		Assert.Equal("AB", Row(f, 0, 0, 0, 2));
		Assert.Equal("一", f.lsCharas[0].label);
		Assert.Equal(new Size(16, 8), f.lsCharas[0].image.Size);
		// One undo brings back the 60 by 30 size from before the shrink.
		Call(f, "menuUndo_Click", null, EventArgs.Empty);
		Assert.Equal(new Size(60, 30), f.szCanvas);

		DlgCanvasSize.sizeCanvas = new Size(40, 25);
		DlgCanvasSize dlg = new DlgCanvasSize();
		dlg.Show();
		Field<CheckBox>(dlg, "checkBoxAspectRatio").Checked = true;
		// With the aspect ratio locked at 40:25, width 50 gives height 50 × 25 / 40 = 31.25, shown
		// as 31; the static size stays 40 by 25 while the fields change.
		Field<NumericUpDown>(dlg, "numUpDnWidth").Value = 50;
		Assert.Equal(31, Field<NumericUpDown>(dlg, "numUpDnHeight").Value);
		Assert.Equal(new Size(40, 25), DlgCanvasSize.sizeCanvas);
	}
}
