/*
 * Shows a word graph read from the text file whose path is stored in the settings, watches that
 * file for newer writes and animates its layout with a timer. Load, Open and tmrReload call Draw,
 * which compares the file's last write time with dtUpdate and, when newer, calls DrawNewGraph.
 * That hands the file to dg, copies the four checkbox states into dg.GraphObj.Status, places and
 * draws the objects into pictMain, and starts both timers. tmrAutoPos then runs a bounded number
 * of layout steps counted in COUNT, while dragging, middle-button panning and wheel zooming edit
 * object positions in place and redraw. errorFile holds the result of the last load, and the drawn
 * image can be saved, copied or rebuilt as shapes in a new PowerPoint presentation.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using System;
using Microsoft.Office.Interop.PowerPoint;
using Core = Microsoft.Office.Core;


namespace WordGraph
{
    public partial class frmMain:Form
    {
        /// <summary>
        /// Holds the loaded graph and does layout and drawing onto pictMain; the handlers below
        /// read and change dg.GraphObj positions and Status directly.
        /// </summary>
        private DrawGraph dg = new DrawGraph();

        /// <summary>
        /// These controls are created, placed and wired to the handlers below in
        /// InitializeComponent.
        /// </summary>
        private PictureBox pictMain;
        private Timer tmrAutoPos;
        private CheckBox cbOverlap;
        private CheckBox cbGrav;
        private CheckBox cbShowFrame;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel tssFileName;
        private Timer tmrReload;
        private CheckBox cbShowArrow;
        private CheckBox cbAutoPos;
        private MenuStrip msMain;
        private ToolStripMenuItem ファイルToolStripMenuItem;
        private ToolStripMenuItem ヘルプHToolStripMenuItem;
        private ToolStripMenuItem tsmiOpen;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem tsmiExit;
        private ToolStripMenuItem ヘルプHToolStripMenuItem1;
        private ToolStripMenuItem tsmiUpgrade;
        private ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmiVersion;
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiExport;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopyClipBoard;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportPowerPoint;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditor;
        /// <summary>
        /// Last write time already handled for the settings path; the default value is earlier than
        /// any real file time, so the first Draw on an existing file always loads it.
        /// </summary>
        private System.DateTime dtUpdate = new System.DateTime();
        /// <summary>
        /// Set true in frmMain_Load when pro.dat exists in the startup folder; it then enables
        /// PowerPoint export, shows the upgrade item and appends " Pro" to the title.
        /// </summary>
        bool Professional = false; //Professional版だよん
        
        /// <summary>
        /// Its Regist flag is read by regist and by ExportPowerPointFile, which limits how many
        /// objects are exported when it is false.
        /// </summary>
        JalnoZo.LoginInfo LI = new JalnoZo.LoginInfo();
       
        
       

        //エラーがあったかどうか
        private bool errorFile = false;

        //自動配置モデルの更新限界フレーム
        private int COUNT = 0;

        //左クリックがなされたオブジェクトラベル
        private ObjectLabel ol = new ObjectLabel(-1, -1);
        //クリックされたかどうか
        private bool ClickLeft = false;
        /// <summary>
        /// True between a middle-button down and up; while set, MouseMove pans every object instead
        /// of dragging one.
        /// </summary>
        private bool ClickMiddle = false;

        //座標の一時的な保存用
        private int PosX = 0;
        /// <summary>
        /// PosX and PosY hold the mouse position of the previous middle-drag event, so each
        /// MouseMove applies only the step since then.
        /// </summary>
        private int PosY = 0;

        public frmMain()
        {
            InitializeComponent();
        }

        /*
         * CSVファイルの監視 
         */
        private void Draw(String filepath)
        {
            //更新されているなら
            if (File.GetLastWriteTime(Properties.Settings.Default.FilePath) > dtUpdate)
            {
                //描画ルーチン
                errorFile = DrawNewGraph(filepath, false);
            }
            // dtUpdate is advanced even when the load fails, so a bad file is retried only after
            // it is written again: a failed write at time T leaves dtUpdate at T, and T > T is
            // false on every later tick. All callers pass the settings path, so the time checked
            // and the file read match.
            dtUpdate = File.GetLastWriteTime(Properties.Settings.Default.FilePath);
        }

        /*
         * 新しいグラフを呼び出す場合
         */
        private bool DrawNewGraph(String filepath, bool loadFailed)
        {
            //描画ルーチン
            if (!loadFailed)
            {
                //新しいCSVファイルからグラフオブジェクトを作る。
                if (dg.SetObject(filepath))
                {
                    //COUNTの初期化
                    COUNT = 0;
                    //ファイル名Viewの更新
                    tssFileName.Text = Path.GetFileName(Properties.Settings.Default.FilePath);

                    //表示設定

                    dg.GraphObj.Status.ShowFrame = this.cbShowFrame.Checked;
                    // Grouping comes from cbOverlap; when true, panning, wheel zoom and PowerPoint
                    // export touch only the first object seen for each title.
                    dg.GraphObj.Status.Grouping = this.cbOverlap.Checked;
                    dg.GraphObj.Status.ShowArrow = this.cbShowArrow.Checked;
                    dg.GraphObj.Status.Gravity = this.cbGrav.Checked;

                    //オブジェクトの初期配置の設定。
                    dg.setObjPos(pictMain);
                    //オブジェクトの表示
                    dg.DrawGraphObject(pictMain);
                    // Changing Checked fires cbAutoPos_CheckedChanged, which enables tmrAutoPos;
                    // the next line still enables it when the box was already checked and no event
                    // fires.
                    this.cbAutoPos.Checked = true;
                    this.tmrAutoPos.Enabled = true;
                    // Polling starts only after the first successful load; the designer sets no
                    // interval, so the Timer default of 100 ms applies.
                    this.tmrReload.Enabled = true;
                    // false means success; callers store the result in errorFile, so true means
                    // the last read failed.
                    return false;
                }
                else
                {
                    // On failure the timers, checkboxes and status label are left as they were.
                    return true;

                }
            }
            // When the last load failed, loadFailed is passed straight back without reading the
            // file, so checkbox and resize events do nothing until Draw succeeds on a newer write.
            return loadFailed;

        }


        /*
         * オートポジショニングモデルをもとに位置を修正
         */
        private void tmrAutoPos_Tick(object sender, EventArgs e)
        {
            //最小化ならボツ
            if (WindowState == FormWindowState.Minimized || !this.cbAutoPos.Checked)
            {
                //そのままループする
            }
            else if (this.COUNT > 100)
            {
                // Steps run while COUNT is 0 through 100, so a full run is 101 steps; at 101
                // unchecking the box fires cbAutoPos_CheckedChanged, which stops this timer, and
                // COUNT is cleared for the next run.
                this.cbAutoPos.Checked = false;
                COUNT = 0;
            }
            else
            {
                // In this branch the box is checked, so this keeps the timer running after code
                // such as pictMain_MouseUp enabled it directly.
                tmrAutoPos.Enabled = this.cbAutoPos.Checked;

                // Each tick applies OpGrav, Wall and SpringModel, then either Grav or Radial, to
                // the same positions in this order and redraws once at the end.
                dg.OpGrav(0.5);

                dg.Wall(pictMain);

                //バネモデルによって位置を修正
                dg.SpringModel(0.5, pictMain);

                //重力モデルを適用する。
                if (dg.GraphObj.Status.Gravity)
                {
                    // Status.Gravity is copied from cbGrav in DrawNewGraph; exactly one of Grav or
                    // Radial runs per tick.
                    dg.Grav(1);
                }
                else
                {
                    dg.Radial(1, pictMain);
                }

                dg.DrawGraphObject(pictMain);


                // Dragging and releasing a rank-0 object reset this counter, giving the layout a
                // fresh 101-step budget.
                COUNT++;
            }
        }


        /*
         * マウスダウンのイベントハンドラ
         */
        private void pictMain_MouseDown(object sender, MouseEventArgs e)
        {
            //左クリックはドラッグする。
            if (e.Button == MouseButtons.Left)
            {
                // ClickLeft is set even when nothing is hit; ol then becomes the (-1, -1) label,
                // so MouseMove looks up that label instead of the previous one.
                ClickLeft = true;
                //ドラックする機能 
                foreach (GraphStatus g in dg.GraphObj.ObjectList.Values)
                {
                    //クリックした座標にオブジェクトの座標が入っていたらキー用
                    if (e.X >= g.MyPosition.X && e.X <= g.MyPosition.X + g.MySize.Width)
                    {
                        // The hit test includes all four edges and takes the first match in
                        // dictionary order: an object at (100, 50) sized 40x20 is hit for X
                        // 100..140 and Y 50..70, and where objects overlap the one enumerated
                        // first wins.
                        if (e.Y >= g.MyPosition.Y && e.Y <= g.MyPosition.Y + g.MySize.Height)
                        {
                            this.ol = g.MyLabel;
                            //とびだす
                            return;
                        }
                    }
                }
                this.ol = new ObjectLabel(-1, -1);
                return;
            }



            //ミドルクリックはドラッグする。
            if (e.Button == MouseButtons.Middle)
            {
                // Stores the start point; panning then moves everything by the offset from it.
                ClickMiddle = true;
                PosX = e.X;
                PosY = e.Y;
                return;
            }
        }

        /*
         * ドラッグによってオブジェクトの位置を変更させるオブジェクト 
         */

        private void pictMain_MouseMove(object sender, MouseEventArgs e)
        {
            if (ClickLeft)
            {
                //クリックしたオブジェクトのキーの取得
                String key = ol.ObjectRank + "_" + ol.ObjectNumber;

                // Keys have the form rank_number, the same form ExportPowerPointFile uses to find
                // line targets.
                if (dg.GraphObj.ObjectList.ContainsKey(key))
                {
                    GraphStatus g = dg.GraphObj.ObjectList[key];
                    // Centres the object on the cursor: width 40 with e.X at 200 puts X at 180,
                    // and the integer cast drops half pixels.
                    g.MyPosition.X = e.X - (int)(g.MySize.Width / 2);
                    g.MyPosition.Y = e.Y - (int)(g.MySize.Height / 2);
                   
                dg.DrawGraphObject(pictMain);
                }

                // Resetting COUNT during a drag keeps the layout timer from reaching its step
                // limit while the user is still moving the object.
                if (tmrAutoPos.Enabled) COUNT = 0;
            }
            else if (ClickMiddle)
            {
                //格納用の変数が必要
                Dictionary<string, bool> MyTitleList = new Dictionary<string, bool>();

                //オートポジショニングを切っておく
                tmrAutoPos.Enabled = false;

                // tmrAutoPos is stopped directly while cbAutoPos stays checked, so
                // pictMain_MouseUp can restart it; with Grouping on, objects whose title was
                // already seen are skipped.
                foreach (GraphStatus g in dg.GraphObj.ObjectList.Values)
                {

                    if (MyTitleList.ContainsKey(g.MyTitle) && dg.GraphObj.Status.Grouping)
                    {
                        //表示切替フラグが満たされていて、さらにリストにも存在するなら
                    }
                    else
                    {
                        
                        // Subtracting PosX - e.X adds the mouse step: moving from 300 to 310
                        // shifts each moved object by +10.
                        g.MyPosition.X -= (PosX - e.X);
                        g.MyPosition.Y -= (PosY - e.Y);
                    }
                    // The title is recorded after the check, so the first object with a title is
                    // moved and later ones are skipped.
                    if (!MyTitleList.ContainsKey(g.MyTitle)) MyTitleList.Add(g.MyTitle, true);


                }
                PosX = e.X;
                PosY = e.Y;

                dg.DrawGraphObject(pictMain);
            }


        }


        /*
         * マウスアップのイベントハンドラ
         */

        private void pictMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (ClickLeft)
            {
                //ノードの場合は自動配置を再開する。
                if (ol.ObjectRank == 0)
                {
                    // Releasing a rank-0 object restarts automatic layout with a full step budget;
                    // releasing any other rank leaves the layout timer as it is.
                    COUNT = 0;
                    cbAutoPos.Checked = true;

                }

                // ol stays null between drags; pictMain_MouseDown assigns it again before
                // ClickLeft can be true.
                ol = null;
                ClickLeft = false;
                return;
            }

            if (ClickMiddle)
            {
                // Panning ends and tmrAutoPos is re-enabled directly; if cbAutoPos is unchecked,
                // its tick handler only idles.
                ClickMiddle = false;
                //オートポジショニングの実験。
                tmrAutoPos.Enabled = true;

                return;
            }
        }


        private void textBox1_MultilineChanged(object sender, EventArgs e)
        {

        }

        private void frmMain_Load(object sender, EventArgs e)
        {


            // Cleared first so the label stays empty when no file exists or the load fails;
            // DrawNewGraph fills it on success.
            tssFileName.Text = "";
            if (File.Exists(Properties.Settings.Default.FilePath))
            {
                // dtUpdate still holds its default value here, so any existing file is loaded.
                this.Draw(Properties.Settings.Default.FilePath);
            }

            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\pro.dat")) Professional = true;
            if (Professional)
            {
                this.tsmiUpgrade.Visible = true;
                this.tsmiExportPowerPoint.Enabled = true;
                this.Text += " Pro";
                regist();

            }
            else
            {
                this.tsmiExportPowerPoint.Enabled = false;
                this.tsmiUpgrade.Visible = false;
            }

            //レイアウトの読み込み
            this.StartPosition = FormStartPosition.Manual;
            // StartPosition is switched to Manual first so the bounds saved by frmMain_FormClosed
            // replace the designer's CenterScreen.
            this.Left = Properties.Settings.Default.Left;
            this.Top = Properties.Settings.Default.Top;
            this.Width = Properties.Settings.Default.Width;
            this.Height = Properties.Settings.Default.Height;

        }

        private void regist()
        {
            if (LI.Regist)
            {
            }
            else
            {
            }

        }


        /*
         * 新しいファイルを開く。
         */
        private bool OpenNewFile()
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            // InitialDirectory is set only when the folder of the stored path still exists.
            if (Directory.Exists(Path.GetDirectoryName(Properties.Settings.Default.FilePath)))
            {
                fileDialog.InitialDirectory = Path.GetDirectoryName(Properties.Settings.Default.FilePath);
            }
            //[ファイルの種類] ボックスに表示される選択肢を指定する
            fileDialog.Filter = "テキストファイル(*.csv;*.txt)|*.csv;*.txt|すべてのファイル(*.*)|*.*";
            //[ファイルの種類] ボックスの初期値を"すべてのファイル"にする
            fileDialog.FilterIndex = 2;
            //タイトルを設定する
            fileDialog.Title = "開くファイルを選択してください";
            //ダイアログボックスを閲覧するときに、ディレクトリを復元するようにする
            fileDialog.RestoreDirectory = true;
            //ファイルが実際に存在することを確認する
            fileDialog.CheckFileExists = true;
            //パスが実際に存在することを確認する
            fileDialog.CheckPathExists = true;
            //ダイアログを表示する
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // The chosen path goes into the settings that Draw, the handlers and the editor
                // read; frmMain_FormClosed saves it.
                Properties.Settings.Default.FilePath = fileDialog.FileName;
                // Resetting dtUpdate forces Draw to load the chosen file even when it is older
                // than the last file seen.
                dtUpdate = new System.DateTime();
                //値をとりあえず渡して中にいれる
                return true;
            }
            else
            {
                // On cancel the stored path and dtUpdate stay unchanged, so tsmiOpen_Click does
                // not redraw.
                return false;
            }
        }


        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Bounds are stored only in the normal state, so a maximized or minimized window keeps
            // the last normal size for next start.
            if (this.WindowState == FormWindowState.Normal)
            {
                Properties.Settings.Default.Left = this.Left;
                Properties.Settings.Default.Top = this.Top;
                Properties.Settings.Default.Width = this.Width;
                Properties.Settings.Default.Height = this.Height;
            }
            // Save runs in every state, which also keeps the file path and the four checkbox
            // values bound to settings in InitializeComponent.
            Properties.Settings.Default.Save();
        }

        private void tmrReload_Tick(object sender, EventArgs e)
        {
            // Draw costs only timestamp reads when the file has not changed.
            if (WindowState != FormWindowState.Minimized) Draw(Properties.Settings.Default.FilePath);

        }

        /// <summary>
        /// Shared by the four option checkboxes; it re-reads the file and re-runs initial placement
        /// so new Status flags take effect, which drops manual moves, and does nothing while
        /// errorFile is true.
        /// </summary>
        private void cbShowFrame_CheckedChanged(object sender, EventArgs e)
        {
            errorFile = DrawNewGraph(Properties.Settings.Default.FilePath, errorFile);

        }

        private void cbAutoPos_CheckedChanged(object sender, EventArgs e)
        {
            tmrAutoPos.Enabled = cbAutoPos.Checked;
        }

        private void tsmiOpen_Click(object sender, EventArgs e)
        {
            //読み込むファイルを選択

            if (OpenNewFile())
            {
                // OpenNewFile reset dtUpdate, so this call always attempts a load.
                this.Draw(Properties.Settings.Default.FilePath);
            }
        }

        private void frmMain_Resize(object sender, EventArgs e)
        {
            // Each resize re-reads the file and places objects again for the new picture size,
            // including size changes made in frmMain_Load.
            errorFile = DrawNewGraph(Properties.Settings.Default.FilePath, errorFile);

        }

        public void ExportPowerPointFile()
        {
            // Counts every object visited, rank 0 included, for the limit check at the end of the
            // loop.
            int no = 0;
            Microsoft.Office.Interop.PowerPoint.Application pp = null;
            Microsoft.Office.Interop.PowerPoint.Presentation ppt = null;

            try
            {
                //Power Pointのインスタンスを作成する
                pp = new Microsoft.Office.Interop.PowerPoint.ApplicationClass();
                //プレゼンテーションクラスのインスタンスを作成する
                ppt = pp.Presentations.Add(Core.MsoTriState.msoTrue);
                //スライドを追加する
                ppt.Slides.Add(1, Microsoft.Office.Interop.PowerPoint.PpSlideLayout.ppLayoutBlank);
                //スライドのサイズを設定
                ppt.PageSetup.SlideHeight = pictMain.Height;
                // The slide takes the picture box size in pixels as its size in points, so object
                // coordinates copy over unchanged as numbers.
                ppt.PageSetup.SlideWidth = pictMain.Width;
                
                Dictionary<string, bool> MyTitleList = new Dictionary<string, bool>();




                //一つの層のグラフ要素すべてに
                foreach (GraphStatus g in dg.GraphObj.ObjectList.Values)
                {
                    //該当IDの構成要素すべてについて
                    if (g.MyLabel.ObjectRank != 0)
                    {
                        // Same title grouping as panning: with Grouping on, only the first object
                        // of each title gets a text box.
                        if (MyTitleList.ContainsKey(g.MyTitle) && dg.GraphObj.Status.Grouping)
                        {
                        }
                        else
                        {

                            // The new text box is appended last, so it is read back by the index
                            // Shapes.Count.
                            ppt.Slides[1].Shapes.AddTextbox(Core.MsoTextOrientation.msoTextOrientationHorizontal, g.MyPosition.X, g.MyPosition.Y, g.MySize.Width, g.MySize.Height);
                            var s = ppt.Slides[1].Shapes[ppt.Slides[1].Shapes.Count];
                            s.TextFrame.TextRange.Text = g.MyTitle;
                            s.TextFrame.TextRange.Font.Size = dg.GraphObj.Status.MyFont.Size;
                            s.TextFrame.TextRange.Font.Name = dg.GraphObj.Status.MyFont.Name;
                            s.TextFrame.VerticalAnchor = Microsoft.Office.Core.MsoVerticalAnchor.msoAnchorMiddle;
                            s.TextFrame.HorizontalAnchor = Microsoft.Office.Core.MsoHorizontalAnchor.msoAnchorCenter;
                            s.Name = g.MyTitle;
                            // After the shape is made a rectangle, the frame is sized to fit the
                            // text with no left or right margin.
                            s.AutoShapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle;
                            s.BlackWhiteMode = Core.MsoBlackWhiteMode.msoBlackWhiteAutomatic;
                            s.TextFrame.AutoSize = Microsoft.Office.Interop.PowerPoint.PpAutoSize.ppAutoSizeShapeToFitText;
                            s.TextFrame.MarginLeft = 0;
                            s.TextFrame.MarginRight = 0;
                            // Casting to int drops any fraction from the top and bottom margins.
                            s.TextFrame.MarginTop = (int)s.TextFrame.MarginTop;
                            s.TextFrame.MarginBottom = (int)s.TextFrame.MarginBottom;
                            // A black one-point solid outline is added only when frames are shown
                            // on screen.
                            if(dg.GraphObj.Status.ShowFrame)
                            {
                                s.Line.DashStyle = Core.MsoLineDashStyle.msoLineSolid;
                                s.Line.Weight = 1;
                                s.Line.ForeColor.RGB = 0x000000;
                            }
                            // The position is set again after the text, font and sizing settings
                            // above.
                            s.Top = g.MyPosition.Y;
                            s.Left = g.MyPosition.X;
                        }

                        // Lines below are added for every non-zero rank object, including ones
                        // whose text box was skipped by grouping.
                        if (!MyTitleList.ContainsKey(g.MyTitle)) MyTitleList.Add(g.MyTitle, true);


                        //線を描画
                        for (int DLNo = 0; DLNo < g.LabelList.Count; DLNo++)
                        {
                            // Each entry of LabelList is looked up by its rank_number key; a label
                            // with no entry makes the indexer throw and ends the export.
                            GraphStatus g2 = dg.GraphObj.ObjectList[g.LabelList[DLNo].ObjectRank + "_" + g.LabelList[DLNo].ObjectNumber];
                            int x1 = 0, y1 = 0, x2 = 0, y2 = 0;
                            // CalcLinePosition fills both endpoints from the boxes of g and g2.
                            DrawGraph.CalcLinePosition(g, g2, 
                            ref x1, ref y1, ref x2, ref y2);

                            ppt.Slides[1].Shapes.AddLine(x1, y1, x2, y2);

                            var cs = ppt.Slides[1].Shapes[ppt.Slides[1].Shapes.Count];

                            //線の色はブラック固定
                            cs.Line.ForeColor.RGB = 0x000000;

                            if(dg.GraphObj.Status.ShowArrow)
                            {
                                 // The arrowhead is placed at the end of the line, which is the g2
                                 // side.
                                 cs.Line.EndArrowheadStyle = Core.MsoArrowheadStyle.msoArrowheadTriangle;
                            }


                        }
                    }
                    //テスト版縛り　5個を超えた時は中断
                    no++;
                    // When Regist is false the loop stops once no reaches 6, so at most six
                    // objects are processed, counting rank 0 ones; it shows a message and opens a
                    // page before stopping.
                    if (!LI.Regist && no > 5)
                    {
                        MessageBox.Show("試用中のためすべてのオブジェクトをエクスポートすることはできません", "WordGraph");
                         
                        System.Diagnostics.Process.Start("http://vendor.example/");
                        break;
                    }
                }

                // PowerPoint is shown only after all shapes exist; exceptions from interop calls
                // pass out to tsmiExportPowerPoint_Click.
                pp.Visible = Core.MsoTriState.msoTrue;




            }
            finally
            {
                //PowerPointは表示したままにするため閉じない
            }
        }


        /// <summary>
        /// Opens an existing presentation read-only without a window, saves it as JPG images into
        /// output_dir, then exports each slide again under a numbered name.
        /// </summary>
        public void saveAsJPEG(string ppt_file, string output_dir)
        {
            System.IO.Directory.CreateDirectory(output_dir);

            Microsoft.Office.Interop.PowerPoint.Application pp = null;
            Microsoft.Office.Interop.PowerPoint.Presentation ppt = null;

            try
            {
                pp = new Microsoft.Office.Interop.PowerPoint.ApplicationClass();
                pp.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;
                //Powerpoint開く
                ppt = pp.Presentations.Open(ppt_file,
                    Microsoft.Office.Core.MsoTriState.msoTrue,
                    Microsoft.Office.Core.MsoTriState.msoFalse,
                    Microsoft.Office.Core.MsoTriState.msoFalse);
                //JPG形式で保存します、保存先はoutput_dir
                ppt.SaveAs(output_dir,
                    Microsoft.Office.Interop.PowerPoint.PpSaveAsFileType.ppSaveAsJPG,
                    Microsoft.Office.Core.MsoTriState.msoFalse);

                //スライドのサイズ(pixels)
                int width = (int)ppt.PageSetup.SlideWidth;
                // The slide size in points is used as the pixel size, so a 720x540 point slide
                // gives 720x540 pixel images.
                int height = (int)ppt.PageSetup.SlideHeight;
                //スライド数だけ繰り返し
                for (int i = 1; i <= ppt.Slides.Count; ++i)
                {
                    //保存先と保存ファイル名を指定して
                    string jpg_file = output_dir + string.Format(@"\slide{0:0000}.jpg", i);
                    //出力
                    ppt.Slides[i].Export(jpg_file, "jpg", width, height);
                }
            }
            finally
            {
                //Powerpoint解放
                if (ppt != null) ppt.Close();
                // The finally block closes and quits PowerPoint even when opening or exporting
                // throws.
                if (pp != null)
                {
                    pp.Quit();
                    pp = null;
                }
            }
        }

        private void tsmiVersion_Click(object sender, EventArgs e)
        {
            JalnoZo.frmVersion fv = new JalnoZo.frmVersion();
            fv.ShowDialog();
        }

        private void tsmiExport_Click(object sender, EventArgs e)
        {


            SaveFileDialog sa = new SaveFileDialog();
            sa.Title = "画像のエクスポート";
            sa.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // The date and time parts are joined without padding, so month 1 day 12 and month 11
            // day 2 both give 112.
            sa.FileName = "Export" + DateTime.Now.Year + DateTime.Now.Month + DateTime.Now.Day +
                DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second;
            sa.Filter = "BMP|*.bmp|JPEG|*.JPG;*.JPEG;*.JPE;*.JFIF|GIF|*.GIF|PNG|*.PNG";
            sa.FilterIndex = 1;
            sa.RestoreDirectory = true;
            sa.ShowHelp = false;
            sa.CreatePrompt = false;


            // Nothing is exported before a graph has been drawn into pictMain.Image.
            if (pictMain.Image != null && sa.ShowDialog() == DialogResult.OK)
            {
                // A separate bitmap is saved, then disposed, so the image shown in pictMain is not
                // touched.
                Bitmap bmp = new Bitmap(pictMain.Image);
                // The format follows the chosen filter index, not the extension typed in the file
                // name.
                switch (sa.FilterIndex)
                {
                    case 1:
                        bmp.Save(sa.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                        break;
                    case 2:
                        bmp.Save(sa.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                        break;
                    case 3:
                        bmp.Save(sa.FileName, System.Drawing.Imaging.ImageFormat.Gif);
                        break;
                    case 4:
                        bmp.Save(sa.FileName, System.Drawing.Imaging.ImageFormat.Png);
                        break;
                    default:
                        MessageBox.Show("hoge");
                        break;
                }
                bmp.Dispose();

                MessageBox.Show("エクスポートが完了しました", "WordGraph");
            }

            sa.Dispose();
        }

        private void tsmiUpgrade_Click(object sender, EventArgs e)
        {
            JalnoZo.frmRegistration fr = new JalnoZo.frmRegistration("", "WordGraph");
            fr.ShowDialog();
        }

        private void tsmiExportPowerPoint_Click(object sender, EventArgs e)
        {
            ExportPowerPointFile();
        }

        private void tsmiCopyClipBoard_Click(object sender, EventArgs e)
        {
            // A copy is put on the clipboard, not the live picture box image, once a graph is drawn.
            if (pictMain.Image == null) return;
            Bitmap bitmap = new Bitmap(pictMain.Image);
            //PowerPoint形式じゃコピーできんかった。
            Clipboard.SetImage(bitmap);
            MessageBox.Show("画像をクリップボードにコピーしました", "WordGraph");
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tsmiEditor_Click(object sender, EventArgs e)
        {
            frmEditor ed = new frmEditor(Properties.Settings.Default.FilePath);
            ed.Show();
        }

        private void pictMain_Click(object sender, EventArgs e)
        {

        }

        private void frmMain_MouseWheel(object sender, MouseEventArgs e)
        {
            //拡大率
            double zoom = 1.2;

            // A wheel step down, or zero, shrinks by 1/1.2, about 0.833; a step up grows by 1.2.
            if (e.Delta <= 0)
            {
                //縮小
                zoom = 1 / zoom;
            }
            else
            {
                //拡大
            }

            // The new font is built from the old one before that is disposed: a 10 pt font becomes
            // 12 pt on zoom in.
            System.Drawing.Font fo = new System.Drawing.Font(dg.GraphObj.Status.MyFont.Name, (float)zoom * dg.GraphObj.Status.MyFont.Size,
                dg.GraphObj.Status.MyFont.Style);
            dg.GraphObj.Status.MyFont.Dispose();
            dg.GraphObj.Status.MyFont = fo;
            // Line width scales with the same factor, so repeated zooms compound it.
            dg.GraphObj.Status.LineWidth = (float)(dg.GraphObj.Status.LineWidth * zoom);

            //フォントサイズの変更
            //再計算
            //再描画
            Dictionary<String, bool> TitleList = new Dictionary<string, bool>();
            foreach (GraphStatus s in dg.GraphObj.ObjectList.Values)
            {
                // With Grouping on, only the first object of each title is scaled, as in panning.
                if (TitleList.ContainsKey(s.MyTitle) && dg.GraphObj.Status.Grouping)
                {
                }
                else
                {
                    // Together with the next line this scales about the cursor: new X = e.X + zoom
                    // * (X - e.X), so X 100 with e.X 200 and zoom 1.2 gives 120 - 40 = 80.
                    s.MyPosition.X = System.Convert.ToInt32(zoom * s.MyPosition.X);
                    s.MyPosition.X -= System.Convert.ToInt32(zoom * e.X - e.X);
                    // Each Convert.ToInt32 rounds to the nearest even integer on halves, and the
                    // two steps round separately, so repeated zooms can drift by a pixel.
                    s.MyPosition.Y = System.Convert.ToInt32(zoom * s.MyPosition.Y);
                    s.MyPosition.Y -= System.Convert.ToInt32(zoom * e.Y - e.Y);
                }
                if (!TitleList.ContainsKey(s.MyTitle)) TitleList.Add(s.MyTitle, true);
            }

            dg.DrawGraphObject(pictMain);

        }

        private void pictMain_MouseEnter(object sender, EventArgs e)
        {

        }

      



    }
}
