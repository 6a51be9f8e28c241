namespace NorviTec
{
	partial class MainF
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainF));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.Split = new System.Windows.Forms.SplitContainer();
			this.mainPanel = new System.Windows.Forms.Panel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.gridErr = new System.Windows.Forms.DataGridView();
			this.colImage = new System.Windows.Forms.DataGridViewImageColumn();
			this.colMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label2 = new System.Windows.Forms.Label();
			this.gridWar = new System.Windows.Forms.DataGridView();
			this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label3 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.bCloseValidation = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.bNewDoc = new System.Windows.Forms.ToolStripButton();
			this.bOpenDoc = new System.Windows.Forms.ToolStripButton();
			this.bSaveDoc = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.bPagePrev = new System.Windows.Forms.ToolStripButton();
			this.bPageNext = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.bCheck = new System.Windows.Forms.ToolStripButton();
			this.bHighlight = new System.Windows.Forms.ToolStripButton();
			this.bModel = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.bPDFDoc = new System.Windows.Forms.ToolStripButton();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.aplikáciaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.miExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mDokument = new System.Windows.Forms.ToolStripMenuItem();
			this.miLock = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.miSign = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.miProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.miHlpDocVersion = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.miSaveTemplate = new System.Windows.Forms.ToolStripMenuItem();
			this.mCom = new System.Windows.Forms.ToolStripMenuItem();
			this.miComCSV = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
			this.miComManager = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.miSendByEmail = new System.Windows.Forms.ToolStripMenuItem();
			this.odoslaťDatovouSchránkouToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nástrojeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.miSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.miProtocol = new System.Windows.Forms.ToolStripMenuItem();
			this.správcaŠablónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
			this.dokumentEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nápovědaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.miContent = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.miHlpAppVersion = new System.Windows.Forms.ToolStripMenuItem();
			this.miAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.status = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.lPageNum = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.lPageCount = new System.Windows.Forms.ToolStripStatusLabel();
			this.stNic1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.miZoom = new System.Windows.Forms.ToolStripSplitButton();
			this.miZoom20 = new System.Windows.Forms.ToolStripMenuItem();
			this.miZoom30 = new System.Windows.Forms.ToolStripMenuItem();
			this.miZoom50 = new System.Windows.Forms.ToolStripMenuItem();
			this.miZoom100 = new System.Windows.Forms.ToolStripMenuItem();
			this.statusHint = new System.Windows.Forms.ToolStripStatusLabel();
			this.bUnsent = new System.Windows.Forms.ToolStripStatusLabel();
			this.lbVersion = new System.Windows.Forms.ToolStripStatusLabel();
			this.oDlg = new System.Windows.Forms.OpenFileDialog();
			this.sDlg = new System.Windows.Forms.SaveFileDialog();
			this.fldDlg = new System.Windows.Forms.FolderBrowserDialog();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.LeftToolStripPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Split)).BeginInit();
			this.Split.Panel1.SuspendLayout();
			this.Split.Panel2.SuspendLayout();
			this.Split.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridErr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridWar)).BeginInit();
			this.panel1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.status.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripContainer1
			// 
			// 
			// toolStripContainer1.ContentPanel
			// 
			this.toolStripContainer1.ContentPanel.Controls.Add(this.Split);
			resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
			resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
			// 
			// toolStripContainer1.LeftToolStripPanel
			// 
			this.toolStripContainer1.LeftToolStripPanel.BackColor = System.Drawing.SystemColors.ControlDark;
			this.toolStripContainer1.LeftToolStripPanel.Controls.Add(this.toolStrip1);
			this.toolStripContainer1.LeftToolStripPanel.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.toolStripContainer1.Name = "toolStripContainer1";
			// 
			// toolStripContainer1.TopToolStripPanel
			// 
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
			// 
			// Split
			// 
			resources.ApplyResources(this.Split, "Split");
			this.Split.Name = "Split";
			// 
			// Split.Panel1
			// 
			this.Split.Panel1.BackColor = System.Drawing.Color.White;
			this.Split.Panel1.Controls.Add(this.mainPanel);
			// 
			// Split.Panel2
			// 
			this.Split.Panel2.Controls.Add(this.splitContainer1);
			this.Split.Panel2.Controls.Add(this.panel1);
			// 
			// mainPanel
			// 
			resources.ApplyResources(this.mainPanel, "mainPanel");
			this.mainPanel.Name = "mainPanel";
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.gridErr);
			this.splitContainer1.Panel1.Controls.Add(this.label2);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.gridWar);
			this.splitContainer1.Panel2.Controls.Add(this.label3);
			// 
			// gridErr
			// 
			this.gridErr.AllowUserToAddRows = false;
			this.gridErr.AllowUserToDeleteRows = false;
			this.gridErr.AllowUserToOrderColumns = true;
			this.gridErr.AllowUserToResizeRows = false;
			this.gridErr.BackgroundColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridErr.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.gridErr.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridErr.ColumnHeadersVisible = false;
			this.gridErr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colImage,
            this.colMessage});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridErr.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(this.gridErr, "gridErr");
			this.gridErr.Name = "gridErr";
			this.gridErr.ReadOnly = true;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridErr.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.gridErr.RowHeadersVisible = false;
			this.gridErr.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridErr_CellDoubleClick);
			// 
			// colImage
			// 
			resources.ApplyResources(this.colImage, "colImage");
			this.colImage.Name = "colImage";
			this.colImage.ReadOnly = true;
			// 
			// colMessage
			// 
			this.colMessage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colMessage.DataPropertyName = "UserMessage";
			resources.ApplyResources(this.colMessage, "colMessage");
			this.colMessage.Name = "colMessage";
			this.colMessage.ReadOnly = true;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// gridWar
			// 
			this.gridWar.AllowUserToAddRows = false;
			this.gridWar.AllowUserToDeleteRows = false;
			this.gridWar.AllowUserToOrderColumns = true;
			this.gridWar.AllowUserToResizeRows = false;
			this.gridWar.BackgroundColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridWar.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.gridWar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridWar.ColumnHeadersVisible = false;
			this.gridWar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn1,
            this.dataGridViewTextBoxColumn1});
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.gridWar.DefaultCellStyle = dataGridViewCellStyle5;
			resources.ApplyResources(this.gridWar, "gridWar");
			this.gridWar.Name = "gridWar";
			this.gridWar.ReadOnly = true;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridWar.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
			this.gridWar.RowHeadersVisible = false;
			this.gridWar.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridWar_CellDoubleClick);
			// 
			// dataGridViewImageColumn1
			// 
			resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
			this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
			this.dataGridViewImageColumn1.ReadOnly = true;
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn1.DataPropertyName = "UserMessage";
			resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.panel1.Controls.Add(this.bCloseValidation);
			this.panel1.Controls.Add(this.label1);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// bCloseValidation
			// 
			resources.ApplyResources(this.bCloseValidation, "bCloseValidation");
			this.bCloseValidation.FlatAppearance.BorderSize = 0;
			this.bCloseValidation.Name = "bCloseValidation";
			this.bCloseValidation.UseVisualStyleBackColor = true;
			this.bCloseValidation.Click += new System.EventHandler(this.bCloseValidation_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label1.Name = "label1";
			// 
			// toolStrip1
			// 
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bNewDoc,
            this.bOpenDoc,
            this.bSaveDoc,
            this.toolStripSeparator2,
            this.bPagePrev,
            this.bPageNext,
            this.toolStripSeparator1,
            this.bCheck,
            this.bHighlight,
            this.bModel,
            this.toolStripSeparator3,
            this.bPDFDoc});
			this.toolStrip1.Name = "toolStrip1";
			// 
			// bNewDoc
			// 
			this.bNewDoc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bNewDoc.Image = global::NorviTec.Properties.Resources._new;
			resources.ApplyResources(this.bNewDoc, "bNewDoc");
			this.bNewDoc.Name = "bNewDoc";
			this.bNewDoc.Click += new System.EventHandler(this.bNewDoc_Click);
			// 
			// bOpenDoc
			// 
			this.bOpenDoc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bOpenDoc.Image = global::NorviTec.Properties.Resources.open;
			resources.ApplyResources(this.bOpenDoc, "bOpenDoc");
			this.bOpenDoc.Name = "bOpenDoc";
			this.bOpenDoc.Click += new System.EventHandler(this.bOpenDoc_Click);
			// 
			// bSaveDoc
			// 
			this.bSaveDoc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bSaveDoc.Image = global::NorviTec.Properties.Resources.save;
			resources.ApplyResources(this.bSaveDoc, "bSaveDoc");
			this.bSaveDoc.Name = "bSaveDoc";
			this.bSaveDoc.Click += new System.EventHandler(this.bSaveDoc_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// bPagePrev
			// 
			this.bPagePrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bPagePrev.Image = global::NorviTec.Properties.Resources.prevpg;
			resources.ApplyResources(this.bPagePrev, "bPagePrev");
			this.bPagePrev.Name = "bPagePrev";
			this.bPagePrev.Click += new System.EventHandler(this.bPagePrev_Click);
			// 
			// bPageNext
			// 
			this.bPageNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bPageNext.Image = global::NorviTec.Properties.Resources.nextpg;
			resources.ApplyResources(this.bPageNext, "bPageNext");
			this.bPageNext.Name = "bPageNext";
			this.bPageNext.Click += new System.EventHandler(this.bPageNext_Click);
			// 
			// toolStripSeparator1
			// 
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// bCheck
			// 
			this.bCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bCheck.Image = global::NorviTec.Properties.Resources.accept;
			resources.ApplyResources(this.bCheck, "bCheck");
			this.bCheck.Name = "bCheck";
			this.bCheck.Click += new System.EventHandler(this.bCheck_Click);
			// 
			// bHighlight
			// 
			this.bHighlight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bHighlight.Image = global::NorviTec.Properties.Resources.highlight;
			resources.ApplyResources(this.bHighlight, "bHighlight");
			this.bHighlight.Name = "bHighlight";
			this.bHighlight.Click += new System.EventHandler(this.bHighlight_Click);
			// 
			// bModel
			// 
			this.bModel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bModel.Image = global::NorviTec.Properties.Resources.graph;
			resources.ApplyResources(this.bModel, "bModel");
			this.bModel.Name = "bModel";
			this.bModel.Click += new System.EventHandler(this.bModel_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// bPDFDoc
			// 
			this.bPDFDoc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bPDFDoc.Image = global::NorviTec.Properties.Resources.exportpdf;
			resources.ApplyResources(this.bPDFDoc, "bPDFDoc");
			this.bPDFDoc.Name = "bPDFDoc";
			this.bPDFDoc.Click += new System.EventHandler(this.bPDFDoc_Click);
			// 
			// menuStrip1
			// 
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aplikáciaToolStripMenuItem,
            this.mDokument,
            this.mCom,
            this.nástrojeToolStripMenuItem,
            this.nápovědaToolStripMenuItem});
			this.menuStrip1.Name = "menuStrip1";
			// 
			// aplikáciaToolStripMenuItem
			// 
			this.aplikáciaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miExit});
			this.aplikáciaToolStripMenuItem.Name = "aplikáciaToolStripMenuItem";
			resources.ApplyResources(this.aplikáciaToolStripMenuItem, "aplikáciaToolStripMenuItem");
			// 
			// miExit
			// 
			this.miExit.Name = "miExit";
			resources.ApplyResources(this.miExit, "miExit");
			this.miExit.Click += new System.EventHandler(this.miExit_Click);
			// 
			// mDokument
			// 
			this.mDokument.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miLock,
            this.toolStripMenuItem1,
            this.miSign,
            this.toolStripMenuItem2,
            this.miProperties,
            this.miHlpDocVersion,
            this.toolStripMenuItem5,
            this.miSaveTemplate});
			this.mDokument.Name = "mDokument";
			resources.ApplyResources(this.mDokument, "mDokument");
			// 
			// miLock
			// 
			this.miLock.Name = "miLock";
			resources.ApplyResources(this.miLock, "miLock");
			this.miLock.Click += new System.EventHandler(this.miLock_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			// 
			// miSign
			// 
			resources.ApplyResources(this.miSign, "miSign");
			this.miSign.Name = "miSign";
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			// 
			// miProperties
			// 
			this.miProperties.Name = "miProperties";
			resources.ApplyResources(this.miProperties, "miProperties");
			this.miProperties.Click += new System.EventHandler(this.miProperties_Click);
			// 
			// miHlpDocVersion
			// 
			resources.ApplyResources(this.miHlpDocVersion, "miHlpDocVersion");
			this.miHlpDocVersion.Name = "miHlpDocVersion";
			this.miHlpDocVersion.Click += new System.EventHandler(this.miHlpDocVersion_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
			// 
			// miSaveTemplate
			// 
			resources.ApplyResources(this.miSaveTemplate, "miSaveTemplate");
			this.miSaveTemplate.Name = "miSaveTemplate";
			// 
			// mCom
			// 
			this.mCom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miComCSV,
            this.toolStripMenuItem8,
            this.miComManager,
            this.toolStripMenuItem6,
            this.miSendByEmail,
            this.odoslaťDatovouSchránkouToolStripMenuItem});
			this.mCom.Name = "mCom";
			resources.ApplyResources(this.mCom, "mCom");
			// 
			// miComCSV
			// 
			this.miComCSV.Name = "miComCSV";
			resources.ApplyResources(this.miComCSV, "miComCSV");
			this.miComCSV.Click += new System.EventHandler(this.miComCSV_Click);
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
			// 
			// miComManager
			// 
			this.miComManager.Name = "miComManager";
			resources.ApplyResources(this.miComManager, "miComManager");
			this.miComManager.Click += new System.EventHandler(this.miComManager_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
			// 
			// miSendByEmail
			// 
			resources.ApplyResources(this.miSendByEmail, "miSendByEmail");
			this.miSendByEmail.Name = "miSendByEmail";
			// 
			// odoslaťDatovouSchránkouToolStripMenuItem
			// 
			resources.ApplyResources(this.odoslaťDatovouSchránkouToolStripMenuItem, "odoslaťDatovouSchránkouToolStripMenuItem");
			this.odoslaťDatovouSchránkouToolStripMenuItem.Name = "odoslaťDatovouSchránkouToolStripMenuItem";
			// 
			// nástrojeToolStripMenuItem
			// 
			this.nástrojeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSettings,
            this.miProtocol,
            this.správcaŠablónToolStripMenuItem,
            this.toolStripMenuItem7,
            this.dokumentEditorToolStripMenuItem});
			this.nástrojeToolStripMenuItem.Name = "nástrojeToolStripMenuItem";
			resources.ApplyResources(this.nástrojeToolStripMenuItem, "nástrojeToolStripMenuItem");
			// 
			// miSettings
			// 
			resources.ApplyResources(this.miSettings, "miSettings");
			this.miSettings.Name = "miSettings";
			this.miSettings.Click += new System.EventHandler(this.miSettings_Click);
			// 
			// miProtocol
			// 
			this.miProtocol.Name = "miProtocol";
			resources.ApplyResources(this.miProtocol, "miProtocol");
			this.miProtocol.Click += new System.EventHandler(this.miProtocol_Click);
			// 
			// správcaŠablónToolStripMenuItem
			// 
			resources.ApplyResources(this.správcaŠablónToolStripMenuItem, "správcaŠablónToolStripMenuItem");
			this.správcaŠablónToolStripMenuItem.Name = "správcaŠablónToolStripMenuItem";
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
			// 
			// dokumentEditorToolStripMenuItem
			// 
			resources.ApplyResources(this.dokumentEditorToolStripMenuItem, "dokumentEditorToolStripMenuItem");
			this.dokumentEditorToolStripMenuItem.Name = "dokumentEditorToolStripMenuItem";
			// 
			// nápovědaToolStripMenuItem
			// 
			this.nápovědaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miContent,
            this.toolStripMenuItem9,
            this.toolStripMenuItem4,
            this.toolStripMenuItem3,
            this.miHlpAppVersion,
            this.miAbout});
			this.nápovědaToolStripMenuItem.Name = "nápovědaToolStripMenuItem";
			resources.ApplyResources(this.nápovědaToolStripMenuItem, "nápovědaToolStripMenuItem");
			// 
			// miContent
			// 
			this.miContent.Name = "miContent";
			resources.ApplyResources(this.miContent, "miContent");
			this.miContent.Click += new System.EventHandler(this.miContent_Click);
			// 
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
			// 
			// toolStripMenuItem4
			// 
			resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
			// 
			// miHlpAppVersion
			// 
			resources.ApplyResources(this.miHlpAppVersion, "miHlpAppVersion");
			this.miHlpAppVersion.Name = "miHlpAppVersion";
			this.miHlpAppVersion.Click += new System.EventHandler(this.miHlpAppVersion_Click);
			// 
			// miAbout
			// 
			this.miAbout.Name = "miAbout";
			resources.ApplyResources(this.miAbout, "miAbout");
			this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
			// 
			// status
			// 
			this.status.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.lPageNum,
            this.toolStripStatusLabel3,
            this.lPageCount,
            this.stNic1,
            this.miZoom,
            this.statusHint,
            this.bUnsent,
            this.lbVersion});
			resources.ApplyResources(this.status, "status");
			this.status.Name = "status";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
			// 
			// lPageNum
			// 
			this.lPageNum.BackColor = System.Drawing.SystemColors.MenuHighlight;
			this.lPageNum.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.lPageNum.Name = "lPageNum";
			resources.ApplyResources(this.lPageNum, "lPageNum");
			// 
			// toolStripStatusLabel3
			// 
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			resources.ApplyResources(this.toolStripStatusLabel3, "toolStripStatusLabel3");
			// 
			// lPageCount
			// 
			this.lPageCount.BackColor = System.Drawing.SystemColors.MenuHighlight;
			this.lPageCount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.lPageCount.Name = "lPageCount";
			resources.ApplyResources(this.lPageCount, "lPageCount");
			// 
			// stNic1
			// 
			resources.ApplyResources(this.stNic1, "stNic1");
			this.stNic1.Name = "stNic1";
			// 
			// miZoom
			// 
			this.miZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.miZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miZoom20,
            this.miZoom30,
            this.miZoom50,
            this.miZoom100});
			resources.ApplyResources(this.miZoom, "miZoom");
			this.miZoom.Name = "miZoom";
			// 
			// miZoom20
			// 
			this.miZoom20.Name = "miZoom20";
			resources.ApplyResources(this.miZoom20, "miZoom20");
			this.miZoom20.Click += new System.EventHandler(this.miZoom20_Click);
			// 
			// miZoom30
			// 
			this.miZoom30.Name = "miZoom30";
			resources.ApplyResources(this.miZoom30, "miZoom30");
			this.miZoom30.Click += new System.EventHandler(this.miZoom30_Click);
			// 
			// miZoom50
			// 
			this.miZoom50.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.miZoom50.Name = "miZoom50";
			resources.ApplyResources(this.miZoom50, "miZoom50");
			this.miZoom50.Click += new System.EventHandler(this.miZoom50_Click);
			// 
			// miZoom100
			// 
			this.miZoom100.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.miZoom100.Name = "miZoom100";
			resources.ApplyResources(this.miZoom100, "miZoom100");
			this.miZoom100.Click += new System.EventHandler(this.miZoom100_Click);
			// 
			// statusHint
			// 
			resources.ApplyResources(this.statusHint, "statusHint");
			this.statusHint.Margin = new System.Windows.Forms.Padding(4, 3, 4, 2);
			this.statusHint.Name = "statusHint";
			this.statusHint.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			// 
			// bUnsent
			// 
			this.bUnsent.AutoToolTip = true;
			this.bUnsent.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.bUnsent.BorderStyle = System.Windows.Forms.Border3DStyle.Raised;
			this.bUnsent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bUnsent.Image = global::NorviTec.Properties.Resources.warning2;
			this.bUnsent.Name = "bUnsent";
			resources.ApplyResources(this.bUnsent, "bUnsent");
			this.bUnsent.Click += new System.EventHandler(this.bUnsent_Click);
			// 
			// lbVersion
			// 
			this.lbVersion.Name = "lbVersion";
			this.lbVersion.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			resources.ApplyResources(this.lbVersion, "lbVersion");
			// 
			// oDlg
			// 
			this.oDlg.DefaultExt = "xfd";
			resources.ApplyResources(this.oDlg, "oDlg");
			// 
			// sDlg
			// 
			this.sDlg.DefaultExt = "xfd";
			resources.ApplyResources(this.sDlg, "sDlg");
			// 
			// MainF
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.toolStripContainer1);
			this.Controls.Add(this.status);
			this.DoubleBuffered = true;
			this.KeyPreview = true;
			this.Name = "MainF";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainF_FormClosing);
			this.Load += new System.EventHandler(this.MainF_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainF_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainF_KeyPress);
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.LeftToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.LeftToolStripPanel.PerformLayout();
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.Split.Panel1.ResumeLayout(false);
			this.Split.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Split)).EndInit();
			this.Split.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridErr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridWar)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.status.ResumeLayout(false);
			this.status.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.StatusStrip status;
		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton bNewDoc;
		private System.Windows.Forms.ToolStripMenuItem aplikáciaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem miExit;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton bCheck;
		private System.Windows.Forms.SplitContainer Split;
		private System.Windows.Forms.Panel mainPanel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button bCloseValidation;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ToolStripButton bHighlight;
		private System.Windows.Forms.ToolStripStatusLabel statusHint;
		private System.Windows.Forms.ToolStripButton bOpenDoc;
		private System.Windows.Forms.ToolStripButton bSaveDoc;
		private System.Windows.Forms.OpenFileDialog oDlg;
		private System.Windows.Forms.SaveFileDialog sDlg;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton bPDFDoc;
		private System.Windows.Forms.ToolStripButton bModel;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripStatusLabel lPageNum;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		private System.Windows.Forms.ToolStripStatusLabel lPageCount;
		private System.Windows.Forms.ToolStripStatusLabel lbVersion;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton bPagePrev;
		private System.Windows.Forms.ToolStripButton bPageNext;
		private System.Windows.Forms.ToolStripMenuItem mDokument;
		private System.Windows.Forms.ToolStripMenuItem miLock;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem miSign;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem miProperties;
		private System.Windows.Forms.ToolStripSplitButton miZoom;
		private System.Windows.Forms.ToolStripMenuItem miZoom50;
		private System.Windows.Forms.ToolStripMenuItem miZoom100;
		private System.Windows.Forms.ToolStripStatusLabel stNic1;
		private System.Windows.Forms.ToolStripMenuItem mCom;
		private System.Windows.Forms.ToolStripMenuItem miComManager;
		private System.Windows.Forms.ToolStripMenuItem nástrojeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem miSettings;
		private System.Windows.Forms.ToolStripMenuItem miProtocol;
		private System.Windows.Forms.ToolStripMenuItem nápovědaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem miContent;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem miAbout;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem miSaveTemplate;
		private System.Windows.Forms.ToolStripMenuItem správcaŠablónToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem miSendByEmail;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem dokumentEditorToolStripMenuItem;
		private System.Windows.Forms.ToolStripStatusLabel bUnsent;
		private System.Windows.Forms.ToolStripMenuItem miComCSV;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem odoslaťDatovouSchránkouToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem miHlpDocVersion;
		private System.Windows.Forms.ToolStripMenuItem miHlpAppVersion;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.DataGridView gridErr;
		private System.Windows.Forms.DataGridViewImageColumn colImage;
		private System.Windows.Forms.DataGridViewTextBoxColumn colMessage;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DataGridView gridWar;
		private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ToolStripMenuItem miZoom20;
		private System.Windows.Forms.ToolStripMenuItem miZoom30;
		private System.Windows.Forms.FolderBrowserDialog fldDlg;
	}
}
