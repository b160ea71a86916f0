/*
 * Holds a registration record (an application name, a fixed 8-byte array and a notice text) and
 * writes it to a binary file whose path is the APPNAME value. Reading uses the same
 * BinaryFormatter set-up as LoginInfo, with RestrictedBinder limited to UserResistration.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace JalnoZo
{
    //ユーザー登録情報の保存
    [Serializable()]
    class UserResistration
    {
        /// <summary>
        /// Save uses this value as the output path, so it must name a writable file and not just
        /// the application.
        /// </summary>
        public string APPNAME = string.Empty;
        public byte[] hoge;
        /// <summary>
        /// This notice is serialized with the other fields, so it is written into the file.
        /// </summary>
        public string buf = "【※注意】このファイルの内部を変更すると、ユーザー登録ができなくなります。";
        

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="appname"></param>
        public UserResistration(string appname)
        {
            APPNAME = appname;
            // BitConverter.GetBytes on a long literal gives 8 bytes in the machine's byte order.
            hoge = BitConverter.GetBytes(87917418718);
        }

        /// <summary>
        /// ロード
        /// </summary>
        private void Load(string fileName)
        {
            UserResistration saveinfo = (UserResistration)LoadFromBinaryFile(fileName);
        }

        /// <summary>
        /// ロード：BINARY
        /// </summary>
        public object LoadFromBinaryFile(string path)
        {
            //読み込むファイル
            System.IO.FileStream fs = new System.IO.FileStream(
                path,
                System.IO.FileMode.Open,
                System.IO.FileAccess.Read);
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter f2 =
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // Any type name in the stream other than UserResistration's throws
            // SerializationException.
            f2.Binder = new RestrictedBinder(typeof(UserResistration));
            object obj2 = f2.Deserialize(fs);

            fs.Close();

            return obj2;

        }

        /// <summary>
        /// セーブ
        /// </summary>
        public void Save()
        {
            // FileMode.Create in SaveToBinaryFile replaces any existing file at APPNAME.
            SaveToBinaryFile(this, this.APPNAME);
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
