/*
 * User registration dialog. The constructor shows the saved LoginInfo. The button checks that both
 * fields are filled, stores the ID, the encrypted password and the auto-login choice, and then
 * asks RegistrationServer. Only on success does it set Regist and save a second time.
 */
using System;
using System.Windows.Forms;

namespace JalnoZo
{
    /// <summary>
    /// ユーザー登録
    /// </summary>
    partial class frmRegistration : Form
    {
        LoginInfo LI = new LoginInfo();
        string AppName;

        /// <param name="message">最初に表示するメッセージ</param>
        /// <param name="appname">登録するアプリケーション名</param>
        public frmRegistration(string message, string appname)
        {
            InitializeComponent();
            AppName = appname;
            this.Text = appname + " ユーザー登録";
            lblMessage.Text = message;

            //保存されたログイン情報
            txtLoginID.Text = LI.LoginID;
            cbAutoLogin.Checked = LI.AutoLogin;
            // The password box is filled only when auto-login was saved as on.
            if (LI.AutoLogin) txtPassword.Text = LI.DecryptPassword();
        }

        private void btnRegist_Click(object sender, EventArgs e)
        {
            if (txtLoginID.Text == "" || txtPassword.Text == "")
            {
                lblMessage.Text = "ログインIDとパスワードを入力してください";
                return;
            }

            LI.LoginID = txtLoginID.Text;
            LI.LoginPass = LI.EncryptPassword(txtPassword.Text);
            LI.AutoLogin = cbAutoLogin.Checked;
            // The entry is saved before the server is asked, so it is kept even when registration
            // fails.
            LI.Save();

            //登録サーバーに問い合わせる
            if (RegistrationServer.Regist(LI.LoginID, txtPassword.Text, AppName))
            {
                // Only a true answer sets Regist; the message label reports either result.
                LI.Regist = true;
                LI.Save();
                lblMessage.Text = "ユーザー登録が完了しました";
            }
            else
            {
                lblMessage.Text = "ユーザー登録に失敗しました";
            }
        }
    }
}
