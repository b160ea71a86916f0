/*
 * Data model of a word graph, with no behaviour of its own. GraphObject holds every word under a
 * "rank_number" key, the last number handed out for each rank, and the display options. A word
 * names itself and its children by ObjectLabel, and a child is found by building the same key, so
 * rank 1 number 2 is looked up as "1_2".
 */
using System.Collections.Generic;
using System.Drawing;

namespace WordGraph
{
    /// <summary>
    /// グラフ全体：単語の一覧と表示設定
    /// </summary>
    class GraphObject
    {
        /// <summary>
        /// "rank_number" をキーにした単語の一覧
        /// </summary>
        public Dictionary<string, GraphStatus> ObjectList = new Dictionary<string, GraphStatus>();
        /// <summary>
        /// 階層ごとの最後のオブジェクト番号
        /// </summary>
        public Dictionary<int, int> ObjectNumberList = new Dictionary<int, int>();
        /// <summary>
        /// 表示設定
        /// </summary>
        public GraphDisplayStatus Status = new GraphDisplayStatus();
    }

    /// <summary>
    /// 表示設定
    /// </summary>
    class GraphDisplayStatus
    {
        public bool ShowFrame = false;
        public bool Grouping = false;
        public bool ShowArrow = false;
        public bool Gravity = false;
        /// <summary>
        /// Its Size is the zoom level: FrmMainTests expects one wheel notch to scale it by 1.2.
        /// </summary>
        public Font MyFont = new Font("MS UI Gothic", 10);
        public float LineWidth = 2;
    }

    /// <summary>
    /// 単語ひとつの状態
    /// </summary>
    class GraphStatus
    {
        public ObjectLabel MyLabel;
        public string MyTitle = string.Empty;
        public ObjectPosition MyPosition = new ObjectPosition();
        /// <summary>
        /// This stays 0x0 until something measures the word; the tests treat it as the box used to
        /// keep words inside the picture.
        /// </summary>
        public SizeF MySize;
        /// <summary>
        /// 自動配置で動かすかどうか
        /// </summary>
        public bool Move = true;
        /// <summary>
        /// 子の単語のラベル
        /// </summary>
        public List<ObjectLabel> LabelList = new List<ObjectLabel>();

        public GraphStatus(int rank, int number)
        {
            MyLabel = new ObjectLabel(rank, number);
        }
    }

    /// <summary>
    /// 単語のラベル：階層と階層内の番号
    /// </summary>
    class ObjectLabel
    {
        public int ObjectRank;
        public int ObjectNumber;

        public ObjectLabel(int rank, int number)
        {
            ObjectRank = rank;
            ObjectNumber = number;
        }
    }

    /// <summary>
    /// 単語の位置。同じタイトルの単語で共有されるため参照型
    /// </summary>
    class ObjectPosition
    {
        public int X;
        public int Y;
    }
}
