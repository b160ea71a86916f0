/*
 * Drives WordGraph's PowerPoint export, slide-to-JPEG save, registration dialog and version dialog
 * through the members their menu items and buttons reach. The export helper builds a four-word
 * outline, opens the main form on it with the chosen frame and arrow settings, and captures what
 * the export writes to the console. The facts then count shape lines by style. The registration
 * fact enters its input in two steps, then checks the login state that a fresh LoginInfo reads
 * back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WordGraph.Tests
{
    /// <summary>
    /// PowerPoint export, user registration and the version dialog, all behind the Pro gate
    /// (no pro.dat): the tests call what the menu items call.
    /// </summary>
    public class ProTests
    {
        static string[] Export(bool frame, bool arrow)
        {
            using (frmMain f = Helper.Open(Helper.Outline("果物", "\tりんご", "\tバナナ", "野菜"), frame, arrow))
            {
                // The menu item stays disabled here, so the export is called directly instead of
                // through a click.
                Assert.False(Helper.Get<ToolStripMenuItem>(f, "tsmiExportPowerPoint").Enabled);
                // Shape descriptions go to Console.Out, so it is redirected into a StringWriter,
                // and the finally block restores it even if the export throws.
                TextWriter stdout = Console.Out;
                StringWriter shapes = new StringWriter();
                Console.SetOut(shapes);
                try { f.ExportPowerPointFile(); } finally { Console.SetOut(stdout); }

                // Only objects with ObjectRank above zero are checked for a textbox carrying their
                // title and position.
                var w = Helper.Get<DrawGraph>(f, "dg").GraphObj.ObjectList.Values.Where(g => g.MyLabel.ObjectRank > 0);
                foreach (GraphStatus g in w)
                    Assert.Contains("textbox \"" + g.MyTitle + "\" at (" + g.MyPosition.X + "," + g.MyPosition.Y + ")", shapes.ToString());
                return shapes.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        [Fact]
        public void PowerPointExportMakesATextBoxAWordAndALineALink()
        {
            string[] shapes = Export(frame: false, arrow: true);
            // The outline has four words, hence four textboxes, and the two expected lines match
            // its two tab-indented words.
            Assert.Equal(4, shapes.Count(s => s.StartsWith("textbox")));
            Assert.All(shapes.Where(s => s.StartsWith("textbox")), s => Assert.EndsWith("frame=none", s));
            Assert.Equal(2, shapes.Count(s => s.StartsWith("line") && s.EndsWith("arrow=msoArrowheadTriangle")));

            // Each setting is flipped so both styles are seen for frames and arrows.
            shapes = Export(frame: true, arrow: false);
            Assert.All(shapes.Where(s => s.StartsWith("textbox")), s => Assert.EndsWith("frame=msoLineSolid 1", s));
            Assert.Equal(2, shapes.Count(s => s.StartsWith("line") && s.EndsWith("arrow=none")));
        }

        [Fact]
        public void SaveAsJpegExportsEachSlide()
        {
            string ppt = Helper.Outline("x");
            string dir = Path.Combine(Path.GetTempPath(), "wg" + Guid.NewGuid().ToString("N"));
            // The form is never shown; only the folder and its first slide file are checked.
            using (frmMain f = new frmMain()) f.saveAsJPEG(ppt, dir);
            Assert.True(Directory.Exists(dir));
            Assert.True(File.Exists(dir + @"\slide0001.jpg"));
        }

        [Fact]
        public void RegistrationRefusesAnEmptyFieldAndKeepsTheEncryptedPasswordWhenTheServerRefuses()
        {
            using (JalnoZo.frmRegistration fr = new JalnoZo.frmRegistration("", "WordGraph"))
            {
                Label message = Helper.Get<Label>(fr, "lblMessage");
                Helper.Get<TextBox>(fr, "txtLoginID").Text = "user1";
                Helper.Get<TextBox>(fr, "txtPassword").Text = "";
                // The click handler is invoked by reflection, with the form as sender, as a button
                // click would.
                Helper.Call(fr, "btnRegist_Click", fr, EventArgs.Empty);
                Assert.Equal("ログインIDとパスワードを入力してください", message.Text);

                Helper.Get<TextBox>(fr, "txtPassword").Text = "secret1";
                Helper.Call(fr, "btnRegist_Click", fr, EventArgs.Empty);
                Assert.Equal("ユーザー登録に失敗しました", message.Text);
            }
            // A new LoginInfo holds the ID, a password encrypted with ProtectedData under
            // LoginInfo.key for the current user, and Regist left false.
            JalnoZo.LoginInfo saved = new JalnoZo.LoginInfo();
            Assert.Equal("user1", saved.LoginID);
            Assert.NotEqual(System.Text.Encoding.UTF8.GetBytes("secret1"), saved.LoginPass);
            Assert.Equal("secret1", saved.DecryptPassword());
            Assert.Equal("secret1", System.Text.Encoding.UTF8.GetString(System.Security.Cryptography.ProtectedData.Unprotect(saved.LoginPass,
                System.Text.Encoding.UTF8.GetBytes(JalnoZo.LoginInfo.key), System.Security.Cryptography.DataProtectionScope.CurrentUser)));
            Assert.False(saved.Regist);
        }

        [Fact]
        public void VersionDialogShowsTheNameAndVersionAndClosesOnOK()
        {
            using (JalnoZo.frmVersion fv = new JalnoZo.frmVersion())
            {
                Assert.Equal("WordGraph", Helper.Get<Label>(fv, "lblName").Text);
                Assert.Equal("バージョン 1.0.0.0", Helper.Get<Label>(fv, "lblVersion").Text);
                // A button with DialogResult.OK closes a modal dialog when clicked.
                Assert.Equal(DialogResult.OK, Helper.Get<Button>(fv, "btnOK").DialogResult);
            }
        }
    }
}
