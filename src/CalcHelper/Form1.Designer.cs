namespace CalcHelper
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firstPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previousPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nextPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.goToPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.fullWidthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.singleScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitScreenHorizontallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitScreenVerticallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.boxSelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.codeNavToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fcnPickToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.snipPickToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.refreshBtn = new System.Windows.Forms.ToolStripButton();
            this.singleScrnBtn = new System.Windows.Forms.ToolStripButton();
            this.splitHorizBtn = new System.Windows.Forms.ToolStripButton();
            this.splitVertBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.firstPageBtn = new System.Windows.Forms.ToolStripButton();
            this.prevPageBtn = new System.Windows.Forms.ToolStripButton();
            this.nextPageBtn = new System.Windows.Forms.ToolStripButton();
            this.lastPageBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.pageNavigateModeBtn = new System.Windows.Forms.ToolStripDropDownButton();
            this.pageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.boxedPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chkboxPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.code39ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.int2of5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pdf417ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.qrCodesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomInBtn = new System.Windows.Forms.ToolStripButton();
            this.zoomOutBtn = new System.Windows.Forms.ToolStripButton();
            this.zoomResetBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.fullWidthBtn = new System.Windows.Forms.ToolStripButton();
            this.fullPageBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.boxSelModeDropDwnBtn = new System.Windows.Forms.ToolStripDropDownButton();
            this.docBoxSelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chkBoxCtrlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dfRetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.docBoxSelModeAtStartupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vsCodeIconLbl = new System.Windows.Forms.ToolStripLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.docLabel = new System.Windows.Forms.Label();
            this.pageLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.viewToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.firstPageToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.previousPageToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.nextPageToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.lastPageToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.goToPageToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomInToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomResetToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.fullWidthToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.fullPageToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.firstPageBtn2 = new System.Windows.Forms.ToolStripButton();
            this.prevPageBtn2 = new System.Windows.Forms.ToolStripButton();
            this.nextPageBtn2 = new System.Windows.Forms.ToolStripButton();
            this.lastPageBtn2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.pageNavigateModeBtn2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.pageToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.boxedPageToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.chkboxToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.code39ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.int2of5ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.pdf417ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.qrCodesToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomInBtn2 = new System.Windows.Forms.ToolStripButton();
            this.zoomOutBtn2 = new System.Windows.Forms.ToolStripButton();
            this.zoomResetBtn2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.fullWidthBtn2 = new System.Windows.Forms.ToolStripButton();
            this.fullPageBtn2 = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.docLabel2 = new System.Windows.Forms.Label();
            this.pageLabel2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.menuStrip2.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1008, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firstPageToolStripMenuItem,
            this.previousPageToolStripMenuItem,
            this.nextPageToolStripMenuItem,
            this.lastPageToolStripMenuItem,
            this.toolStripSeparator5,
            this.goToPageToolStripMenuItem,
            this.toolStripSeparator6,
            this.zoomInToolStripMenuItem,
            this.zoomOutToolStripMenuItem,
            this.zoomResetToolStripMenuItem,
            this.toolStripSeparator7,
            this.fullWidthToolStripMenuItem,
            this.fullPageToolStripMenuItem,
            this.toolStripSeparator16,
            this.singleScreenToolStripMenuItem,
            this.splitScreenHorizontallyToolStripMenuItem,
            this.splitScreenVerticallyToolStripMenuItem,
            this.toolStripSeparator11,
            this.exitToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // firstPageToolStripMenuItem
            // 
            this.firstPageToolStripMenuItem.Enabled = false;
            this.firstPageToolStripMenuItem.Name = "firstPageToolStripMenuItem";
            this.firstPageToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.firstPageToolStripMenuItem.Text = "First Page";
            this.firstPageToolStripMenuItem.Click += new System.EventHandler(this.firstPageToolStripMenuItem_Click);
            // 
            // previousPageToolStripMenuItem
            // 
            this.previousPageToolStripMenuItem.Enabled = false;
            this.previousPageToolStripMenuItem.Name = "previousPageToolStripMenuItem";
            this.previousPageToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.previousPageToolStripMenuItem.Text = "Previous Page";
            this.previousPageToolStripMenuItem.Click += new System.EventHandler(this.previousPageToolStripMenuItem_Click);
            // 
            // nextPageToolStripMenuItem
            // 
            this.nextPageToolStripMenuItem.Enabled = false;
            this.nextPageToolStripMenuItem.Name = "nextPageToolStripMenuItem";
            this.nextPageToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.nextPageToolStripMenuItem.Text = "Next Page";
            this.nextPageToolStripMenuItem.Click += new System.EventHandler(this.nextPageToolStripMenuItem_Click);
            // 
            // lastPageToolStripMenuItem
            // 
            this.lastPageToolStripMenuItem.Enabled = false;
            this.lastPageToolStripMenuItem.Name = "lastPageToolStripMenuItem";
            this.lastPageToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.lastPageToolStripMenuItem.Text = "Last Page";
            this.lastPageToolStripMenuItem.Click += new System.EventHandler(this.lastPageToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(210, 6);
            // 
            // goToPageToolStripMenuItem
            // 
            this.goToPageToolStripMenuItem.Enabled = false;
            this.goToPageToolStripMenuItem.Name = "goToPageToolStripMenuItem";
            this.goToPageToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.goToPageToolStripMenuItem.Text = "Go To Page...";
            this.goToPageToolStripMenuItem.Click += new System.EventHandler(this.goToPageToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(210, 6);
            // 
            // zoomInToolStripMenuItem
            // 
            this.zoomInToolStripMenuItem.Enabled = false;
            this.zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
            this.zoomInToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.zoomInToolStripMenuItem.Text = "Zoom In";
            this.zoomInToolStripMenuItem.Click += new System.EventHandler(this.zoomInToolStripMenuItem_Click);
            // 
            // zoomOutToolStripMenuItem
            // 
            this.zoomOutToolStripMenuItem.Enabled = false;
            this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            this.zoomOutToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.zoomOutToolStripMenuItem.Text = "Zoom Out";
            this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
            // 
            // zoomResetToolStripMenuItem
            // 
            this.zoomResetToolStripMenuItem.Enabled = false;
            this.zoomResetToolStripMenuItem.Name = "zoomResetToolStripMenuItem";
            this.zoomResetToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.zoomResetToolStripMenuItem.Text = "Zoom Reset";
            this.zoomResetToolStripMenuItem.Click += new System.EventHandler(this.zoomResetToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(210, 6);
            // 
            // fullWidthToolStripMenuItem
            // 
            this.fullWidthToolStripMenuItem.Enabled = false;
            this.fullWidthToolStripMenuItem.Name = "fullWidthToolStripMenuItem";
            this.fullWidthToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.fullWidthToolStripMenuItem.Text = "Full Width";
            this.fullWidthToolStripMenuItem.Click += new System.EventHandler(this.fullWidthToolStripMenuItem_Click);
            // 
            // fullPageToolStripMenuItem
            // 
            this.fullPageToolStripMenuItem.Enabled = false;
            this.fullPageToolStripMenuItem.Name = "fullPageToolStripMenuItem";
            this.fullPageToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.fullPageToolStripMenuItem.Text = "Full Page";
            this.fullPageToolStripMenuItem.Click += new System.EventHandler(this.fitInWindowToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(210, 6);
            // 
            // singleScreenToolStripMenuItem
            // 
            this.singleScreenToolStripMenuItem.Enabled = false;
            this.singleScreenToolStripMenuItem.Name = "singleScreenToolStripMenuItem";
            this.singleScreenToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.singleScreenToolStripMenuItem.Text = "Single Screen";
            this.singleScreenToolStripMenuItem.Click += new System.EventHandler(this.singleScreenToolStripMenuItem_Click);
            // 
            // splitScreenHorizontallyToolStripMenuItem
            // 
            this.splitScreenHorizontallyToolStripMenuItem.Enabled = false;
            this.splitScreenHorizontallyToolStripMenuItem.Name = "splitScreenHorizontallyToolStripMenuItem";
            this.splitScreenHorizontallyToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.splitScreenHorizontallyToolStripMenuItem.Text = "Split Screen Horizontally";
            this.splitScreenHorizontallyToolStripMenuItem.Click += new System.EventHandler(this.splitScreenHorizontallyToolStripMenuItem_Click);
            // 
            // splitScreenVerticallyToolStripMenuItem
            // 
            this.splitScreenVerticallyToolStripMenuItem.Enabled = false;
            this.splitScreenVerticallyToolStripMenuItem.Name = "splitScreenVerticallyToolStripMenuItem";
            this.splitScreenVerticallyToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.splitScreenVerticallyToolStripMenuItem.Text = "Split Screen Vertically";
            this.splitScreenVerticallyToolStripMenuItem.Click += new System.EventHandler(this.splitScreenVerticallyToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(210, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.boxSelToolStripMenuItem,
            this.codeNavToolStripMenuItem,
            this.fcnPickToolStripMenuItem,
            this.snipPickToolStripMenuItem});
            this.toolsToolStripMenuItem.Enabled = false;
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // boxSelToolStripMenuItem
            // 
            this.boxSelToolStripMenuItem.Name = "boxSelToolStripMenuItem";
            this.boxSelToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.boxSelToolStripMenuItem.Text = "Box Selection";
            this.boxSelToolStripMenuItem.Click += new System.EventHandler(this.boxSelToolStripMenuItem_Click);
            // 
            // codeNavToolStripMenuItem
            // 
            this.codeNavToolStripMenuItem.Name = "codeNavToolStripMenuItem";
            this.codeNavToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.codeNavToolStripMenuItem.Text = "Code Navigation";
            this.codeNavToolStripMenuItem.Click += new System.EventHandler(this.codeNavToolStripMenuItem_Click);
            // 
            // fcnPickToolStripMenuItem
            // 
            this.fcnPickToolStripMenuItem.Name = "fcnPickToolStripMenuItem";
            this.fcnPickToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.fcnPickToolStripMenuItem.Text = "Function Pick";
            this.fcnPickToolStripMenuItem.Click += new System.EventHandler(this.fcnPickToolStripMenuItem_Click);
            // 
            // snipPickToolStripMenuItem
            // 
            this.snipPickToolStripMenuItem.Name = "snipPickToolStripMenuItem";
            this.snipPickToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.snipPickToolStripMenuItem.Text = "Snippet Pick";
            this.snipPickToolStripMenuItem.Click += new System.EventHandler(this.snipPickToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshBtn,
            this.singleScrnBtn,
            this.splitHorizBtn,
            this.splitVertBtn,
            this.toolStripSeparator1,
            this.firstPageBtn,
            this.prevPageBtn,
            this.nextPageBtn,
            this.lastPageBtn,
            this.toolStripSeparator2,
            this.pageNavigateModeBtn,
            this.toolStripSeparator3,
            this.zoomInBtn,
            this.zoomOutBtn,
            this.zoomResetBtn,
            this.toolStripSeparator4,
            this.fullWidthBtn,
            this.fullPageBtn,
            this.toolStripSeparator15,
            this.boxSelModeDropDwnBtn,
            this.vsCodeIconLbl});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1008, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // refreshBtn
            // 
            this.refreshBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.refreshBtn.Enabled = false;
            this.refreshBtn.Image = global::CalcHelper.Properties.Resources.RefreshOff;
            this.refreshBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshBtn.Name = "refreshBtn";
            this.refreshBtn.Size = new System.Drawing.Size(23, 22);
            this.refreshBtn.Text = "Refresh";
            this.refreshBtn.ToolTipText = "Refresh Document";
            this.refreshBtn.Click += new System.EventHandler(this.refreshBtn_Click);
            // 
            // singleScrnBtn
            // 
            this.singleScrnBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.singleScrnBtn.Enabled = false;
            this.singleScrnBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.singleScrnBtn.Name = "singleScrnBtn";
            this.singleScrnBtn.Size = new System.Drawing.Size(43, 22);
            this.singleScrnBtn.Text = "Single";
            this.singleScrnBtn.ToolTipText = "Single Screen";
            this.singleScrnBtn.Click += new System.EventHandler(this.singleScrnBtn_Click);
            // 
            // splitHorizBtn
            // 
            this.splitHorizBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.splitHorizBtn.Enabled = false;
            this.splitHorizBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.splitHorizBtn.Name = "splitHorizBtn";
            this.splitHorizBtn.Size = new System.Drawing.Size(45, 22);
            this.splitHorizBtn.Text = "Split H";
            this.splitHorizBtn.ToolTipText = "Split Screen Horizontally";
            this.splitHorizBtn.Click += new System.EventHandler(this.splitHorizBtn_Click);
            // 
            // splitVertBtn
            // 
            this.splitVertBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.splitVertBtn.Enabled = false;
            this.splitVertBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.splitVertBtn.Name = "splitVertBtn";
            this.splitVertBtn.Size = new System.Drawing.Size(44, 22);
            this.splitVertBtn.Text = "Split V";
            this.splitVertBtn.ToolTipText = "Split Screen Vertically";
            this.splitVertBtn.Click += new System.EventHandler(this.splitVertBtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // firstPageBtn
            // 
            this.firstPageBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.firstPageBtn.Enabled = false;
            this.firstPageBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.firstPageBtn.Name = "firstPageBtn";
            this.firstPageBtn.Size = new System.Drawing.Size(23, 22);
            this.firstPageBtn.Text = "|<";
            this.firstPageBtn.ToolTipText = "First Page";
            this.firstPageBtn.Click += new System.EventHandler(this.firstPageBtn_Click);
            // 
            // prevPageBtn
            // 
            this.prevPageBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.prevPageBtn.Enabled = false;
            this.prevPageBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.prevPageBtn.Name = "prevPageBtn";
            this.prevPageBtn.Size = new System.Drawing.Size(23, 22);
            this.prevPageBtn.Text = "<";
            this.prevPageBtn.ToolTipText = "Previous Page";
            this.prevPageBtn.Click += new System.EventHandler(this.prevPageBtn_Click);
            // 
            // nextPageBtn
            // 
            this.nextPageBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.nextPageBtn.Enabled = false;
            this.nextPageBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextPageBtn.Name = "nextPageBtn";
            this.nextPageBtn.Size = new System.Drawing.Size(23, 22);
            this.nextPageBtn.Text = ">";
            this.nextPageBtn.ToolTipText = "Next Page";
            this.nextPageBtn.Click += new System.EventHandler(this.nextPageBtn_Click);
            // 
            // lastPageBtn
            // 
            this.lastPageBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.lastPageBtn.Enabled = false;
            this.lastPageBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lastPageBtn.Name = "lastPageBtn";
            this.lastPageBtn.Size = new System.Drawing.Size(23, 22);
            this.lastPageBtn.Text = ">|";
            this.lastPageBtn.ToolTipText = "Last Page";
            this.lastPageBtn.Click += new System.EventHandler(this.lastPageBtn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // pageNavigateModeBtn
            // 
            this.pageNavigateModeBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.pageNavigateModeBtn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pageToolStripMenuItem,
            this.boxedPageToolStripMenuItem,
            this.chkboxPageToolStripMenuItem,
            this.code39ToolStripMenuItem,
            this.int2of5ToolStripMenuItem,
            this.pdf417ToolStripMenuItem,
            this.qrCodesToolStripMenuItem});
            this.pageNavigateModeBtn.Enabled = false;
            this.pageNavigateModeBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pageNavigateModeBtn.Name = "pageNavigateModeBtn";
            this.pageNavigateModeBtn.Size = new System.Drawing.Size(46, 22);
            this.pageNavigateModeBtn.Text = "Page";
            this.pageNavigateModeBtn.ToolTipText = "Navigate: To Any Page";
            // 
            // pageToolStripMenuItem
            // 
            this.pageToolStripMenuItem.Name = "pageToolStripMenuItem";
            this.pageToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.pageToolStripMenuItem.Text = "Page";
            this.pageToolStripMenuItem.Click += new System.EventHandler(this.pageToolStripMenuItem_Click);
            // 
            // boxedPageToolStripMenuItem
            // 
            this.boxedPageToolStripMenuItem.Enabled = false;
            this.boxedPageToolStripMenuItem.Name = "boxedPageToolStripMenuItem";
            this.boxedPageToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.boxedPageToolStripMenuItem.Text = "Boxed";
            this.boxedPageToolStripMenuItem.Click += new System.EventHandler(this.boxedPageToolStripMenuItem_Click);
            // 
            // chkboxPageToolStripMenuItem
            // 
            this.chkboxPageToolStripMenuItem.Enabled = false;
            this.chkboxPageToolStripMenuItem.Name = "chkboxPageToolStripMenuItem";
            this.chkboxPageToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.chkboxPageToolStripMenuItem.Text = "Checkbox";
            this.chkboxPageToolStripMenuItem.Click += new System.EventHandler(this.chkboxPageToolStripMenuItem_Click);
            // 
            // code39ToolStripMenuItem
            // 
            this.code39ToolStripMenuItem.Enabled = false;
            this.code39ToolStripMenuItem.Name = "code39ToolStripMenuItem";
            this.code39ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.code39ToolStripMenuItem.Text = "Code39";
            this.code39ToolStripMenuItem.Click += new System.EventHandler(this.code39ToolStripMenuItem_Click);
            // 
            // int2of5ToolStripMenuItem
            // 
            this.int2of5ToolStripMenuItem.Enabled = false;
            this.int2of5ToolStripMenuItem.Name = "int2of5ToolStripMenuItem";
            this.int2of5ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.int2of5ToolStripMenuItem.Text = "Int2of5";
            this.int2of5ToolStripMenuItem.Click += new System.EventHandler(this.int2of5ToolStripMenuItem_Click);
            // 
            // pdf417ToolStripMenuItem
            // 
            this.pdf417ToolStripMenuItem.Enabled = false;
            this.pdf417ToolStripMenuItem.Name = "pdf417ToolStripMenuItem";
            this.pdf417ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.pdf417ToolStripMenuItem.Text = "Pdf417";
            this.pdf417ToolStripMenuItem.Click += new System.EventHandler(this.pdf417ToolStripMenuItem_Click);
            // 
            // qrCodesToolStripMenuItem
            // 
            this.qrCodesToolStripMenuItem.Enabled = false;
            this.qrCodesToolStripMenuItem.Name = "qrCodesToolStripMenuItem";
            this.qrCodesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.qrCodesToolStripMenuItem.Text = "QR Code";
            this.qrCodesToolStripMenuItem.Click += new System.EventHandler(this.qrCodesToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // zoomInBtn
            // 
            this.zoomInBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.zoomInBtn.Enabled = false;
            this.zoomInBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomInBtn.Name = "zoomInBtn";
            this.zoomInBtn.Size = new System.Drawing.Size(23, 22);
            this.zoomInBtn.Text = "+";
            this.zoomInBtn.ToolTipText = "Zoom In";
            this.zoomInBtn.Click += new System.EventHandler(this.zoomInBtn_Click);
            // 
            // zoomOutBtn
            // 
            this.zoomOutBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.zoomOutBtn.Enabled = false;
            this.zoomOutBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomOutBtn.Name = "zoomOutBtn";
            this.zoomOutBtn.Size = new System.Drawing.Size(23, 22);
            this.zoomOutBtn.Text = "-";
            this.zoomOutBtn.ToolTipText = "Zoom Out";
            this.zoomOutBtn.Click += new System.EventHandler(this.zoomOutBtn_Click);
            // 
            // zoomResetBtn
            // 
            this.zoomResetBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomResetBtn.Enabled = false;
            this.zoomResetBtn.Image = global::CalcHelper.Properties.Resources.ZoomResetOff;
            this.zoomResetBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomResetBtn.Name = "zoomResetBtn";
            this.zoomResetBtn.Size = new System.Drawing.Size(23, 22);
            this.zoomResetBtn.Text = "Zoom Reset";
            this.zoomResetBtn.ToolTipText = "Zoom Reset";
            this.zoomResetBtn.Click += new System.EventHandler(this.zoomResetBtn_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // fullWidthBtn
            // 
            this.fullWidthBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.fullWidthBtn.Enabled = false;
            this.fullWidthBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fullWidthBtn.Name = "fullWidthBtn";
            this.fullWidthBtn.Size = new System.Drawing.Size(43, 22);
            this.fullWidthBtn.Text = "Width";
            this.fullWidthBtn.ToolTipText = "Full Width";
            this.fullWidthBtn.Click += new System.EventHandler(this.fullWidthBtn_Click);
            // 
            // fullPageBtn
            // 
            this.fullPageBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.fullPageBtn.Enabled = false;
            this.fullPageBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fullPageBtn.Name = "fullPageBtn";
            this.fullPageBtn.Size = new System.Drawing.Size(37, 22);
            this.fullPageBtn.Text = "Page";
            this.fullPageBtn.ToolTipText = "Full Page";
            this.fullPageBtn.Click += new System.EventHandler(this.fullPageBtn_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 25);
            // 
            // boxSelModeDropDwnBtn
            // 
            this.boxSelModeDropDwnBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.boxSelModeDropDwnBtn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.docBoxSelToolStripMenuItem,
            this.chkBoxCtrlToolStripMenuItem,
            this.dfRetToolStripMenuItem,
            this.toolStripSeparator17,
            this.settingsToolStripMenuItem});
            this.boxSelModeDropDwnBtn.Image = global::CalcHelper.Properties.Resources.boxSelOff;
            this.boxSelModeDropDwnBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.boxSelModeDropDwnBtn.Name = "boxSelModeDropDwnBtn";
            this.boxSelModeDropDwnBtn.Size = new System.Drawing.Size(29, 22);
            this.boxSelModeDropDwnBtn.Text = "Box Selection Mode";
            this.boxSelModeDropDwnBtn.ToolTipText = "Box Selection Mode: No Selection";
            // 
            // docBoxSelToolStripMenuItem
            // 
            this.docBoxSelToolStripMenuItem.Name = "docBoxSelToolStripMenuItem";
            this.docBoxSelToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.docBoxSelToolStripMenuItem.Text = "Document";
            this.docBoxSelToolStripMenuItem.Click += new System.EventHandler(this.docBoxSelToolStripMenuItem_Click);
            // 
            // chkBoxCtrlToolStripMenuItem
            // 
            this.chkBoxCtrlToolStripMenuItem.Enabled = false;
            this.chkBoxCtrlToolStripMenuItem.Name = "chkBoxCtrlToolStripMenuItem";
            this.chkBoxCtrlToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.chkBoxCtrlToolStripMenuItem.Text = "Checkbox Control Tool";
            this.chkBoxCtrlToolStripMenuItem.Click += new System.EventHandler(this.chkBoxCtrlToolStripMenuItem_Click);
            // 
            // dfRetToolStripMenuItem
            // 
            this.dfRetToolStripMenuItem.Enabled = false;
            this.dfRetToolStripMenuItem.Name = "dfRetToolStripMenuItem";
            this.dfRetToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.dfRetToolStripMenuItem.Text = "Dataflow Retriever Tool";
            this.dfRetToolStripMenuItem.Click += new System.EventHandler(this.dfRetToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(200, 6);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.docBoxSelModeAtStartupToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // docBoxSelModeAtStartupToolStripMenuItem
            // 
            this.docBoxSelModeAtStartupToolStripMenuItem.Name = "docBoxSelModeAtStartupToolStripMenuItem";
            this.docBoxSelModeAtStartupToolStripMenuItem.Size = new System.Drawing.Size(337, 22);
            this.docBoxSelModeAtStartupToolStripMenuItem.Text = "Enable 'Document Box Selection Mode' At Startup";
            this.docBoxSelModeAtStartupToolStripMenuItem.Click += new System.EventHandler(this.docBoxSelModeAtStartupToolStripMenuItem_Click);
            // 
            // vsCodeIconLbl
            // 
            this.vsCodeIconLbl.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.vsCodeIconLbl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.vsCodeIconLbl.Image = global::CalcHelper.Properties.Resources.VscodeYellow;
            this.vsCodeIconLbl.Name = "vsCodeIconLbl";
            this.vsCodeIconLbl.Size = new System.Drawing.Size(16, 22);
            this.vsCodeIconLbl.Text = "Vscode";
            this.vsCodeIconLbl.ToolTipText = "Not Connected To Vscode File";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 49);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip2);
            this.splitContainer1.Panel2.Controls.Add(this.menuStrip2);
            this.splitContainer1.Size = new System.Drawing.Size(1008, 680);
            this.splitContainer1.SplitterDistance = 502;
            this.splitContainer1.TabIndex = 2;
            this.splitContainer1.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.splitContainer1_SplitterMoving);
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.docLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pageLabel, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(502, 20);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // docLabel
            // 
            this.docLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.docLabel.AutoSize = true;
            this.docLabel.Location = new System.Drawing.Point(3, 3);
            this.docLabel.Name = "docLabel";
            this.docLabel.Size = new System.Drawing.Size(0, 13);
            this.docLabel.TabIndex = 0;
            // 
            // pageLabel
            // 
            this.pageLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pageLabel.AutoSize = true;
            this.pageLabel.Location = new System.Drawing.Point(499, 3);
            this.pageLabel.Name = "pageLabel";
            this.pageLabel.Size = new System.Drawing.Size(0, 13);
            this.pageLabel.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(502, 660);
            this.panel1.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(0, 0);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // menuStrip2
            // 
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewToolStripMenuItem2});
            this.menuStrip2.Location = new System.Drawing.Point(0, 0);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.Size = new System.Drawing.Size(502, 24);
            this.menuStrip2.TabIndex = 0;
            this.menuStrip2.Text = "menuStrip2";
            // 
            // viewToolStripMenuItem2
            // 
            this.viewToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firstPageToolStripMenuItem2,
            this.previousPageToolStripMenuItem2,
            this.nextPageToolStripMenuItem2,
            this.lastPageToolStripMenuItem2,
            this.toolStripSeparator8,
            this.goToPageToolStripMenuItem2,
            this.toolStripSeparator9,
            this.zoomInToolStripMenuItem2,
            this.zoomOutToolStripMenuItem2,
            this.zoomResetToolStripMenuItem2,
            this.toolStripSeparator10,
            this.fullWidthToolStripMenuItem2,
            this.fullPageToolStripMenuItem2});
            this.viewToolStripMenuItem2.Name = "viewToolStripMenuItem2";
            this.viewToolStripMenuItem2.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem2.Text = "View";
            // 
            // firstPageToolStripMenuItem2
            // 
            this.firstPageToolStripMenuItem2.Enabled = false;
            this.firstPageToolStripMenuItem2.Name = "firstPageToolStripMenuItem2";
            this.firstPageToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.firstPageToolStripMenuItem2.Text = "First Page";
            this.firstPageToolStripMenuItem2.Click += new System.EventHandler(this.firstPageToolStripMenuItem2_Click);
            // 
            // previousPageToolStripMenuItem2
            // 
            this.previousPageToolStripMenuItem2.Enabled = false;
            this.previousPageToolStripMenuItem2.Name = "previousPageToolStripMenuItem2";
            this.previousPageToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.previousPageToolStripMenuItem2.Text = "Previous Page";
            this.previousPageToolStripMenuItem2.Click += new System.EventHandler(this.previousPageToolStripMenuItem2_Click);
            // 
            // nextPageToolStripMenuItem2
            // 
            this.nextPageToolStripMenuItem2.Enabled = false;
            this.nextPageToolStripMenuItem2.Name = "nextPageToolStripMenuItem2";
            this.nextPageToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.nextPageToolStripMenuItem2.Text = "Next Page";
            this.nextPageToolStripMenuItem2.Click += new System.EventHandler(this.nextPageToolStripMenuItem2_Click);
            // 
            // lastPageToolStripMenuItem2
            // 
            this.lastPageToolStripMenuItem2.Enabled = false;
            this.lastPageToolStripMenuItem2.Name = "lastPageToolStripMenuItem2";
            this.lastPageToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.lastPageToolStripMenuItem2.Text = "Last Page";
            this.lastPageToolStripMenuItem2.Click += new System.EventHandler(this.lastPageToolStripMenuItem2_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(177, 6);
            // 
            // goToPageToolStripMenuItem2
            // 
            this.goToPageToolStripMenuItem2.Enabled = false;
            this.goToPageToolStripMenuItem2.Name = "goToPageToolStripMenuItem2";
            this.goToPageToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.goToPageToolStripMenuItem2.Text = "Go To Page...";
            this.goToPageToolStripMenuItem2.Click += new System.EventHandler(this.goToPageToolStripMenuItem2_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(177, 6);
            // 
            // zoomInToolStripMenuItem2
            // 
            this.zoomInToolStripMenuItem2.Enabled = false;
            this.zoomInToolStripMenuItem2.Name = "zoomInToolStripMenuItem2";
            this.zoomInToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.zoomInToolStripMenuItem2.Text = "Zoom In";
            this.zoomInToolStripMenuItem2.Click += new System.EventHandler(this.zoomInToolStripMenuItem2_Click);
            // 
            // zoomOutToolStripMenuItem2
            // 
            this.zoomOutToolStripMenuItem2.Enabled = false;
            this.zoomOutToolStripMenuItem2.Name = "zoomOutToolStripMenuItem2";
            this.zoomOutToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.zoomOutToolStripMenuItem2.Text = "Zoom Out";
            this.zoomOutToolStripMenuItem2.Click += new System.EventHandler(this.zoomOutToolStripMenuItem2_Click);
            // 
            // zoomResetToolStripMenuItem2
            // 
            this.zoomResetToolStripMenuItem2.Enabled = false;
            this.zoomResetToolStripMenuItem2.Name = "zoomResetToolStripMenuItem2";
            this.zoomResetToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.zoomResetToolStripMenuItem2.Text = "Zoom Reset";
            this.zoomResetToolStripMenuItem2.Click += new System.EventHandler(this.zoomResetToolStripMenuItem2_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(177, 6);
            // 
            // fullWidthToolStripMenuItem2
            // 
            this.fullWidthToolStripMenuItem2.Enabled = false;
            this.fullWidthToolStripMenuItem2.Name = "fullWidthToolStripMenuItem2";
            this.fullWidthToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.fullWidthToolStripMenuItem2.Text = "Full Width";
            this.fullWidthToolStripMenuItem2.Click += new System.EventHandler(this.fullWidthToolStripMenuItem2_Click);
            // 
            // fullPageToolStripMenuItem2
            // 
            this.fullPageToolStripMenuItem2.Enabled = false;
            this.fullPageToolStripMenuItem2.Name = "fullPageToolStripMenuItem2";
            this.fullPageToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.fullPageToolStripMenuItem2.Text = "Full Page";
            this.fullPageToolStripMenuItem2.Click += new System.EventHandler(this.fullPageToolStripMenuItem2_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firstPageBtn2,
            this.prevPageBtn2,
            this.nextPageBtn2,
            this.lastPageBtn2,
            this.toolStripSeparator12,
            this.pageNavigateModeBtn2,
            this.toolStripSeparator13,
            this.zoomInBtn2,
            this.zoomOutBtn2,
            this.zoomResetBtn2,
            this.toolStripSeparator14,
            this.fullWidthBtn2,
            this.fullPageBtn2});
            this.toolStrip2.Location = new System.Drawing.Point(0, 24);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(502, 25);
            this.toolStrip2.TabIndex = 1;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // firstPageBtn2
            // 
            this.firstPageBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.firstPageBtn2.Enabled = false;
            this.firstPageBtn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.firstPageBtn2.Name = "firstPageBtn2";
            this.firstPageBtn2.Size = new System.Drawing.Size(23, 22);
            this.firstPageBtn2.Text = "|<";
            this.firstPageBtn2.ToolTipText = "First Page";
            this.firstPageBtn2.Click += new System.EventHandler(this.firstPageBtn2_Click);
            // 
            // prevPageBtn2
            // 
            this.prevPageBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.prevPageBtn2.Enabled = false;
            this.prevPageBtn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.prevPageBtn2.Name = "prevPageBtn2";
            this.prevPageBtn2.Size = new System.Drawing.Size(23, 22);
            this.prevPageBtn2.Text = "<";
            this.prevPageBtn2.ToolTipText = "Previous Page";
            this.prevPageBtn2.Click += new System.EventHandler(this.prevPageBtn2_Click);
            // 
            // nextPageBtn2
            // 
            this.nextPageBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.nextPageBtn2.Enabled = false;
            this.nextPageBtn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextPageBtn2.Name = "nextPageBtn2";
            this.nextPageBtn2.Size = new System.Drawing.Size(23, 22);
            this.nextPageBtn2.Text = ">";
            this.nextPageBtn2.ToolTipText = "Next Page";
            this.nextPageBtn2.Click += new System.EventHandler(this.nextPageBtn2_Click);
            // 
            // lastPageBtn2
            // 
            this.lastPageBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.lastPageBtn2.Enabled = false;
            this.lastPageBtn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lastPageBtn2.Name = "lastPageBtn2";
            this.lastPageBtn2.Size = new System.Drawing.Size(23, 22);
            this.lastPageBtn2.Text = ">|";
            this.lastPageBtn2.ToolTipText = "Last Page";
            this.lastPageBtn2.Click += new System.EventHandler(this.lastPageBtn2_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // pageNavigateModeBtn2
            // 
            this.pageNavigateModeBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.pageNavigateModeBtn2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pageToolStripMenuItem2,
            this.boxedPageToolStripMenuItem2,
            this.chkboxToolStripMenuItem2,
            this.code39ToolStripMenuItem2,
            this.int2of5ToolStripMenuItem2,
            this.pdf417ToolStripMenuItem2,
            this.qrCodesToolStripMenuItem2});
            this.pageNavigateModeBtn2.Enabled = false;
            this.pageNavigateModeBtn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pageNavigateModeBtn2.Name = "pageNavigateModeBtn2";
            this.pageNavigateModeBtn2.Size = new System.Drawing.Size(46, 22);
            this.pageNavigateModeBtn2.Text = "Page";
            this.pageNavigateModeBtn2.ToolTipText = "Navigate: To Any Page";
            // 
            // pageToolStripMenuItem2
            // 
            this.pageToolStripMenuItem2.Name = "pageToolStripMenuItem2";
            this.pageToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.pageToolStripMenuItem2.Text = "Page";
            this.pageToolStripMenuItem2.Click += new System.EventHandler(this.pageToolStripMenuItem2_Click);
            // 
            // boxedPageToolStripMenuItem2
            // 
            this.boxedPageToolStripMenuItem2.Enabled = false;
            this.boxedPageToolStripMenuItem2.Name = "boxedPageToolStripMenuItem2";
            this.boxedPageToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.boxedPageToolStripMenuItem2.Text = "Boxed";
            this.boxedPageToolStripMenuItem2.Click += new System.EventHandler(this.boxedPageToolStripMenuItem2_Click);
            // 
            // chkboxToolStripMenuItem2
            // 
            this.chkboxToolStripMenuItem2.Enabled = false;
            this.chkboxToolStripMenuItem2.Name = "chkboxToolStripMenuItem2";
            this.chkboxToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.chkboxToolStripMenuItem2.Text = "Checkbox";
            this.chkboxToolStripMenuItem2.Click += new System.EventHandler(this.chkboxToolStripMenuItem2_Click);
            // 
            // code39ToolStripMenuItem2
            // 
            this.code39ToolStripMenuItem2.Enabled = false;
            this.code39ToolStripMenuItem2.Name = "code39ToolStripMenuItem2";
            this.code39ToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.code39ToolStripMenuItem2.Text = "Code39";
            this.code39ToolStripMenuItem2.Click += new System.EventHandler(this.code39ToolStripMenuItem2_Click);
            // 
            // int2of5ToolStripMenuItem2
            // 
            this.int2of5ToolStripMenuItem2.Enabled = false;
            this.int2of5ToolStripMenuItem2.Name = "int2of5ToolStripMenuItem2";
            this.int2of5ToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.int2of5ToolStripMenuItem2.Text = "Int2of5";
            this.int2of5ToolStripMenuItem2.Click += new System.EventHandler(this.int2of5ToolStripMenuItem2_Click);
            // 
            // pdf417ToolStripMenuItem2
            // 
            this.pdf417ToolStripMenuItem2.Enabled = false;
            this.pdf417ToolStripMenuItem2.Name = "pdf417ToolStripMenuItem2";
            this.pdf417ToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.pdf417ToolStripMenuItem2.Text = "Pdf417";
            this.pdf417ToolStripMenuItem2.Click += new System.EventHandler(this.pdf417ToolStripMenuItem2_Click);
            // 
            // qrCodesToolStripMenuItem2
            // 
            this.qrCodesToolStripMenuItem2.Enabled = false;
            this.qrCodesToolStripMenuItem2.Name = "qrCodesToolStripMenuItem2";
            this.qrCodesToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.qrCodesToolStripMenuItem2.Text = "QR Code";
            this.qrCodesToolStripMenuItem2.Click += new System.EventHandler(this.qrCodesToolStripMenuItem2_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // zoomInBtn2
            // 
            this.zoomInBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.zoomInBtn2.Enabled = false;
            this.zoomInBtn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomInBtn2.Name = "zoomInBtn2";
            this.zoomInBtn2.Size = new System.Drawing.Size(23, 22);
            this.zoomInBtn2.Text = "+";
            this.zoomInBtn2.ToolTipText = "Zoom In";
            this.zoomInBtn2.Click += new System.EventHandler(this.zoomInBtn2_Click);
            // 
            // zoomOutBtn2
            // 
            this.zoomOutBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.zoomOutBtn2.Enabled = false;
            this.zoomOutBtn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomOutBtn2.Name = "zoomOutBtn2";
            this.zoomOutBtn2.Size = new System.Drawing.Size(23, 22);
            this.zoomOutBtn2.Text = "-";
            this.zoomOutBtn2.ToolTipText = "Zoom Out";
            this.zoomOutBtn2.Click += new System.EventHandler(this.zoomOutBtn2_Click);
            // 
            // zoomResetBtn2
            // 
            this.zoomResetBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomResetBtn2.Enabled = false;
            this.zoomResetBtn2.Image = global::CalcHelper.Properties.Resources.ZoomResetOff;
            this.zoomResetBtn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomResetBtn2.Name = "zoomResetBtn2";
            this.zoomResetBtn2.Size = new System.Drawing.Size(23, 22);
            this.zoomResetBtn2.Text = "Zoom Reset";
            this.zoomResetBtn2.ToolTipText = "Zoom Reset";
            this.zoomResetBtn2.Click += new System.EventHandler(this.zoomResetBtn2_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
            // 
            // fullWidthBtn2
            // 
            this.fullWidthBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.fullWidthBtn2.Enabled = false;
            this.fullWidthBtn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fullWidthBtn2.Name = "fullWidthBtn2";
            this.fullWidthBtn2.Size = new System.Drawing.Size(43, 22);
            this.fullWidthBtn2.Text = "Width";
            this.fullWidthBtn2.ToolTipText = "Full Width";
            this.fullWidthBtn2.Click += new System.EventHandler(this.fullWidthBtn2_Click);
            // 
            // fullPageBtn2
            // 
            this.fullPageBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.fullPageBtn2.Enabled = false;
            this.fullPageBtn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fullPageBtn2.Name = "fullPageBtn2";
            this.fullPageBtn2.Size = new System.Drawing.Size(37, 22);
            this.fullPageBtn2.Text = "Page";
            this.fullPageBtn2.ToolTipText = "Full Page";
            this.fullPageBtn2.Click += new System.EventHandler(this.fullPageBtn2_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.docLabel2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.pageLabel2, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 49);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(502, 20);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // docLabel2
            // 
            this.docLabel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.docLabel2.AutoSize = true;
            this.docLabel2.Location = new System.Drawing.Point(3, 3);
            this.docLabel2.Name = "docLabel2";
            this.docLabel2.Size = new System.Drawing.Size(0, 13);
            this.docLabel2.TabIndex = 0;
            // 
            // pageLabel2
            // 
            this.pageLabel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pageLabel2.AutoSize = true;
            this.pageLabel2.Location = new System.Drawing.Point(499, 3);
            this.pageLabel2.Name = "pageLabel2";
            this.pageLabel2.Size = new System.Drawing.Size(0, 13);
            this.pageLabel2.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 69);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(502, 611);
            this.panel2.TabIndex = 3;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(0, 0);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseClick);
            this.pictureBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseDown);
            this.pictureBox2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseMove);
            this.pictureBox2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseUp);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Calc Helper 1.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
