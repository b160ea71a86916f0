/*
 * Unit tests that run DrawGraph's steps one at a time on small graphs. Word builds a 40x14 word at
 * a given place, and Graph stores the words under keys 1_0, 1_1 and so on, so a label (1,1)
 * reaches the second word.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace WordGraph.Tests
{
    /// <summary>
    /// The rules under the graph: the outline checks, the layout steps and where links run.
    /// </summary>
    public class DrawGraphTests
    {
        static ErrorMessage Check(params string[] lines)
        {
            // CheckError takes what loadText returned, so the two private methods are called by
            // name in this order.
            DrawGraph dg = new DrawGraph();
            object raw = Helper.Call(dg, "loadText", Helper.Outline(lines));
            return (ErrorMessage)Helper.Call(dg, "CheckError", raw);
        }

        static GraphStatus Word(int x, int y, int w = 40, int h = 14, bool move = true)
        {
            GraphStatus g = new GraphStatus(1, 0);
            g.MyPosition.X = x;
            g.MyPosition.Y = y;
            g.MySize = new System.Drawing.SizeF(w, h);
            g.Move = move;
            return g;
        }

        static DrawGraph Graph(params GraphStatus[] words)
        {
            DrawGraph dg = new DrawGraph();
            for (int i = 0; i < words.Length; i++) dg.GraphObj.ObjectList.Add("1_" + i, words[i]);
            return dg;
        }

        [Fact]
        public void IndentationMayRiseOneTabALineAndDropAnyNumber()
        {
            ErrorMessage ok = Check("A", "\tB", "\t\tC", "D");
            Assert.True(ok.NoError);

            ErrorMessage bad = Check("A", "\tB", "\t\t\tC", "D");
            Assert.False(bad.NoError);
            Assert.Equal("3行目のインデント構造が誤っています", bad.Message);
        }

        [Fact]
        public void BlankLinesAreSkippedAndShufflingKeepsEveryWordInTheBox()
        {
            DrawGraph dg = new DrawGraph();
            Assert.True(dg.SetObject(Helper.Outline("A", "\tB", "", "\tC")));
            // Three non-blank lines give four words: the root plus A, B and C. The blank line
            // makes no word and leaves C a child of A beside B.
            Assert.Equal(4, dg.GraphObj.ObjectList.Count);
            Assert.Equal(2, dg.GraphObj.ObjectList["1_0"].LabelList.Count);

            PictureBox pict = new PictureBox { Width = 300, Height = 200 };
            dg.setObjPos(pict);
            dg.ShuffleObjPos(pict);
            foreach (GraphStatus g in dg.GraphObj.ObjectList.Values)
                Assert.InRange(g.MyPosition.X, 0, 300 - g.MySize.Width);
        }

        [Fact]
        public void WallKeepsMovableWordsInsideThePictureBox()
        {
            PictureBox pict = new PictureBox { Width = 300, Height = 200 };
            // With 40x14 words in a 300x200 box, (-50,-20) is expected to be pulled to (0,0) and
            // (290,250) to (300-40, 200-14) = (260,186), while the word with Move false stays at
            // -5.
            GraphStatus left = Word(-50, -20), right = Word(290, 250), root = Word(-5, -5, move: false);
            Graph(left, right, root).Wall(pict);
            Assert.Equal(0, left.MyPosition.X);
            Assert.Equal(0, left.MyPosition.Y);
            Assert.Equal(260, right.MyPosition.X);
            Assert.Equal(186, right.MyPosition.Y);
            Assert.Equal(-5, root.MyPosition.X);
        }

        [Fact]
        public void RadialPushesAwayFromTheCentreAndGravityPullsDown()
        {
            PictureBox pict = new PictureBox { Width = 300, Height = 200 };
            GraphStatus topLeft = Word(50, 50), bottomRight = Word(200, 150), corner = Word(3, 3);
            DrawGraph dg = Graph(topLeft, bottomRight, corner);
            // Factor 1 is expected to move each word 10 pixels per axis away from the centre
            // (150,100): (50,50) goes to (40,40), (200,150) to (210,160), and (3,3) stops at the
            // edge (0,0).
            dg.Radial(1, pict);
            Assert.Equal(new[] { 40, 40, 210, 160, 0, 0 }, new[] { topLeft.MyPosition.X, topLeft.MyPosition.Y,
                bottomRight.MyPosition.X, bottomRight.MyPosition.Y, corner.MyPosition.X, corner.MyPosition.Y });

            // Grav(0.5) is expected to move the word down from Y 40 to 45.
            dg.Grav(0.5);
            Assert.Equal(45, topLeft.MyPosition.Y);
        }

        [Fact]
        public void NearWordsRepelAndLinkedWordsPullTogether()
        {
            GraphStatus a = Word(100, 100), b = Word(110, 100);
            Graph(a, b).OpGrav(0.5);
            Assert.True(b.MyPosition.X - a.MyPosition.X > 10);

            GraphStatus parent = Word(0, 0), child = Word(250, 0);
            parent.LabelList.Add(new ObjectLabel(1, 1));
            DrawGraph dg = Graph(parent, child);
            dg.GraphObj.ObjectNumberList.Add(0, 0);
            dg.SpringModel(0.5, new PictureBox());
            // The child linked from the parent is pulled from 250 toward 0, but it must not reach
            // or pass the parent.
            Assert.InRange(child.MyPosition.X, 1, 249);
        }

        [Fact]
        public void LinksJoinFacingEdges()
        {
            int x1 = 0, y1 = 0, x2 = 0, y2 = 0;
            DrawGraph.CalcLinePosition(Word(0, 100), Word(0, 0), ref x1, ref y1, ref x2, ref y2);
            // The lower word joins from its top centre (20,100) to the upper word's bottom centre
            // (20,0+14).
            Assert.Equal(new[] { 20, 100, 20, 14 }, new[] { x1, y1, x2, y2 });

            DrawGraph.CalcLinePosition(Word(0, 0), Word(0, 100), ref x1, ref y1, ref x2, ref y2);
            Assert.Equal(new[] { 20, 14, 20, 100 }, new[] { x1, y1, x2, y2 });

            DrawGraph.CalcLinePosition(Word(0, 0), Word(100, 5), ref x1, ref y1, ref x2, ref y2);
            // Side by side, the line runs from the first word's right middle (40,7) to the second
            // word's left middle (100,5+7).
            Assert.Equal(new[] { 40, 7, 100, 12 }, new[] { x1, y1, x2, y2 });
        }
    }
}
