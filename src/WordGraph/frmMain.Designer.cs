namespace WordGraph
{
    partial class frmMain
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.pictMain = new System.Windows.Forms.PictureBox();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiExportPowerPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopyClipBoard = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrAutoPos = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tssFileName = new System.Windows.Forms.ToolStripStatusLabel();
            this.tmrReload = new System.Windows.Forms.Timer(this.components);
            this.cbAutoPos = new System.Windows.Forms.CheckBox();
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUpgrade = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.cbShowArrow = new System.Windows.Forms.CheckBox();
            this.cbShowFrame = new System.Windows.Forms.CheckBox();
            this.cbGrav = new System.Windows.Forms.CheckBox();
            this.cbOverlap = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictMain)).BeginInit();
            this.cmsMain.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.msMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictMain
            // 
            this.pictMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictMain.BackColor = System.Drawing.Color.White;
            this.pictMain.ContextMenuStrip = this.cmsMain;
            this.pictMain.Location = new System.Drawing.Point(10, 57);
            this.pictMain.Name = "pictMain";
            this.pictMain.Size = new System.Drawing.Size(662, 379);
            this.pictMain.TabIndex = 1;
            this.pictMain.TabStop = false;
            this.pictMain.Click += new System.EventHandler(this.pictMain_Click);
            this.pictMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictMain_MouseDown);
            this.pictMain.MouseEnter += new System.EventHandler(this.pictMain_MouseEnter);
            this.pictMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictMain_MouseMove);
            this.pictMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictMain_MouseUp);
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiExportPowerPoint,
            this.tsmiCopyClipBoard,
            this.tsmiExport});
            this.cmsMain.Name = "cmsMain";
            this.cmsMain.Size = new System.Drawing.Size(226, 70);
            // 
            // tsmiExportPowerPoint
            // 
            this.tsmiExportPowerPoint.Name = "tsmiExportPowerPoint";
            this.tsmiExportPowerPoint.Size = new System.Drawing.Size(225, 22);
            this.tsmiExportPowerPoint.Text = "PowerPointにエクスポート";
            this.tsmiExportPowerPoint.Click += new System.EventHandler(this.tsmiExportPowerPoint_Click);
            // 
            // tsmiCopyClipBoard
            // 
            this.tsmiCopyClipBoard.Name = "tsmiCopyClipBoard";
            this.tsmiCopyClipBoard.Size = new System.Drawing.Size(225, 22);
            this.tsmiCopyClipBoard.Text = "クリップボードにコピー";
            this.tsmiCopyClipBoard.Click += new System.EventHandler(this.tsmiCopyClipBoard_Click);
            // 
            // tsmiExport
            // 
            this.tsmiExport.Name = "tsmiExport";
            this.tsmiExport.Size = new System.Drawing.Size(225, 22);
            this.tsmiExport.Text = "画像にエクスポート";
            this.tsmiExport.Click += new System.EventHandler(this.tsmiExport_Click);
            // 
            // tmrAutoPos
            // 
            this.tmrAutoPos.Interval = 30;
            this.tmrAutoPos.Tick += new System.EventHandler(this.tmrAutoPos_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssFileName});
            this.statusStrip1.Location = new System.Drawing.Point(0, 439);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(684, 23);
            this.statusStrip1.TabIndex = 7;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tssFileName
            // 
            this.tssFileName.Name = "tssFileName";
            this.tssFileName.Size = new System.Drawing.Size(58, 18);
            this.tssFileName.Text = "filename";
            // 
            // tmrReload
            // 
            this.tmrReload.Tick += new System.EventHandler(this.tmrReload_Tick);
            // 
            // cbAutoPos
            // 
            this.cbAutoPos.AutoSize = true;
            this.cbAutoPos.Checked = true;
            this.cbAutoPos.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAutoPos.Location = new System.Drawing.Point(286, 35);
            this.cbAutoPos.Name = "cbAutoPos";
            this.cbAutoPos.Size = new System.Drawing.Size(72, 16);
            this.cbAutoPos.TabIndex = 9;
            this.cbAutoPos.Text = "自動配置";
            this.cbAutoPos.UseVisualStyleBackColor = true;
            this.cbAutoPos.CheckedChanged += new System.EventHandler(this.cbAutoPos_CheckedChanged);
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(684, 26);
            this.msMain.TabIndex = 10;
            this.msMain.Text = "menuStrip1";
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEditor,
            this.tsmiOpen,
            this.toolStripMenuItem1,
            this.tsmiExit});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
            this.ファイルToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // tsmiEditor
            // 
            this.tsmiEditor.Name = "tsmiEditor";
            this.tsmiEditor.Size = new System.Drawing.Size(124, 22);
            this.tsmiEditor.Text = "エディタ";
            this.tsmiEditor.Visible = false;
            this.tsmiEditor.Click += new System.EventHandler(this.tsmiEditor_Click);
            // 
            // tsmiOpen
            // 
            this.tsmiOpen.Name = "tsmiOpen";
            this.tsmiOpen.Size = new System.Drawing.Size(124, 22);
            this.tsmiOpen.Text = "開く(&O)";
            this.tsmiOpen.Click += new System.EventHandler(this.tsmiOpen_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(121, 6);
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Size = new System.Drawing.Size(124, 22);
            this.tsmiExit.Text = "終了";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // ヘルプHToolStripMenuItem
            // 
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ヘルプHToolStripMenuItem1,
            this.tsmiUpgrade,
            this.toolStripMenuItem2,
            this.tsmiVersion});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // ヘルプHToolStripMenuItem1
            // 
            this.ヘルプHToolStripMenuItem1.Name = "ヘルプHToolStripMenuItem1";
            this.ヘルプHToolStripMenuItem1.Size = new System.Drawing.Size(178, 22);
            this.ヘルプHToolStripMenuItem1.Text = "ヘルプ(&H)";
            this.ヘルプHToolStripMenuItem1.Visible = false;
            // 
            // tsmiUpgrade
            // 
            this.tsmiUpgrade.Name = "tsmiUpgrade";
            this.tsmiUpgrade.Size = new System.Drawing.Size(178, 22);
            this.tsmiUpgrade.Text = "ユーザー登録(&U)";
            this.tsmiUpgrade.Click += new System.EventHandler(this.tsmiUpgrade_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(175, 6);
            // 
            // tsmiVersion
            // 
            this.tsmiVersion.Name = "tsmiVersion";
            this.tsmiVersion.Size = new System.Drawing.Size(178, 22);
            this.tsmiVersion.Text = "バージョン情報(&V)";
            this.tsmiVersion.Click += new System.EventHandler(this.tsmiVersion_Click);
            // 
            // cbShowArrow
            // 
            this.cbShowArrow.AutoSize = true;
            this.cbShowArrow.Checked = global::WordGraph.Properties.Settings.Default.sArrow;
            this.cbShowArrow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowArrow.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::WordGraph.Properties.Settings.Default, "sArrow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbShowArrow.Location = new System.Drawing.Point(208, 35);
            this.cbShowArrow.Name = "cbShowArrow";
            this.cbShowArrow.Size = new System.Drawing.Size(72, 16);
            this.cbShowArrow.TabIndex = 8;
            this.cbShowArrow.Text = "矢印表示";
            this.cbShowArrow.UseVisualStyleBackColor = true;
            this.cbShowArrow.CheckedChanged += new System.EventHandler(this.cbShowFrame_CheckedChanged);
            // 
            // cbShowFrame
            // 
            this.cbShowFrame.AutoSize = true;
            this.cbShowFrame.Checked = global::WordGraph.Properties.Settings.Default.sFrame;
            this.cbShowFrame.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::WordGraph.Properties.Settings.Default, "sFrame", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbShowFrame.Location = new System.Drawing.Point(142, 35);
            this.cbShowFrame.Name = "cbShowFrame";
            this.cbShowFrame.Size = new System.Drawing.Size(60, 16);
            this.cbShowFrame.TabIndex = 4;
            this.cbShowFrame.Text = "枠表示";
            this.cbShowFrame.UseVisualStyleBackColor = true;
            this.cbShowFrame.CheckedChanged += new System.EventHandler(this.cbShowFrame_CheckedChanged);
            // 
            // cbGrav
            // 
            this.cbGrav.AutoSize = true;
            this.cbGrav.Checked = global::WordGraph.Properties.Settings.Default.sGravity;
            this.cbGrav.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbGrav.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::WordGraph.Properties.Settings.Default, "sGravity", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbGrav.Location = new System.Drawing.Point(88, 35);
            this.cbGrav.Name = "cbGrav";
            this.cbGrav.Size = new System.Drawing.Size(48, 16);
            this.cbGrav.TabIndex = 3;
            this.cbGrav.Text = "重力";
            this.cbGrav.UseVisualStyleBackColor = true;
            this.cbGrav.CheckedChanged += new System.EventHandler(this.cbShowFrame_CheckedChanged);
            // 
            // cbOverlap
            // 
            this.cbOverlap.AutoSize = true;
            this.cbOverlap.Checked = global::WordGraph.Properties.Settings.Default.sOverlap;
            this.cbOverlap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOverlap.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::WordGraph.Properties.Settings.Default, "sOverlap", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbOverlap.Location = new System.Drawing.Point(10, 35);
            this.cbOverlap.Name = "cbOverlap";
            this.cbOverlap.Size = new System.Drawing.Size(72, 16);
            this.cbOverlap.TabIndex = 2;
            this.cbOverlap.Text = "重複表示";
            this.cbOverlap.UseVisualStyleBackColor = true;
            this.cbOverlap.CheckedChanged += new System.EventHandler(this.cbShowFrame_CheckedChanged);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 462);
            this.Controls.Add(this.cbAutoPos);
            this.Controls.Add(this.cbShowArrow);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.msMain);
            this.Controls.Add(this.cbShowFrame);
            this.Controls.Add(this.cbGrav);
            this.Controls.Add(this.cbOverlap);
            this.Controls.Add(this.pictMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WordGraph";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictMain)).EndInit();
            this.cmsMain.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(frmMain_MouseWheel);

        }

        #endregion




    }
}
