/*
 * Keeps the login ID, an encrypted password and two flags in a binary file in the application's
 * startup folder. Constructing LoginInfo either loads that file and copies its fields into the new
 * instance, or, when the file is absent, writes one holding the defaults. Reading goes through a
 * BinaryFormatter whose RestrictedBinder accepts only the one type it was given. The password is
 * stored as the bytes EncryptPassword returns and is turned back into text by DecryptPassword, and
 * both use the same constant key.
 */
using System;
using System.Windows;
using System.Security.Cryptography;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace JalnoZo
{
    /// <summary>
    /// 指定した型だけを復元するバインダー
    /// </summary>
    class RestrictedBinder : System.Runtime.Serialization.SerializationBinder
    {
        private readonly Type allowedType;

        public RestrictedBinder(Type allowedType)
        {
            this.allowedType = allowedType;
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            // Only the full type name is compared; the assembly name is ignored.
            if (typeName == allowedType.FullName)
                return allowedType;
            // Any other name ends the whole Deserialize call, with the rejected name as the
            // message.
            throw new System.Runtime.Serialization.SerializationException(typeName);
        }
    }

    /// <summary>
    /// ログイン情報の保存
    /// </summary>
    [Serializable()]
    class LoginInfo
    {
        //セーブファイルのパス
        string fileName = System.Windows.Forms.Application.StartupPath + "\\data.wes";

        #region プロパティ
        /// <summary>
        /// ログインID（保存用）
        /// </summary>
        public string LoginID = string.Empty;
        /// <summary>
        /// ログイン暗号化
        /// </summary>
        public byte[] LoginPass;
        /// <summary>
        /// 暗号化するための保存
        /// </summary>
        public const string key = "KEY";
        /// <summary>
        /// 自動ログインのフラグ
        /// </summary>
        public bool AutoLogin = false;
        /// <summary>
        /// ユーザーID登録の有無
        /// </summary>
        public bool Regist = false;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoginInfo()
        {
            // fileName's initializer has already run at this point, so the check uses the
            // startup-folder path.
            if (System.IO.File.Exists(fileName))
            {
                Load();
            }
            else
            {
                // A first run writes the defaults (empty ID, null LoginPass, both flags false), so
                // later constructions take the Load branch.
                Save();
            }
        }

        /// <summary>
        /// パスワード復号
        /// </summary>
        /// <returns>パスワードの文字列</returns>
        public string DecryptPassword()
        {
            // Uses the same key constant as EncryptPassword, so bytes produced there can be turned
            // back into the text here.
            return Util.Security.EncryptPassword.Decrypt(this.LoginPass, key);
        }

        /// <summary>
        /// パスワード暗号化
        /// </summary>
        /// <param name="pass">パスワードの文字列</param>
        /// <returns>暗号化パスワード</returns>
        public byte[] EncryptPassword(string pass)
        {
            return Util.Security.EncryptPassword.Encrypt(pass, key);
        }

        /// <summary>
        /// ロード
        /// </summary>
        private void Load()
        {
            // The deserialized object is a separate instance, and only these four fields are
            // copied from it, so this instance's fileName keeps the value computed here.
            LoginInfo saveinfo = (LoginInfo)LoadFromBinaryFile(fileName);
            this.LoginID = saveinfo.LoginID;
            this.LoginPass = saveinfo.LoginPass;
            this.AutoLogin = saveinfo.AutoLogin;
            this.Regist = saveinfo.Regist;
        }

        /// <summary>
        /// ロード：BINARY
        /// </summary>
        public object LoadFromBinaryFile(string path)
        {
            //読み込むファイル
            using (System.IO.FileStream fs = new System.IO.FileStream(
                path,
                System.IO.FileMode.Open,
                System.IO.FileAccess.Read))
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter f2 =
                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // Limits the stream to LoginInfo; any other type in the file throws
                // SerializationException, and the file is closed all the same.
                f2.Binder = new RestrictedBinder(typeof(LoginInfo));
                // The binder admits only LoginInfo, so the cast in Load matches the root object
                // returned here.
                object obj2 = f2.Deserialize(fs);

                fs.Close();

                return obj2;
            }
        }

        /// <summary>
        /// セーブ
        /// </summary>
        public void Save()
        {
            // Serializes the whole instance, its fileName field included; FileMode.Create replaces
            // any existing file.
            SaveToBinaryFile(this, fileName);
        }

        /// <summary>
        /// セーブ：BINARY
        /// </summary>
        public void SaveToBinaryFile(object obj, string path)
        {
            //保存時の設定
            //バイナリ形式
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter f =
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            //バイナリ形式でシリアル化
            System.IO.FileStream fs = new System.IO.FileStream(
                path,
                System.IO.FileMode.Create,
                System.IO.FileAccess.Write);
            //シリアル化して書き込み
            f.Serialize(fs, obj);
            //閉じる
            fs.Close();
        }
    }
}
