/*
 * Tests that open frmMain on an outline file and call its private handlers by name. They check the
 * graph in its DrawGraph, pixels of the drawn image, reloading after a save, dragging, panning and
 * zooming, the editor round trip and the settings written on exit. Fruits puts 赤い under two
 * parents, which tests both numbering per rank and shared positions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace WordGraph.Tests
{
    /// <summary>
    /// The jobs of the main window, through frmMain and DrawGraph as the program joins them.
    /// </summary>
    public class FrmMainTests
    {
        /// <summary>
        /// Words are numbered per rank in file order across parents: 果物 1_0 and 野菜 1_1; りんご 2_0,
        /// バナナ 2_1 and トマト 2_2; the two 赤い 3_0 and 3_1. With the root 0_0 that makes eight words.
        /// </summary>
        static readonly string[] Fruits = { "果物", "\tりんご", "\t\t赤い", "\tバナナ", "野菜", "\tトマト", "\t\t赤い" };

        static Dictionary<string, GraphStatus> Words(frmMain f)
        {
            return Helper.Get<DrawGraph>(f, "dg").GraphObj.ObjectList;
        }

        static string[] Children(GraphStatus g)
        {
            return g.LabelList.Select(l => l.ObjectRank + "_" + l.ObjectNumber).ToArray();
        }

        static void Mouse(frmMain f, string handler, MouseButtons b, int x, int y, int delta = 0)
        {
            Helper.Call(f, handler, f, new MouseEventArgs(b, 1, x, y, delta));
        }

        [Fact]
        public void OpeningAnOutlineDrawsEveryWordUnderTheRootAndLaysThemOut()
        {
            string path = Helper.Outline(Fruits);
            using (frmMain f = Helper.Open(path))
            {
                var w = Words(f);
                Assert.Equal(8, w.Count);
                // The root is added with the title ● above the file's top words.
                Assert.Equal("●", w["0_0"].MyTitle);
                Assert.Equal(new[] { "1_0", "1_1" }, Children(w["0_0"]));
                Assert.Equal(new[] { "2_0", "2_1" }, Children(w["1_0"]));
                Assert.Equal(new[] { "3_1" }, Children(w["2_2"]));
                Assert.Equal("赤い", w["3_1"].MyTitle);
                Assert.Equal(Path.GetFileName(path), Helper.Get<ToolStripStatusLabel>(f, "tssFileName").Text);

                CheckBox auto = Helper.Get<CheckBox>(f, "cbAutoPos");
                // The position is copied because MyPosition is a shared object that the ticks
                // change in place.
                ObjectPosition start = new ObjectPosition { X = w["1_0"].MyPosition.X, Y = w["1_0"].MyPosition.Y };
                // The ticks are run by hand until the form unchecks cbAutoPos itself; 200 is a cap
                // so the loop cannot run forever.
                for (int i = 0; i < 200 && auto.Checked; i++) Helper.Call(f, "tmrAutoPos_Tick", f, EventArgs.Empty);
                Assert.False(auto.Checked);
                Assert.True(start.X != w["1_0"].MyPosition.X || start.Y != w["1_0"].MyPosition.Y);

                // The image is copied into a new Bitmap because the redraw below disposes the old
                // one.
                Bitmap bmp = new Bitmap(Helper.Get<PictureBox>(f, "pictMain").Image);
                GraphStatus root = w["0_0"];
                bool green = false;
                for (int x = 0; x < root.MySize.Width; x++)
                    for (int y = 0; y < root.MySize.Height; y++)
                    {
                        Color c = bmp.GetPixel(root.MyPosition.X + x, root.MyPosition.Y + y);
                        // A clearly green pixel (G over 100, R and B under 80) inside the root's
                        // box is taken as its fill.
                        green |= c.G > 100 && c.R < 80 && c.B < 80;
                    }
                Assert.True(green);
                PictureBox pict = Helper.Get<PictureBox>(f, "pictMain");
                Image drawn = pict.Image;
                Helper.Get<DrawGraph>(f, "dg").DrawGraphObject(pict);
                // Width on a disposed image throws ArgumentException, so this shows that
                // DrawGraphObject disposed the previous image.
                Assert.Throws<ArgumentException>(() => drawn.Width);
                // Each link from a word is a dark line through its midpoint.
                foreach (GraphStatus g in w.Values.Where(g => g.MyLabel.ObjectRank > 0))
                    foreach (ObjectLabel l in g.LabelList)
                    {
                        int x1 = 0, y1 = 0, x2 = 0, y2 = 0;
                        DrawGraph.CalcLinePosition(g, w[l.ObjectRank + "_" + l.ObjectNumber], ref x1, ref y1, ref x2, ref y2);
                        // Midpoints outside the picture are skipped, since words may lie partly
                        // out of view; the others must be dark, with brightness below 0.7.
                        if (new Rectangle(0, 0, bmp.Width, bmp.Height).Contains((x1 + x2) / 2, (y1 + y2) / 2))
                            Assert.True(bmp.GetPixel((x1 + x2) / 2, (y1 + y2) / 2).GetBrightness() < 0.7);
                    }
            }
        }

        [Fact]
        public void EachCheckBoxRedrawsWithItsOption()
        {
            using (frmMain f = Helper.Open(Helper.Outline(Fruits)))
            {
                DrawGraph dg = Helper.Get<DrawGraph>(f, "dg");
                // With cbOverlap on, the two 赤い words share one ObjectPosition; unchecking it
                // gives each word its own.
                Assert.Same(Words(f)["3_0"].MyPosition, Words(f)["3_1"].MyPosition);

                Helper.Get<CheckBox>(f, "cbOverlap").Checked = false;
                Assert.NotSame(Words(f)["3_0"].MyPosition, Words(f)["3_1"].MyPosition);

                Helper.Get<CheckBox>(f, "cbShowArrow").Checked = false;
                Assert.False(dg.GraphObj.Status.ShowArrow);

                Helper.Get<CheckBox>(f, "cbShowFrame").Checked = true;
                Assert.True(dg.GraphObj.Status.ShowFrame);
                PictureBox pict = Helper.Get<PictureBox>(f, "pictMain");
                // Wall runs first and brings every word inside the picture, so the pixel just
                // right of each word's top-left corner exists and should lie on a dark frame line.
                dg.Wall(pict);
                dg.DrawGraphObject(pict);
                Bitmap bmp = new Bitmap(pict.Image);
                foreach (GraphStatus g in Words(f).Values.Where(g => g.MyLabel.ObjectRank > 0))
                    Assert.True(bmp.GetPixel(g.MyPosition.X + 1, g.MyPosition.Y).GetBrightness() < 0.9);

                Helper.Get<CheckBox>(f, "cbGrav").Checked = false;
                Assert.False(dg.GraphObj.Status.Gravity);
                GraphStatus root = Words(f)["0_0"];
                // With gravity off, the root is expected to be centred vertically. The cast comes
                // before the division, so a 400-high picture and a 14-high root give 386 / 2 =
                // 193.
                Assert.Equal((int)(pict.Height - root.MySize.Height) / 2, root.MyPosition.Y);
            }
        }

        [Fact]
        public void SavingTheFileAgainRedrawsIt()
        {
            string path = Helper.Outline(Fruits);
            using (frmMain f = Helper.Open(path))
            {
                Assert.True(Helper.Get<Timer>(f, "tmrReload").Enabled);
                File.AppendAllText(path, "\n梨", Encoding.GetEncoding("shift_jis"));
                // Moving the write time five seconds ahead makes the tick see a newer time than
                // the one read at load; the tick is called directly instead of waiting.
                File.SetLastWriteTime(path, DateTime.Now.AddSeconds(5));
                Helper.Call(f, "tmrReload_Tick", f, EventArgs.Empty);
                // 梨 has no tab, so it is the third top word, 1_2.
                Assert.Equal("梨", Words(f)["1_2"].MyTitle);
            }
        }

        [Fact]
        public void MouseDragsAWordPansTheGraphAndZoomsAboutTheCursor()
        {
            using (frmMain f = Helper.Open(Helper.Outline(Fruits)))
            {
                var w = Words(f);
                int px = w["1_0"].MyPosition.X + 1, py = w["1_0"].MyPosition.Y + 1;
                // The word actually hit is the first whose box contains the point, which may be a
                // word lying over 1_0; that is the word the drag moves.
                GraphStatus g = w.Values.First(h => px >= h.MyPosition.X && px <= h.MyPosition.X + h.MySize.Width
                    && py >= h.MyPosition.Y && py <= h.MyPosition.Y + h.MySize.Height);
                Mouse(f, "pictMain_MouseDown", MouseButtons.Left, px, py);
                Mouse(f, "pictMain_MouseMove", MouseButtons.Left, 200, 150);
                Mouse(f, "pictMain_MouseUp", MouseButtons.Left, 200, 150);
                // The drop puts the word's centre on the cursor: X is 200 minus half the width,
                // truncated.
                Assert.Equal(200 - (int)(g.MySize.Width / 2), g.MyPosition.X);
                Assert.Equal(150 - (int)(g.MySize.Height / 2), g.MyPosition.Y);

                GraphStatus other = w["2_2"];
                int ox = other.MyPosition.X, oy = other.MyPosition.Y;
                Mouse(f, "pictMain_MouseDown", MouseButtons.Middle, 100, 100);
                Mouse(f, "pictMain_MouseMove", MouseButtons.Middle, 130, 90);
                Mouse(f, "pictMain_MouseUp", MouseButtons.Middle, 130, 90);
                // A middle-button drag of (+30,-10) is expected to shift words by the same amount;
                // 2_2 is the word checked.
                Assert.Equal(ox + 30, other.MyPosition.X);
                Assert.Equal(oy - 10, other.MyPosition.Y);

                float size = Helper.Get<DrawGraph>(f, "dg").GraphObj.Status.MyFont.Size;
                int gx = g.MyPosition.X, gy = g.MyPosition.Y;
                ox = other.MyPosition.X;
                Mouse(f, "frmMain_MouseWheel", MouseButtons.None, gx, gy, 120);
                // One notch (delta 120) over g's corner multiplies the font size by 1.2 and keeps
                // the point under the cursor within a pixel. Other words' distances from that
                // point grow by 1.2, so 100 pixels becomes about 120.
                Assert.Equal(size * 1.2f, Helper.Get<DrawGraph>(f, "dg").GraphObj.Status.MyFont.Size, 3);
                Assert.InRange(g.MyPosition.X, gx - 1, gx + 1);
                Assert.InRange(g.MyPosition.Y, gy - 1, gy + 1);
                Assert.InRange(other.MyPosition.X - gx, 1.2 * (ox - gx) - 2, 1.2 * (ox - gx) + 2);
            }
        }

        [Fact]
        public void TheEditorSavesAChangeInShiftJisThatTheGraphThenDraws()
        {
            string path = Helper.Outline(Fruits);
            using (frmMain f = Helper.Open(path))
            {
                // The editor opens without blocking, so it is found among the open forms; Single
                // also checks that only one editor opened.
                Helper.Call(f, "tsmiEditor_Click", f, EventArgs.Empty);
                frmEditor ed = System.Windows.Forms.Application.OpenForms.OfType<frmEditor>().Single();
                TextBox text = Helper.Get<TextBox>(ed, "txtText");
                Assert.StartsWith("果物", text.Text);
                text.Text = "果物\n\t梨";
                Helper.Get<Button>(ed, "btnSave").PerformClick();
                ed.Close();
                // The text is written back exactly, keeping \n line ends and the Shift_JIS
                // encoding.
                Assert.Equal("果物\n\t梨", File.ReadAllText(path, Encoding.GetEncoding("shift_jis")));

                File.SetLastWriteTime(path, DateTime.Now.AddSeconds(5));
                Helper.Call(f, "tmrReload_Tick", f, EventArgs.Empty);
                // 梨 is now the only word at rank 2, under 果物, so its key is 2_0.
                Assert.Equal("梨", Words(f)["2_0"].MyTitle);
            }
        }

        [Fact]
        public void TheFirstOpenWithNoFileChosenYetCanLookForItsFolder()
        {
            string first = (string)Properties.Settings.Default.Properties["FilePath"].DefaultValue;
            Assert.False(Directory.Exists(Path.GetDirectoryName(first)));
        }

        [Fact]
        public void CopyingBeforeAGraphIsDrawnDoesNothing()
        {
            // The path is a fresh random file name, so the assertion below expects the picture to
            // have no image.
            using (frmMain f = Helper.Open(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt")))
            {
                Helper.Call(f, "tsmiCopyClipBoard_Click", f, EventArgs.Empty);
                Assert.Null(Helper.Get<PictureBox>(f, "pictMain").Image);
            }
        }

        [Fact]
        public void ExitSavesWhatTheNextStartRestores()
        {
            string path = Helper.Outline(Fruits);
            // The options and bounds set here are what the next form must restore.
            frmMain f = Helper.Open(path, frame: true, gravity: false);
            f.SetBounds(40, 30, 650, 480);
            Helper.Call(f, "tsmiExit_Click", f, EventArgs.Empty);
            Assert.True(f.IsDisposed);

            // Reload drops the in-memory settings and reads the saved ones, so the checks depend
            // on what Exit wrote.
            Properties.Settings.Default.Reload();
            using (frmMain next = new frmMain())
            {
                // Show raises Load, where the new form is expected to apply the saved file,
                // options and bounds.
                next.Show();
                Assert.Equal(Path.GetFileName(path), Helper.Get<ToolStripStatusLabel>(next, "tssFileName").Text);
                Assert.True(Helper.Get<CheckBox>(next, "cbShowFrame").Checked);
                Assert.False(Helper.Get<CheckBox>(next, "cbGrav").Checked);
                Assert.Equal(new Rectangle(40, 30, 650, 480), next.Bounds);
            }
        }
    }
}
