// Stand-in for PowerPoint, which cannot run here: it keeps what the program hands it
// (slide size, text boxes, lines) and prints it to standard output, one line a shape,
// when the application is made visible. SaveAs, Close and Quit only let the caller go on.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpSlideLayout { ppLayoutBlank }
    public enum PpAutoSize { ppAutoSizeShapeToFitText }
    public enum PpSaveAsFileType { ppSaveAsJPG }

    public class Application
    {
        public Presentations Presentations = new Presentations();
        private MsoTriState visible = MsoTriState.msoFalse;

        public MsoTriState Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (value == MsoTriState.msoTrue)
                    foreach (Presentation p in Presentations.List) p.Print();
            }
        }

        public void Quit() { }
    }

    public class ApplicationClass : Application { }

    public class Presentations
    {
        internal List<Presentation> List = new List<Presentation>();

        /// <summary>
        /// WithWindow is ignored and no window opens, unlike PowerPoint, where msoTrue shows the
        /// presentation in a window.
        /// </summary>
        public Presentation Add(MsoTriState WithWindow)
        {
            Presentation p = new Presentation();
            List.Add(p);
            return p;
        }

        /// <summary>The file is not read: it opens as one blank slide of the default size.</summary>
        public Presentation Open(string FileName, MsoTriState ReadOnly, MsoTriState Untitled, MsoTriState WithWindow)
        {
            if (!File.Exists(FileName)) throw new FileNotFoundException(FileName);
            Presentation p = Add(WithWindow);
            p.Slides.Add(1, PpSlideLayout.ppLayoutBlank);
            return p;
        }
    }

    public class Presentation
    {
        public Slides Slides = new Slides();
        public PageSetup PageSetup = new PageSetup();

        public void SaveAs(string FileName, PpSaveAsFileType FileFormat, MsoTriState EmbedTrueTypeFonts) { }

        public void Close() { }

        internal void Print()
        {
            for (int i = 1; i <= Slides.Count; i++)
            {
                Console.WriteLine("slide " + i + " " + PageSetup.SlideWidth + "x" + PageSetup.SlideHeight);
                for (int j = 1; j <= Slides[i].Shapes.Count; j++)
                    Console.WriteLine(Slides[i].Shapes[j]);
            }
        }
    }

    public class PageSetup
    {
        public float SlideWidth = 720;
        public float SlideHeight = 540;
    }

    public class Slides
    {
        private List<Slide> list = new List<Slide>();

        public Slide Add(int Index, PpSlideLayout Layout)
        {
            Slide s = new Slide();
            list.Insert(Index - 1, s);
            return s;
        }

        public Slide this[int Index] { get { return list[Index - 1]; } }

        public int Count { get { return list.Count; } }
    }

    public class Slide
    {
        public Shapes Shapes = new Shapes();

        /// <summary>Writes a blank image of the asked size.</summary>
        public void Export(string FileName, string FilterName, int ScaleWidth, int ScaleHeight)
        {
            using (Bitmap b = new Bitmap(ScaleWidth, ScaleHeight))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.White);
                using (FileStream fs = File.Create(FileName))
                    b.Save(fs, FilterName == "jpg" ? ImageFormat.Jpeg : ImageFormat.Png);
            }
        }
    }

    public class Shapes
    {
        private List<Shape> list = new List<Shape>();

        public Shape AddTextbox(MsoTextOrientation Orientation, float Left, float Top, float Width, float Height)
        {
            Shape s = new Shape { Left = Left, Top = Top, Width = Width, Height = Height };
            list.Add(s);
            return s;
        }

        public Shape AddLine(float BeginX, float BeginY, float EndX, float EndY)
        {
            // Width and Height keep the signed end-minus-begin distance, so the end point is
            // Left+Width, Top+Height; PowerPoint instead reports a line shape as a non-negative
            // bounding box.
            Shape s = new Shape { IsLine = true, Left = BeginX, Top = BeginY, Width = EndX - BeginX, Height = EndY - BeginY };
            list.Add(s);
            return s;
        }

        public Shape this[int Index] { get { return list[Index - 1]; } }

        public int Count { get { return list.Count; } }
    }

    public class Shape
    {
        internal bool IsLine;
        public float Left, Top, Width, Height;
        /// <summary>
        /// Name stays null, unlike PowerPoint, which gives each new shape a default name.
        /// </summary>
        public string Name;
        public MsoAutoShapeType AutoShapeType;
        public MsoBlackWhiteMode BlackWhiteMode;
        public TextFrame TextFrame = new TextFrame();
        public LineFormat Line = new LineFormat();

        /// <summary>One line: a line with its ends and arrowhead, or a text box with its text, font, place and frame.</summary>
        public override string ToString()
        {
            if (IsLine)
                return "line (" + Left + "," + Top + ")-(" + (Left + Width) + "," + (Top + Height) + ") arrow="
                    + (Line.EndArrowheadStyle == null ? "none" : Line.EndArrowheadStyle.ToString());
            TextRange t = TextFrame.TextRange;
            return "textbox \"" + t.Text + "\" at (" + Left + "," + Top + ") size " + Width + "x" + Height
                + " font=" + t.Font.Name + " " + t.Font.Size
                + " frame=" + (Line.DashStyle == null ? "none" : Line.DashStyle + " " + Line.Weight);
        }
    }

    public class TextFrame
    {
        public TextRange TextRange = new TextRange();
        public MsoVerticalAnchor VerticalAnchor;
        public MsoHorizontalAnchor HorizontalAnchor;
        public PpAutoSize AutoSize;
        public float MarginLeft, MarginRight, MarginTop, MarginBottom;
    }

    public class TextRange
    {
        public string Text = "";
        public Font Font = new Font();
    }

    public class Font
    {
        public float Size;
        public string Name;
    }

    public class LineFormat
    {
        /// <summary>
        /// Null here means the value was never set, and ToString prints it as no frame or no arrow;
        /// PowerPoint always returns a value for these.
        /// </summary>
        public MsoLineDashStyle? DashStyle;
        public float Weight;
        public ColorFormat ForeColor = new ColorFormat();
        public MsoArrowheadStyle? EndArrowheadStyle;
    }

    public class ColorFormat
    {
        public int RGB;
    }
}

namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoFalse, msoTrue }
    public enum MsoTextOrientation { msoTextOrientationHorizontal }
    public enum MsoVerticalAnchor { msoAnchorMiddle }
    public enum MsoHorizontalAnchor { msoAnchorCenter }
    public enum MsoAutoShapeType { msoShapeRectangle }
    public enum MsoBlackWhiteMode { msoBlackWhiteAutomatic }
    public enum MsoLineDashStyle { msoLineSolid }
    public enum MsoArrowheadStyle { msoArrowheadTriangle }
}
