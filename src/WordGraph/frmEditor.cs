/*
 * Editor for the outline file: it reads the whole file as Shift_JIS when opened and overwrites it
 * in the same encoding when Save is clicked.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WordGraph
{
    /// <summary>
    /// アウトラインファイルのエディタ
    /// </summary>
    public partial class frmEditor : Form
    {
        //編集中のファイル
        private string FilePath;

        /// <summary>
        /// The file is read only here, so a change made on disk while the editor is open is not
        /// shown.
        /// </summary>
        public frmEditor(string filepath)
        {
            InitializeComponent();
            FilePath = filepath;
            this.Text = "エディタ - " + Path.GetFileName(filepath);
            // Shift_JIS で読み込む（DrawGraph.loadText と同じ）
            txtText.Text = File.ReadAllText(filepath, Encoding.GetEncoding("shift_jis"));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            //保存するとメイン画面の再読込タイマーが描き直す
            File.WriteAllText(FilePath, txtText.Text, Encoding.GetEncoding("shift_jis"));
        }
    }
}
