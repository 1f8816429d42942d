namespace CharaEdit40
{
	partial class MainForm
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
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.menuOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSave = new System.Windows.Forms.ToolStripMenuItem();
			this.menuExport = new System.Windows.Forms.ToolStripMenuItem();
			this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.menuEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.menuUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCut = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCanvasSize = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuSep2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuSep3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.btnPen = new System.Windows.Forms.ToolStripButton();
			this.btnSelect = new System.Windows.Forms.ToolStripButton();
			this.btnMove = new System.Windows.Forms.ToolStripButton();
			this.btnText = new System.Windows.Forms.ToolStripButton();
			this.toolSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.btnCut = new System.Windows.Forms.ToolStripButton();
			this.btnParts = new System.Windows.Forms.ToolStripButton();
			this.toolSep2 = new System.Windows.Forms.ToolStripSeparator();
			this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
			this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
			this.btnPixelFit = new System.Windows.Forms.ToolStripButton();
			this.btnScreenFit = new System.Windows.Forms.ToolStripButton();
			this.panelSide = new System.Windows.Forms.Panel();
			this.labelFront = new System.Windows.Forms.Label();
			this.pbFront = new System.Windows.Forms.PictureBox();
			this.labelBack = new System.Windows.Forms.Label();
			this.pbBack = new System.Windows.Forms.PictureBox();
			this.pbIcons = new System.Windows.Forms.PictureBox();
			this.labelLayer = new System.Windows.Forms.Label();
			this.lvLayer = new CharaEdit40.BufferedListView();
			this.btnAddLayer = new System.Windows.Forms.Button();
			this.btnDelLayer = new System.Windows.Forms.Button();
			this.imageListLayer = new System.Windows.Forms.ImageList(this.components);
			this.panelCanvas = new System.Windows.Forms.Panel();
			this.pbCanvas = new System.Windows.Forms.PictureBox();
			this.tbText = new System.Windows.Forms.TextBox();
			this.menuStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.panelSide.SuspendLayout();
			this.panelCanvas.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbFront)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbBack)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbIcons)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbCanvas)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuFile,
			this.menuEdit});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(944, 24);
			this.menuStrip.TabIndex = 0;
			// 
			// menuFile
			// 
			this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuOpen,
			this.menuSave,
			this.menuExport,
			this.menuSep1,
			this.menuExit});
			this.menuFile.Name = "menuFile";
			this.menuFile.Text = "ファイル(&F)";
			// 
			// menuOpen
			// 
			this.menuOpen.Name = "menuOpen";
			this.menuOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.menuOpen.Text = "開く(&O)...";
			this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
			// 
			// menuSave
			// 
			this.menuSave.Name = "menuSave";
			this.menuSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.menuSave.Text = "保存(&S)...";
			this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
			// 
			// menuExport
			// 
			this.menuExport.Name = "menuExport";
			this.menuExport.Text = "バイナリ出力(&B)...";
			this.menuExport.Click += new System.EventHandler(this.menuExport_Click);
			// 
			// menuExit
			// 
			this.menuExit.Name = "menuExit";
			this.menuExit.Text = "終了(&X)";
			this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
			// 
			// menuEdit
			// 
			this.menuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuUndo,
			this.menuSep2,
			this.menuCut,
			this.menuCopy,
			this.menuPaste,
			this.menuSep3,
			this.menuCanvasSize});
			this.menuEdit.Name = "menuEdit";
			this.menuEdit.Text = "編集(&E)";
			// 
			// menuUndo
			// 
			this.menuUndo.Name = "menuUndo";
			this.menuUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
			this.menuUndo.Text = "元に戻す(&U)";
			this.menuUndo.Click += new System.EventHandler(this.menuUndo_Click);
			// 
			// menuCut
			// 
			this.menuCut.Name = "menuCut";
			this.menuCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
			this.menuCut.Text = "切り取り(&T)";
			this.menuCut.Click += new System.EventHandler(this.menuCut_Click);
			// 
			// menuCopy
			// 
			this.menuCopy.Name = "menuCopy";
			this.menuCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.menuCopy.Text = "コピー(&C)";
			this.menuCopy.Click += new System.EventHandler(this.menuCopy_Click);
			// 
			// menuPaste
			// 
			this.menuPaste.Name = "menuPaste";
			this.menuPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
			this.menuPaste.Text = "貼り付け(&P)";
			this.menuPaste.Click += new System.EventHandler(this.menuPaste_Click);
			// 
			// menuCanvasSize
			// 
			this.menuCanvasSize.Name = "menuCanvasSize";
			this.menuCanvasSize.Text = "キャンバスサイズ(&S)...";
			this.menuCanvasSize.Click += new System.EventHandler(this.menuCanvasSize_Click);
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnPen,
			this.btnSelect,
			this.btnMove,
			this.btnText,
			this.toolSep1,
			this.btnCut,
			this.btnParts,
			this.toolSep2,
			this.btnZoomIn,
			this.btnZoomOut,
			this.btnPixelFit,
			this.btnScreenFit});
			this.toolStrip.Location = new System.Drawing.Point(0, 24);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(944, 25);
			this.toolStrip.TabIndex = 1;
			// 
			// btnPen
			// 
			this.btnPen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.btnPen.Image = global::CharaEdit40.Properties.Resources.CmdPen;
			this.btnPen.Name = "btnPen";
			this.btnPen.Text = "ペン";
			this.btnPen.Click += new System.EventHandler(this.btnCmd_Click);
			// 
			// btnSelect
			// 
			this.btnSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.btnSelect.Image = global::CharaEdit40.Properties.Resources.CmdSelect;
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Text = "範囲選択";
			this.btnSelect.Click += new System.EventHandler(this.btnCmd_Click);
			// 
			// btnMove
			// 
			this.btnMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.btnMove.Image = global::CharaEdit40.Properties.Resources.CmdMove;
			this.btnMove.Name = "btnMove";
			this.btnMove.Text = "移動";
			this.btnMove.Click += new System.EventHandler(this.btnCmd_Click);
			// 
			// btnText
			// 
			this.btnText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.btnText.Image = global::CharaEdit40.Properties.Resources.CmdText;
			this.btnText.Name = "btnText";
			this.btnText.Text = "テキスト";
			this.btnText.Click += new System.EventHandler(this.btnCmd_Click);
			// 
			// btnCut
			// 
			this.btnCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.btnCut.Image = global::CharaEdit40.Properties.Resources.CutIcon;
			this.btnCut.Name = "btnCut";
			this.btnCut.Text = "切り取り";
			this.btnCut.Click += new System.EventHandler(this.menuCut_Click);
			// 
			// btnParts
			// 
			this.btnParts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.btnParts.Image = global::CharaEdit40.Properties.Resources.DlgParts;
			this.btnParts.Name = "btnParts";
			this.btnParts.Text = "文字選択";
			this.btnParts.Click += new System.EventHandler(this.btnParts_Click);
			// 
			// btnZoomIn
			// 
			this.btnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.btnZoomIn.Image = global::CharaEdit40.Properties.Resources.ZoomIn;
			this.btnZoomIn.Name = "btnZoomIn";
			this.btnZoomIn.Text = "拡大";
			this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
			// 
			// btnZoomOut
			// 
			this.btnZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.btnZoomOut.Image = global::CharaEdit40.Properties.Resources.ZoomOut;
			this.btnZoomOut.Name = "btnZoomOut";
			this.btnZoomOut.Text = "縮小";
			this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
			// 
			// btnPixelFit
			// 
			this.btnPixelFit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.btnPixelFit.Image = global::CharaEdit40.Properties.Resources.PixelFit;
			this.btnPixelFit.Name = "btnPixelFit";
			this.btnPixelFit.Text = "等倍";
			this.btnPixelFit.Click += new System.EventHandler(this.btnPixelFit_Click);
			// 
			// btnScreenFit
			// 
			this.btnScreenFit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
			this.btnScreenFit.Image = global::CharaEdit40.Properties.Resources.ScreenFit;
			this.btnScreenFit.Name = "btnScreenFit";
			this.btnScreenFit.Text = "全体表示";
			this.btnScreenFit.Click += new System.EventHandler(this.btnScreenFit_Click);
			// 
			// panelSide
			// 
			this.panelSide.Controls.Add(this.labelFront);
			this.panelSide.Controls.Add(this.pbFront);
			this.panelSide.Controls.Add(this.labelBack);
			this.panelSide.Controls.Add(this.pbBack);
			this.panelSide.Controls.Add(this.pbIcons);
			this.panelSide.Controls.Add(this.labelLayer);
			this.panelSide.Controls.Add(this.lvLayer);
			this.panelSide.Controls.Add(this.btnAddLayer);
			this.panelSide.Controls.Add(this.btnDelLayer);
			this.panelSide.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelSide.Location = new System.Drawing.Point(0, 49);
			this.panelSide.Name = "panelSide";
			this.panelSide.Size = new System.Drawing.Size(256, 540);
			this.panelSide.TabIndex = 2;
			// 
			// labelFront
			// 
			this.labelFront.Location = new System.Drawing.Point(8, 8);
			this.labelFront.Size = new System.Drawing.Size(40, 16);
			this.labelFront.Text = "前景";
			this.labelFront.Name = "labelFront";
			this.labelFront.TabIndex = 0;
			// 
			// pbFront
			// 
			this.pbFront.Location = new System.Drawing.Point(8, 24);
			this.pbFront.Size = new System.Drawing.Size(40, 40);
			this.pbFront.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbFront.Name = "pbFront";
			this.pbFront.TabIndex = 1;
			this.pbFront.Paint += new System.Windows.Forms.PaintEventHandler(this.pbChara_Paint);
			this.pbFront.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbChara_MouseClick);
			// 
			// labelBack
			// 
			this.labelBack.Location = new System.Drawing.Point(64, 8);
			this.labelBack.Size = new System.Drawing.Size(40, 16);
			this.labelBack.Text = "背景";
			this.labelBack.Name = "labelBack";
			this.labelBack.TabIndex = 2;
			// 
			// pbBack
			// 
			this.pbBack.Location = new System.Drawing.Point(64, 24);
			this.pbBack.Size = new System.Drawing.Size(40, 40);
			this.pbBack.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbBack.Name = "pbBack";
			this.pbBack.TabIndex = 3;
			this.pbBack.Paint += new System.Windows.Forms.PaintEventHandler(this.pbChara_Paint);
			this.pbBack.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbChara_MouseClick);
			// 
			// pbIcons
			// 
			this.pbIcons.Location = new System.Drawing.Point(8, 72);
			this.pbIcons.Size = new System.Drawing.Size(240, 20);
			this.pbIcons.Name = "pbIcons";
			this.pbIcons.TabIndex = 4;
			this.pbIcons.Paint += new System.Windows.Forms.PaintEventHandler(this.pbIcons_Paint);
			this.pbIcons.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbIcons_MouseDown);
			// 
			// labelLayer
			// 
			this.labelLayer.Image = global::CharaEdit40.Properties.Resources.checkedEye;
			this.labelLayer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelLayer.Location = new System.Drawing.Point(8, 100);
			this.labelLayer.Size = new System.Drawing.Size(240, 16);
			this.labelLayer.Text = "     レイヤ (チェックで表示)";
			this.labelLayer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelLayer.Name = "labelLayer";
			this.labelLayer.TabIndex = 5;
			// 
			// lvLayer
			// 
			this.lvLayer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.lvLayer.CheckBoxes = true;
			this.lvLayer.HideSelection = false;
			this.lvLayer.LabelEdit = true;
			this.lvLayer.LargeImageList = this.imageListLayer;
			this.lvLayer.Location = new System.Drawing.Point(8, 120);
			this.lvLayer.MultiSelect = false;
			this.lvLayer.Size = new System.Drawing.Size(240, 380);
			this.lvLayer.View = System.Windows.Forms.View.LargeIcon;
			this.lvLayer.Name = "lvLayer";
			this.lvLayer.TabIndex = 6;
			this.lvLayer.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvLayer_AfterLabelEdit);
			this.lvLayer.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvLayer_ItemChecked);
			this.lvLayer.SelectedIndexChanged += new System.EventHandler(this.lvLayer_SelectedIndexChanged);
			// 
			// btnAddLayer
			// 
			this.btnAddLayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAddLayer.Location = new System.Drawing.Point(8, 508);
			this.btnAddLayer.Size = new System.Drawing.Size(75, 23);
			this.btnAddLayer.Text = "追加";
			this.btnAddLayer.UseVisualStyleBackColor = true;
			this.btnAddLayer.Name = "btnAddLayer";
			this.btnAddLayer.TabIndex = 7;
			this.btnAddLayer.Click += new System.EventHandler(this.btnAddLayer_Click);
			// 
			// btnDelLayer
			// 
			this.btnDelLayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDelLayer.Location = new System.Drawing.Point(89, 508);
			this.btnDelLayer.Size = new System.Drawing.Size(75, 23);
			this.btnDelLayer.Text = "削除";
			this.btnDelLayer.UseVisualStyleBackColor = true;
			this.btnDelLayer.Name = "btnDelLayer";
			this.btnDelLayer.TabIndex = 8;
			this.btnDelLayer.Click += new System.EventHandler(this.btnDelLayer_Click);
			// 
			// imageListLayer
			// 
			this.imageListLayer.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageListLayer.ImageSize = new System.Drawing.Size(80, 50);
			// 
			// panelCanvas
			// 
			this.panelCanvas.AutoScroll = true;
			this.panelCanvas.BackColor = System.Drawing.Color.DimGray;
			this.panelCanvas.Controls.Add(this.pbCanvas);
			this.panelCanvas.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelCanvas.Location = new System.Drawing.Point(256, 49);
			this.panelCanvas.Name = "panelCanvas";
			this.panelCanvas.Size = new System.Drawing.Size(688, 540);
			this.panelCanvas.TabIndex = 3;
			// 
			// pbCanvas
			// 
			this.pbCanvas.Cursor = System.Windows.Forms.Cursors.Cross;
			this.pbCanvas.Location = new System.Drawing.Point(0, 0);
			this.pbCanvas.Name = "pbCanvas";
			this.pbCanvas.Size = new System.Drawing.Size(640, 400);
			this.pbCanvas.TabIndex = 0;
			this.pbCanvas.Paint += new System.Windows.Forms.PaintEventHandler(this.pbCanvas_Paint);
			this.pbCanvas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbCanvas_MouseDown);
			this.pbCanvas.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbCanvas_MouseMove);
			this.pbCanvas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbCanvas_MouseUp);
			// 
			// tbText
			// 
			this.tbText.Location = new System.Drawing.Point(-100000, -100000);
			this.tbText.Name = "tbText";
			this.tbText.Size = new System.Drawing.Size(100, 19);
			this.tbText.TabIndex = 4;
			this.tbText.TabStop = false;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(944, 589);
			this.Controls.Add(this.tbText);
			this.Controls.Add(this.panelCanvas);
			this.Controls.Add(this.panelSide);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.menuStrip);
			this.Icon = global::CharaEdit40.Properties.Resources.icon256;
			this.KeyPreview = true;
			this.MainMenuStrip = this.menuStrip;
			this.Name = "MainForm";
			this.Text = "CharaEdit40";
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.panelSide.ResumeLayout(false);
			this.panelCanvas.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbFront)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbBack)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbIcons)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbCanvas)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem menuFile;
		private System.Windows.Forms.ToolStripMenuItem menuOpen;
		private System.Windows.Forms.ToolStripMenuItem menuSave;
		private System.Windows.Forms.ToolStripMenuItem menuExport;
		private System.Windows.Forms.ToolStripMenuItem menuExit;
		private System.Windows.Forms.ToolStripMenuItem menuEdit;
		private System.Windows.Forms.ToolStripMenuItem menuUndo;
		private System.Windows.Forms.ToolStripMenuItem menuCut;
		private System.Windows.Forms.ToolStripMenuItem menuCopy;
		private System.Windows.Forms.ToolStripMenuItem menuPaste;
		private System.Windows.Forms.ToolStripMenuItem menuCanvasSize;
		private System.Windows.Forms.ToolStripSeparator menuSep1;
		private System.Windows.Forms.ToolStripSeparator menuSep2;
		private System.Windows.Forms.ToolStripSeparator menuSep3;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton btnPen;
		private System.Windows.Forms.ToolStripButton btnSelect;
		private System.Windows.Forms.ToolStripButton btnMove;
		private System.Windows.Forms.ToolStripButton btnText;
		private System.Windows.Forms.ToolStripSeparator toolSep1;
		private System.Windows.Forms.ToolStripButton btnCut;
		private System.Windows.Forms.ToolStripButton btnParts;
		private System.Windows.Forms.ToolStripSeparator toolSep2;
		private System.Windows.Forms.ToolStripButton btnZoomIn;
		private System.Windows.Forms.ToolStripButton btnZoomOut;
		private System.Windows.Forms.ToolStripButton btnPixelFit;
		private System.Windows.Forms.ToolStripButton btnScreenFit;
		private System.Windows.Forms.Panel panelSide;
		private System.Windows.Forms.Label labelFront;
		private System.Windows.Forms.PictureBox pbFront;
		private System.Windows.Forms.Label labelBack;
		private System.Windows.Forms.PictureBox pbBack;
		private System.Windows.Forms.PictureBox pbIcons;
		private System.Windows.Forms.Label labelLayer;
		private CharaEdit40.BufferedListView lvLayer;
		private System.Windows.Forms.Button btnAddLayer;
		private System.Windows.Forms.Button btnDelLayer;
		private System.Windows.Forms.ImageList imageListLayer;
		private System.Windows.Forms.Panel panelCanvas;
		private System.Windows.Forms.PictureBox pbCanvas;
		private System.Windows.Forms.TextBox tbText;
	}
}
