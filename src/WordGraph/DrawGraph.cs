/*
 * Turns a tab-indented text outline into a tree of text labels, lays them out with simple force
 * steps, and draws the labels and their connecting lines on a PictureBox. SetObject reads the
 * file, CheckError validates its indentation, and MakeObject builds GraphStatus objects keyed
 * "rank_number", with each parent listing its children's labels. setObjPos measures the titles and
 * gives each object a start position. OpGrav, Wall, SpringModel, Grav and Radial each move movable
 * objects in one pass, and DrawGraphObject paints the current state. PositionHistory carries
 * positions by title across reloads and shuffles.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System;


namespace WordGraph
{
    /// <summary>
    /// Returned by CheckError; NoError is true only when every check passed, so SetObject treats
    /// false as a read failure.
    /// </summary>
    struct ErrorMessage
    {
        public string Message;
        public bool NoError;
    }

    class DrawGraph
    {
        public GraphObject GraphObj = new GraphObject();
        /// <summary>
        /// Maps a title, and also title_rank_number, to a position; setPositionHistory rebuilds it
        /// from the current graph, and setObjPos and ShuffleObjPos look positions up in it by
        /// title.
        /// </summary>
        public Dictionary<string, ObjectPosition> PositionHistory = new Dictionary<string, ObjectPosition>();

        /// <summary>
        /// Rebuilds the map from scratch from the current GraphObj and leaves out the root (rank
        /// 0). The plain-title entry keeps the first object enumerated with that title, while the
        /// suffixed key is unique per object because rank_number keys are unique in ObjectList.
        /// </summary>
        public void setPositionHistory()
        {
            PositionHistory = new Dictionary<string, ObjectPosition>();
            foreach (GraphStatus g in GraphObj.ObjectList.Values)
            {
                if (g.MyLabel.ObjectRank != 0)
                {
                    if (!PositionHistory.ContainsKey(g.MyTitle))
                        PositionHistory.Add(g.MyTitle, g.MyPosition);
                    PositionHistory.Add(g.MyTitle + "_" + g.MyLabel.ObjectRank + "_" + g.MyLabel.ObjectNumber, g.MyPosition);
                }
            }
        }


        public bool SetObject(string textFile)
        {
            // A missing file returns before anything changes, so the current graph and history
            // stay as they were.
            if (!File.Exists(textFile)) return false;

            // Runs while GraphObj still holds the outgoing graph, so those positions are the ones
            // setObjPos later restores for titles that reappear.
            setPositionHistory();

            // From here on, a failed read returns false with this new, empty or partly filled
            // graph in place, not the previous one.
            GraphObj = new GraphObject();

            List<string> RawData = loadText(textFile);

            ErrorMessage ErrorMsg = CheckError(RawData);
            if (!ErrorMsg.NoError)
            {
                MessageBox.Show(ErrorMsg.Message + "\r\n" + textFile, "読み込みエラー");
                return false;
            }

            if (!(MakeObject(RawData, out GraphObj.ObjectList, out GraphObj.ObjectNumberList)))
            {
                MessageBox.Show("取り込みエラー");
                return false;
            }

            return true;
        }

        /// <summary>
        /// The first object with a given title goes back to its recorded position, and later
        /// objects with the same title get random ones. The root, never recorded, keeps a random
        /// one.
        /// </summary>
        public void ShuffleObjPos(PictureBox PictBox)
        {
            setPositionHistory();

            Dictionary<string, bool> FirstOne = new Dictionary<string, bool>();

            Random Rnd = new Random();

            foreach (GraphStatus g in GraphObj.ObjectList.Values)
            {
                // Rnd.Next(n) yields 0 to n-1, which keeps the title inside the box; n must not be
                // negative, so the box has to be at least as large as each measured title.
                g.MyPosition.Y = Rnd.Next((int)(PictBox.Height - g.MySize.Height));
                g.MyPosition.X = Rnd.Next((int)(PictBox.Width - g.MySize.Width));

                if (FirstOne.ContainsKey(g.MyTitle))
                {
                    g.MyPosition.Y = Rnd.Next((int)(PictBox.Height - g.MySize.Height));
                    g.MyPosition.X = Rnd.Next((int)(PictBox.Width - g.MySize.Width));
                }
                else
                {
                    FirstOne.Add(g.MyTitle, true);
                    if (PositionHistory.ContainsKey(g.MyTitle))
                        g.MyPosition = PositionHistory[g.MyTitle];
                }
            }
        }

        public void setObjPos(PictureBox PictBox)

        {
            // A Bitmap cannot have a zero size, so a collapsed box skips both measuring and
            // placing.
            if (PictBox.Height > 0 && PictBox.Width > 0)
            {
                Bitmap canvas = new Bitmap(PictBox.Width, PictBox.Height);
                Graphics g = Graphics.FromImage(canvas);

                foreach (GraphStatus GS in GraphObj.ObjectList.Values)
                {
                    // Sizes are measured on a throwaway bitmap so that placement can use them
                    // before anything is drawn; DrawGraphObject measures again with its own
                    // Graphics.
                    GS.MySize = g.MeasureString(GS.MyTitle, GraphObj.Status.MyFont);
                }
                g.Dispose();
                canvas.Dispose();

                Random Rnd = new Random();

                int px = 0;
                int py = 0;

                foreach (GraphStatus GS in GraphObj.ObjectList.Values)
                {
                    if (PositionHistory.ContainsKey(GS.MyTitle))
                    {
                        GS.MyPosition = PositionHistory[GS.MyTitle];

                        // Without grouping, each remembered position is used once, and a later
                        // object with the same title gets a fresh position. With grouping the
                        // entry stays, and all objects with that title share one spot.
                        if (!GraphObj.Status.Grouping)
                            PositionHistory.Remove(GS.MyTitle);
                    }
                    else
                    {
                        if (GS.MyLabel.ObjectRank == 0)
                        {
                            // The root is centred horizontally; with gravity it sits one text
                            // height below the top, otherwise at the vertical centre.
                            if (GraphObj.Status.Gravity)
                            {
                                GS.MyPosition.X = (int)(PictBox.Width - GS.MySize.Width) / 2;
                                GS.MyPosition.Y = (int)(GS.MySize.Height);
                            }
                            else
                            {
                                GS.MyPosition.X = (int)(PictBox.Width - GS.MySize.Width) / 2;
                                GS.MyPosition.Y = (int)(PictBox.Height - GS.MySize.Height) / 2;
                            }
                        }
                        else
                        {
                            // Scatters the object around the previous one, with the X spread taken
                            // from the title's height and the Y spread from its width. For a
                            // previous object at (100,50) and a title 12 high and 40 wide, X falls
                            // in 88..111 and Y in 10..89.
                            GS.MyPosition.X = px + Rnd.Next((int)(2 * GS.MySize.Height)) - (int)GS.MySize.Height;
                            GS.MyPosition.Y = py + Rnd.Next((int)(2 * GS.MySize.Width)) - (int)GS.MySize.Width;
                        }

                        // Recording new positions only under grouping lets later objects with the
                        // same title join this one.
                        if (GraphObj.Status.Grouping)
                            PositionHistory.Add(GS.MyTitle, GS.MyPosition);
                    }

                    // Every object, whether restored or newly placed, becomes the anchor for the
                    // next one in ObjectList's enumeration.
                    px = GS.MyPosition.X;
                    py = GS.MyPosition.Y;


                }
            }
        }

        /// <summary>
        /// Pushes every pair of distinct objects apart with a force that falls off with squared
        /// distance. The second object of a pair moves by the full step and the first by a tenth,
        /// and each pair comes up twice, once in each role.
        /// </summary>
        public void OpGrav(double dt)
        {
            foreach (GraphStatus g in GraphObj.ObjectList.Values)
            {
                // Both strengths scale with the cube of the font size, truncated to an int: size 9
                // gives 729, so e is 72,900 and gamma is 218,700.
                int e = 100 * (int)Math.Pow(GraphObj.Status.MyFont.Size, 3);
                int gamma = 300 * (int)Math.Pow(GraphObj.Status.MyFont.Size, 3);

                // g's centre is taken once per outer pass, so g's own moves inside the inner loop
                // don't change its distances to later partners.
                float x1 = g.MyPosition.X + g.MySize.Width / 2;
                float y1 = g.MyPosition.Y + g.MySize.Height / 2;

                foreach (GraphStatus g2 in GraphObj.ObjectList.Values)
                {
                    if (g.MyLabel != g2.MyLabel)
                    {
                        float x2 = g2.MyPosition.X + g2.MySize.Width / 2;
                        float y2 = g2.MyPosition.Y + g2.MySize.Height / 2;

                        double dx = Math.Abs(x1 - x2);
                        double dy = Math.Abs(y1 - y2);

                        double r = Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2));

                        double uy = dy / (r + 1);
                        double ux = dx / (r + 1);

                        // The horizontal step uses gamma, three times e, so objects spread
                        // sideways three times as strongly as vertically.
                        double dvx = -gamma * ux / Math.Pow(r + 1, 2);
                        double dvy = -e * uy / Math.Pow(r + 1, 2);

                        // Both steps start negative; flipping them when g lies left of or above g2
                        // makes g2 move away from g, and g, moved with the opposite sign below,
                        // away from g2.
                        if (g.MyPosition.X < g2.MyPosition.X)
                            dvx = -dvx;
                        if (g.MyPosition.Y < g2.MyPosition.Y)
                            dvy = -dvy;

                        if (g2.Move)
                        {
                            // Example at font size 9 and dt 1, with centres 99 px apart
                            // horizontally: ux is 0.99 and dvx about -21.65, so g2 moves 22 px and
                            // g moves 2 px, each away from the other.
                            g2.MyPosition.X = g2.MyPosition.X + Convert.ToInt32(dvx * dt);
                            g2.MyPosition.Y = g2.MyPosition.Y + Convert.ToInt32(dvy * dt);
                        }

                        if (g.Move)
                        {
                            g.MyPosition.X = g.MyPosition.X - Convert.ToInt32(0.1 * dvx * dt);
                            g.MyPosition.Y = g.MyPosition.Y - Convert.ToInt32(0.1 * dvy * dt);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Pushes each movable object away from all four edges by e/(gap+1) per edge, then clamps
        /// it inside the box.
        /// </summary>
        public void Wall(PictureBox PictBox)
        {
            foreach (GraphStatus g in GraphObj.ObjectList.Values)
            {
                // Integer division: at font size 9, (int)81 / 2 gives 40.
                int e = (int)Math.Pow(GraphObj.Status.MyFont.Size, 2) / 2;


                int PosY1 = Math.Abs(g.MyPosition.Y);
                int PosY2 = (int)Math.Abs(PictBox.Height - (g.MyPosition.Y + g.MySize.Height));

                int PosX1 = Math.Abs(g.MyPosition.X);
                int PosX2 = (int)Math.Abs(PictBox.Width - (g.MyPosition.X + g.MySize.Width));

                int d = 1;

                if (g.Move)
                {
                    // Opposite walls partly cancel: X = 3 with a 497 px gap on the right gives
                    // 40/4 - 40/498, about 9.92, which rounds to a move of 10.
                    g.MyPosition.X += Convert.ToInt32(e / Math.Pow(PosX1 + d, 1)
                        - e / Math.Pow(PosX2 + d, 1));
                    g.MyPosition.Y += Convert.ToInt32(e / Math.Pow(PosY1 + d, 1)
                        - e / Math.Pow(PosY2 + d, 1));

                    // The clamps undo any overshoot, so a movable object ends each call inside the
                    // box whenever its title fits.
                    if (g.MyPosition.X < 0)
                        g.MyPosition.X = 0;
                    if (g.MyPosition.Y < 0)
                        g.MyPosition.Y = 0;
                    if (g.MyPosition.X + g.MySize.Width > PictBox.Width)
                        g.MyPosition.X = (int)(PictBox.Width - g.MySize.Width);
                    if (g.MyPosition.Y + g.MySize.Height > PictBox.Height)
                        g.MyPosition.Y = (int)(PictBox.Height - g.MySize.Height);
                }
            }
        }

        /// <summary>
        /// Along each parent-to-child link in LabelList, pulls or pushes the child toward the
        /// natural length l0 from its parent. Only the child moves, by the step times dt squared.
        /// </summary>
        public void SpringModel(double dt, PictureBox PictBox)
        {
            foreach (GraphStatus g in GraphObj.ObjectList.Values)
            {
                //ばねコンスタント
                double k = 1;

                //バネ自然長
                double l0 = Math.Pow(GraphObj.Status.MyFont.Size, 2)
                    / GraphObj.ObjectNumberList.Count;

                for (int i = 0; i < g.LabelList.Count; i++)
                {
                    GraphStatus g2 = GraphObj.ObjectList[g.LabelList[i].ObjectRank
                        + "_" + g.LabelList[i].ObjectNumber];

                    if (g.MyLabel != g2.MyLabel)
                    {
                        float x1 = g.MyPosition.X + g.MySize.Width / 2;
                        float y1 = g.MyPosition.Y + g.MySize.Height / 2;

                        float x2 = g2.MyPosition.X + g2.MySize.Width / 2;
                        float y2 = g2.MyPosition.Y + g2.MySize.Height / 2;

                        double dx = Math.Abs(x1 - x2);
                        double dy = Math.Abs(y1 - y2);

                        double r = Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2));

                        double uy = dy / (r + 1);
                        double ux = dx / (r + 1);

                        double dvx = k * Math.Pow(Math.Abs(r - l0) * ux, 1);
                        double dvy = k * Math.Pow(Math.Abs(r - l0) * uy, 1);

                        // Trace: with the child's centre 60 px right of its parent at the same
                        // height and l0 = 27, dvx is about 32.5. It is not flipped here because r
                        // > l0, but it is flipped below because x2 > x1, so with dt 0.5 the child
                        // moves -8 px, toward the parent. With r < l0 the signs reverse and the
                        // child moves away.
                        if (r < l0)
                        {
                            dvx = -dvx;
                            dvy = -dvy;
                        }

                        if (x2 > x1)
                        {
                            dvx = -dvx;
                        }
                        if (y2 > y1)
                        {
                            dvy = -dvy;
                        }
                        // Any exception inside, such as Convert.ToInt32 overflowing on a huge
                        // step, is swallowed, and the child stays put for this link.
                        try
                        {
                            if (g2.Move)
                            {
                                g2.MyPosition.X = g2.MyPosition.X + Convert.ToInt32(dvx * dt * dt);
                                g2.MyPosition.Y = g2.MyPosition.Y + Convert.ToInt32(dvy * dt * dt);
                            }
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Moves each movable object down by dt times the truncated font size, with no clamping:
        /// size 9 and dt 0.5 give (int)4.5 = 4 px.
        /// </summary>
        public void Grav(double dt)
        {
            foreach (GraphStatus g in GraphObj.ObjectList.Values)
            {
                int gamma = (int)Math.Pow(GraphObj.Status.MyFont.Size, 1);

                if (g.Move)
                {
                    g.MyPosition.Y += (int)(dt * gamma);
                }
            }
        }

        /// <summary>
        /// Moves each movable object diagonally away from the box centre by (int)(dt × font size)
        /// on both axes, with the signs chosen by the quadrant its centre is in.
        /// </summary>
        public void Radial(double dt, PictureBox PictBox)
        {
            foreach (GraphStatus g in GraphObj.ObjectList.Values)
            {
                int e = (int)Math.Pow(GraphObj.Status.MyFont.Size, 1);
                int dx;
                int dy;
                if (g.Move)
                {
                    int X = g.MyPosition.X + (int)(g.MySize.Width / 2);
                    int Y = g.MyPosition.Y + (int)(g.MySize.Height / 2);

                    // Halves use integer division, and a centre exactly on a midline counts as
                    // right or lower. In a 400×400 box, a centre at (100,300) gives a negative dx
                    // and a positive dy.
                    if (X < PictBox.Width / 2)
                    {
                        if (Y < PictBox.Height / 2)
                        {
                            dx = -(int)(dt * e);
                            dy = -(int)(dt * e);
                        }
                        else
                        {
                            dx = -(int)(dt * e);
                            dy = +(int)(dt * e);
                        }
                    }
                    else
                    {
                        if (Y < PictBox.Height / 2)
                        {
                            dx = +(int)(dt * e);
                            dy = -(int)(dt * e);
                        }
                        else
                        {
                            dx = +(int)(dt * e);
                            dy = +(int)(dt * e);
                        }
                    }

                    if (g.MyPosition.X + dx > 0)
                        g.MyPosition.X += dx;
                    else
                        g.MyPosition.X = 0;

                    if (g.MyPosition.Y + dy > 0)
                        g.MyPosition.Y += dy;
                    else
                        g.MyPosition.Y = 0;
                }
            }
        }

        /// <summary>
        /// Paints onto an off-screen bitmap (links first, then frames and titles over them) and
        /// then shows it in the PictureBox. Returns true in every case, including a zero-sized box
        /// where nothing is drawn.
        /// </summary>
        public bool DrawGraphObject(PictureBox PictBox)
        {
            StringFormat p = new StringFormat();

            if (PictBox.Width > 0 && PictBox.Height > 0)
            {
                Bitmap canvas = new Bitmap(PictBox.Width, PictBox.Height);

                Graphics g = Graphics.FromImage(canvas);
                g.Clear(Color.White);

                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;


                foreach (GraphStatus GS in GraphObj.ObjectList.Values)
                {
                    // Re-measuring here keeps sizes in step with the current font before the lines
                    // and frames use them.
                    GS.MySize = g.MeasureString(GS.MyTitle, GraphObj.Status.MyFont);
                }

                Pen mypen = new Pen(Brushes.Black, GraphObj.Status.LineWidth / 2);
                foreach (GraphStatus GS in GraphObj.ObjectList.Values)
                {
                    List<ObjectLabel> OL = GS.LabelList;
                    for (int i = 0; i < OL.Count; i++)
                    {
                        GraphStatus GS2 = GraphObj.ObjectList[OL[i].ObjectRank
                            + "_" + OL[i].ObjectNumber];


                        int StartX = 0;
                        int StartY = 0;
                        int EndX = 0;
                        int EndY = 0;
                        CalcLinePosition(GS, GS2, ref StartX, ref StartY, ref EndX, ref EndY);

                        Pen mypen2 = new Pen(Brushes.Black, GraphObj.Status.LineWidth);
                        if (GraphObj.Status.ShowArrow)
                        {
                            mypen2.EndCap = LineCap.ArrowAnchor;
                            mypen2.CustomEndCap = new AdjustableArrowCap(4, 4); // 矢印の大きさ
                        }

                        // Links leaving the root are not drawn, so the root's direct children
                        // appear unconnected.
                        if (GS.MyLabel.ObjectRank > 0)
                        {
                            g.DrawLine(mypen2, StartX, StartY, EndX, EndY);
                        }
                        mypen2.Dispose();
                    }
                }

                foreach (GraphStatus GS in GraphObj.ObjectList.Values)
                {
                    // Frames use half the link width (mypen) and skip the root, whose title is
                    // drawn in green below.
                    if (GraphObj.Status.ShowFrame && GS.MyLabel.ObjectRank != 0)
                    {
                        g.DrawRectangle(mypen, GS.MyPosition.X, GS.MyPosition.Y, GS.MySize.Width, GS.MySize.Height);
                    }



                    if (GS.MyLabel.ObjectRank != 0)
                        g.DrawString(GS.MyTitle, GraphObj.Status.MyFont, Brushes.Black, GS.MyPosition.X, GS.MyPosition.Y, p);
                    else
                        g.DrawString(GS.MyTitle, GraphObj.Status.MyFont, Brushes.Green, GS.MyPosition.X, GS.MyPosition.Y, p);

                }
                Graphics gp = PictBox.CreateGraphics();
                Image old = PictBox.Image;
                // A clone goes into PictBox.Image because canvas is disposed below; the previous
                // image is disposed only after it has been replaced.
                PictBox.Image = (Image)canvas.Clone();
                if (old != null) old.Dispose();
                gp.DrawImage(canvas, 0, 0, PictBox.Width, PictBox.Height);
                canvas.Dispose();
                g.Dispose();
                gp.Dispose();
                mypen.Dispose();

            }
            p.Dispose();
            return true;
        }

        /// <summary>
        /// Picks the line ends by where GS sits vertically relative to GS2, with a margin of one
        /// text height: clearly below, clearly above, or overlapping. The three tests together
        /// cover every arrangement, so all four outputs get set. Example: GS at Y 200 and GS2 at Y
        /// 100, both 20 high, gives 180 &gt;= 120, so the line runs from GS's top centre (Y 200) to
        /// GS2's bottom centre (Y 120).
        /// </summary>
        public static void CalcLinePosition(GraphStatus GS, GraphStatus GS2,
             ref int StartX, ref int StartY, ref int EndX, ref int EndY)
        {
            if (GS.MyPosition.Y - GS.MySize.Height >= GS2.MyPosition.Y + GS2.MySize.Height)
            {
                StartX = GS.MyPosition.X + (int)(GS.MySize.Width / 2);
                StartY = GS.MyPosition.Y;

                EndX = GS2.MyPosition.X + (int)(GS2.MySize.Width / 2);
                EndY = (int)(GS2.MyPosition.Y + GS2.MySize.Height);
            }
            else if (GS.MyPosition.Y - GS.MySize.Height < GS2.MyPosition.Y + GS2.MySize.Height &&
                GS.MyPosition.Y + GS.MySize.Height > GS2.MyPosition.Y - GS2.MySize.Height)
            {
                if (GS.MyPosition.X + GS.MySize.Width < GS2.MyPosition.X)
                {
                    StartX = (int)(GS.MyPosition.X + GS.MySize.Width);
                    StartY = GS.MyPosition.Y + (int)(GS.MySize.Height / 2);

                    EndX = GS2.MyPosition.X;
                    EndY = GS2.MyPosition.Y + (int)(GS2.MySize.Height / 2);

                }
                else if (GS.MyPosition.X > GS2.MyPosition.X + GS2.MySize.Width)
                {
                    StartX = GS.MyPosition.X;
                    StartY = GS.MyPosition.Y + (int)(GS.MySize.Height / 2);

                    EndX = (int)(GS2.MyPosition.X + GS2.MySize.Width);
                    EndY = GS2.MyPosition.Y + (int)(GS2.MySize.Height / 2);
                }
                else
                {
                    // When the boxes overlap in X as well, the top of the lower box is joined to
                    // the bottom of the upper one.
                    if (GS.MyPosition.Y >= GS2.MyPosition.Y)
                    {
                        StartX = GS.MyPosition.X + (int)(GS.MySize.Width / 2);
                        StartY = GS.MyPosition.Y;

                        EndX = GS2.MyPosition.X + (int)(GS2.MySize.Width / 2);
                        EndY = (int)(GS2.MyPosition.Y + GS2.MySize.Height);
                    }
                    else
                    {
                        StartX = GS.MyPosition.X + (int)(GS.MySize.Width / 2);
                        StartY = (int)(GS.MyPosition.Y + GS.MySize.Height);

                        EndX = GS2.MyPosition.X + (int)(GS2.MySize.Width / 2);
                        EndY = GS2.MyPosition.Y;
                    }
                }
            }
            else if (GS.MyPosition.Y + GS.MySize.Height <= GS2.MyPosition.Y - GS2.MySize.Height)
            {
                StartX = GS.MyPosition.X + (int)(GS.MySize.Width / 2);
                StartY = (int)(GS.MyPosition.Y + GS.MySize.Height);

                EndX = GS2.MyPosition.X + (int)(GS2.MySize.Width / 2);
                EndY = GS2.MyPosition.Y;
            }
        }

        /// <summary>
        /// Builds one GraphStatus per non-empty line: its depth is the count of leading tabs, its
        /// number is the running count at that depth starting from 0, and it is linked as a child
        /// of the latest object one level up. Example: '●', '\tA', '\t\tB', '\tC' give keys 0_0,
        /// 1_0, 2_0 and 1_1; 0_0 lists 1_0 and 1_1, 1_0 lists 2_0, and ObjectNumberList ends as
        /// {0:0, 1:1, 2:0}.
        /// </summary>
        private bool MakeObject(List<string> RawData,
     out Dictionary<string, GraphStatus> ObjectList,
     out Dictionary<int, int> ObjectNumberList)
        {
            ObjectList = new Dictionary<string, GraphStatus>();
            ObjectNumberList = new Dictionary<int, int>();
            Dictionary<int, int> PositionMemory = new Dictionary<int, int>();

            try
            {
                for (int i = 0; i < RawData.Count; i++)
                {
                    if (!Ignore(RawData[i]))
                    {
                        int Depth = GetTabPosition(RawData[i]);

                        int ObjectNum;
                        if (ObjectNumberList.ContainsKey(Depth))
                        {
                            ObjectNumberList[Depth] = ObjectNumberList[Depth] + 1;
                            ObjectNum = ObjectNumberList[Depth];
                        }
                        else
                        {
                            ObjectNum = 0;
                            ObjectNumberList.Add(Depth, ObjectNum);
                        }

                        GraphStatus GS = new GraphStatus(Depth, ObjectNum);

                        // Depth-0 objects (the root from loadText) are fixed, so the force
                        // methods' Move checks leave them in place.
                        if (Depth == 0) GS.Move = false;
                        GS.MyTitle = RawData[i].Substring(Depth, RawData[i].Length - Depth);

                        string key = GS.MyLabel.ObjectRank + "_" + GS.MyLabel.ObjectNumber;

                        ObjectList.Add(key, GS);

                        if (PositionMemory.ContainsKey(Depth))
                        {
                            PositionMemory[Depth] = ObjectNum;
                        }
                        else
                        {
                            PositionMemory.Add(Depth, ObjectNum);
                        }

                        // CheckGraphStructure ensures depth rises by at most one per line, so any
                        // line deeper than 0 finds a parent here.
                        if (PositionMemory.ContainsKey(Depth - 1))
                        {
                            int TmpNum = PositionMemory[Depth - 1];
                            string TmpStr = (Depth - 1).ToString() + "_" + TmpNum.ToString();
                            GraphStatus TmpGS = ObjectList[TmpStr];
                            ObjectLabel OL = new ObjectLabel(Depth, ObjectNum);
                            TmpGS.LabelList.Add(OL);
                        }
                    }
                }
            }
            catch
            {
                // Any exception gives false, and the out dictionaries keep whatever was added
                // before it.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns at the first failed check, with NoError still false from initialisation; it is
        /// set to true only when all checks pass.
        /// </summary>
        private ErrorMessage CheckError(List<string> RawData)
        {
            ErrorMessage ErrMsg = new ErrorMessage();
            ErrMsg.Message = string.Empty;
            ErrMsg.NoError = false;

            if (RawData.Count <= 0)
            {
                ErrMsg.Message = "ファイルにデータが存在しません。";
                return ErrMsg;
            }

            if (RawData[0].Length <= 0)
            {
                ErrMsg.Message = "1行目に文字列が存在しません";
                return ErrMsg;
            }
            if (GetTabPosition(RawData[0]) > 0)
            {
                ErrMsg.Message = "1行目の1文字目にタブが存在します。";
                return ErrMsg;
            }

            int LineNumber = CheckGraphStructure(RawData);
            if (LineNumber >= 0)
            {
                ErrMsg.Message = LineNumber.ToString() + "行目のインデント構造が誤っています";
                return ErrMsg;
            }

            ErrMsg.NoError = true;
            return ErrMsg;
        }

        private bool Ignore(string line)
        {
            // Only exactly empty lines are skipped; a line of tabs or spaces becomes an object
            // with a blank or space-only title.
            if (line == "") return true;

            return false;
        }

        /// <summary>
        /// Depth may rise by at most one per non-empty line and may fall by any amount; the first
        /// line may be at depth 0 or 1. Depths 0, 1, 3 return index 2, and -1 means no line broke
        /// the rule.
        /// </summary>
        private int CheckGraphStructure(List<string> RawData)
        {
            int PreviousTabPosition = 0;

            for (int i = 0; i < RawData.Count; i++)
            {
                if (!Ignore(RawData[i]))
                {
                    int TabDepth = GetTabPosition(RawData[i]);
                    if (PreviousTabPosition + 1 >= TabDepth)
                    {
                        PreviousTabPosition = TabDepth;
                    }
                    else
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Counts only leading tabs; spaces don't indent, and a tab after other text is part of the
        /// title.
        /// </summary>
        public int GetTabPosition(string line)
        {
            int TabCount = 0;

            for (int i = 0; i < line.Length; i++)
            {
                if (line[i] == '\t') TabCount++;
                else break;
            }

            return TabCount;
        }

        private List<string> loadText(string textFile)
        {
            // A tab is a single byte in Shift_JIS, so the encoding does not affect indentation
            // counting.
            Encoding enc = System.Text.Encoding.GetEncoding("shift_jis");

            string[] lines = System.IO.File.ReadAllLines(textFile, enc);

            List<string> InputData = new List<string>();

            // A synthetic root is added and every non-empty file line is indented one tab, so the
            // file's top-level lines become children of this root. Blank lines stay empty for
            // Ignore, keeping each index equal to its line number.
            InputData.Add("●");

            for (int i = 0; i < lines.Length; i++)
            {
                InputData.Add(lines[i] == "" ? "" : "\t" + lines[i]);
            }

            return InputData;
        }
    }
}
