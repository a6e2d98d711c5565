/*
 * Stores and reads haiku-and-photo records in a single SQLite table kept under the user's Personal
 * folder, and converts images, fonts and colors to and from byte arrays for its BLOB columns.
 * init_db must run first: it opens the connection and command held in Program.cnn and Program.cmd,
 * and every other database method builds its commands from that shared connection. Rows are keyed
 * by 連番: get_seqno hands out the next key, insert_data creates a row holding only that key, and
 * the update_ methods then fill single columns by name. The select_ methods read one column of one
 * row back, returning 0 or null instead of throwing. Fonts and colors go through BinaryFormatter,
 * and reading them back passes through DrawingTypeBinder, which limits which types may be rebuilt.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing;
using System.Data.SQLite;
using System.Data;
using System.Windows.Forms;

//
// SQLiteのデータファイルにデータベースを作成する
//

namespace PhotoAndHaiku
{
    /// <summary>
    /// Holds no connection of its own, so instances are cheap to create; HtmlExport makes a fresh
    /// one per export and still reaches the same database through Program.cnn.
    /// </summary>
    class Tools
    {
        /// <summary>
        /// Environment.SpecialFolder.Personal is the user's Documents folder on Windows; init_db
        /// puts a PhotoAndHaiku subfolder beneath it.
        /// </summary>
        string DbFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        /// <summary>
        /// Set only by the four serialization methods when they fail, as an exception-type prefix
        /// plus the full exception text; the database methods report through MessageBox instead and
        /// leave it alone.
        /// </summary>
        public string LastErrMsg = "";

        //　ＳＱＬデータベースとテーブルの作成
        public void init_db()
        {
            string dbase = DbFolder + "\\PhotoAndHaiku";
            // CreateDirectory does nothing when the folder already exists, and any other failure
            // is ignored here, so a problem only surfaces when the connection is opened below.
            try
            {
                System.IO.Directory.CreateDirectory(dbase);
            }
            catch
            {
            }

            dbase = dbase + "\\PhotoAndHaiku.db";

            try
            {
                // The connection and command go into Program's static fields, where every other
                // method expects to find an already open connection; SQLite creates the database
                // file on Open if it does not exist yet.
                Program.cnn = new SQLiteConnection("Data Source=" + dbase);
                Program.cmd = Program.cnn.CreateCommand();
                Program.cnn.Open();

                // CREATE TABLE has no IF NOT EXISTS, so on every start after the first it fails
                // because the table is already there; this inner catch swallows that, keeping the
                // existing table and skipping the creation message.
                try
                {
                    // 連番 is declared LONG rather than INTEGER, so it is not SQLite's rowid alias
                    // and receives no automatic values; keys must come from get_seqno.
                    Program.cmd.CommandText = "CREATE TABLE PhotoAndHaiku " +
                        "(連番 LONG PRIMARY KEY," +
                        "俳句 VARCHAR(256)," +
                        "作者 VARCHAR(64)," +
                        "メモ VARCHAR(256)," +
                        "サムネール BLOB," +
                        "俳句写真 BLOB," +
                        "取り込み写真 BLOB," +
                        "X INT," +
                        "Y INT," +
                        "MODE INT," +
                        "TYPE INT," +
                        "FONT BLOB," +
                        "COLOR BLOB," +
                        "更新日 VARCHAR(32))";
                    Program.cmd.ExecuteNonQuery();
                    MessageBox.Show("データ保存用に下記の場所に\r\n" +
                        "データベースファイル(SQLite)をひとつ作成しました。" +
                        "\r\n\r\n" + dbase, Program.name);
                }
                catch
                {
                    //err
                }
            }
            catch (Exception e)
            {
                // Reached when the connection cannot be created or opened; the table step is
                // skipped and Program.cnn may be left unopened.
                MessageBox.Show("データベース作成エラー\r\n" + e.Message, Program.name);
            }
        }

        //　ＢＬＯＧデータ登録（※　ＢＬＯＧデータ登録処理はプロシージャ形式を避ける）
        public bool insert_data(long key)
        {
            try
            {
                // Only 連番 is written, so every other column starts as NULL until an update_ call
                // fills it. Reusing an existing key violates the primary key, and the exception is
                // shown and turned into false.
                SQLiteCommand cmd = Program.cnn.CreateCommand();
                using (SQLiteTransaction tr = Program.cnn.BeginTransaction())
                {
                    cmd.CommandText = "INSERT INTO PhotoAndHaiku (連番) VALUES(" + key.ToString() + ")";
                    cmd.ExecuteNonQuery();
                    tr.Commit();
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("BLOGデータ登録エラー\r\n" + e.Message, Program.name);
                return false;
            }
        }

        //　薄質テーブルBLOBデータの修正
        public bool update_blob(long key, string name, byte[] bData)
        {
            try
            {
                SQLiteCommand cmd = Program.cnn.CreateCommand();
                using (SQLiteTransaction tr = Program.cnn.BeginTransaction())
                {
                    // The column name is spliced into the SQL text, so it must match a column from
                    // the CREATE TABLE. Only the bytes travel as the ? parameter. A key with no
                    // row updates nothing and still returns true.
                    cmd.CommandText = "update PhotoAndHaiku set " + name + " = ? where 連番 = " + key.ToString();
                    cmd.Parameters.Add(new SQLiteParameter(DbType.Binary, bData));
                    cmd.ExecuteNonQuery();
                    tr.Commit();
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(name + "のデータ(BLOB)登録エラー\r\n" + e.Message, Program.name);
                return false;
            }
        }

        //　薄質テーブル文字列データの修正
        public bool update_string(long key, string name, string sData)
        {
            try
            {
                SQLiteCommand cmd = Program.cnn.CreateCommand();
                using (SQLiteTransaction tr = Program.cnn.BeginTransaction())
                {
                    cmd.CommandText = "update PhotoAndHaiku set " + name + " = ? where 連番 = " + key.ToString();
                    // Binding null as an empty string keeps select_string's (string) cast working
                    // later; a NULL column would make that cast throw and come back as null
                    // instead.
                    cmd.Parameters.Add(new SQLiteParameter(DbType.String, (object)sData ?? ""));
                    cmd.ExecuteNonQuery();
                    tr.Commit();
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(name + "のデータ登録エラー\r\n" + e.Message, Program.name);
                return false;
            }
        }

        //　薄質テーブル整数テーブルの修正
        public bool update_int(long key, string name, Int64 iData)
        {
            try
            {
                SQLiteCommand cmd = Program.cnn.CreateCommand();
                using (SQLiteTransaction tr = Program.cnn.BeginTransaction())
                {
                    // The number goes into the SQL text as digits rather than a parameter; for
                    // example, key 7, name X and value 120 give "update PhotoAndHaiku set X = 120
                    // where 連番 = 7".
                    cmd.CommandText = "update PhotoAndHaiku set " + name + " = " + iData.ToString()
                        + " where 連番 = " + key.ToString();
                    cmd.ExecuteNonQuery();
                    tr.Commit();
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(name + "のデータ登録エラー\r\n" + e.Message, Program.name);
                return false;
            }
        }

        //　ＩＧを削除する
        public bool delete_rec(long key)
        {
            try
            {
                SQLiteCommand cmd = Program.cnn.CreateCommand();
                using (SQLiteTransaction tr = Program.cnn.BeginTransaction())
                {
                    // Deleting a key that has no row affects nothing and still returns true. The
                    // highest key freed here can be issued again by get_seqno.
                    cmd.CommandText = "delete from PhotoAndHaiku where 連番 = " + key.ToString();
                    cmd.ExecuteNonQuery();
                    tr.Commit();
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(key + "の連番データ削除エラー\r\n" + e.Message, Program.name);
                return false;
            }
        }

        //　シーケンスナンバーを払い出す
        public Int64 get_seqno()
        {
            // Starting at 1 means an empty table, or any failure below, yields 1 as the first key.
            Int64 seq = 1;
            //　連番採番
            try
            {
                SQLiteCommand cmd = Program.cnn.CreateCommand();
                cmd.CommandText = "select max(連番) from PhotoAndHaiku";
                cmd.ExecuteNonQuery();
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                DataSet Ds = new DataSet();
                // max() over an empty table still returns one row holding NULL, so i is 1; that
                // NULL turns into an empty string, Convert.ToInt64 throws, the catch swallows it
                // and seq stays 1. With keys 1, 2 and 5 stored, max is 5 and the next key is 6, so
                // gaps are never refilled.
                int i = adapter.Fill(Ds);
                if (i > 0)
                {
                    seq = Convert.ToInt64(Ds.Tables[0].Rows[0][0].ToString());
                    seq++;
                }
            }
            catch
            {

            }
            return seq;
        }

        //　ＳＱＬから整数値を取得する
        public Int32 select_int(Int64 key, string name)
        {
            try
            {
                SQLiteCommand cmd = Program.cnn.CreateCommand();
                cmd.CommandText = "select " + name + " from PhotoAndHaiku where 連番 = " + key.ToString();
                cmd.ExecuteNonQuery();
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                DataSet Ds = new DataSet();
                int i = adapter.Fill(Ds);
                if (i > 0)
                {
                    // The unboxing cast succeeds only if the value is boxed as exactly Int32. A
                    // missing row (Fill returns 0) and a NULL column (DBNull, whose cast throws)
                    // both end in the return of 0 below.
                    return (Int32)Ds.Tables[0].Rows[0][name];
                }
            }
            catch
            {
                //エラー処理なし。上位関数で判定
            }
            return 0;
        }

        //　ＳＱＬから整数値を取得する
        public Int64 select_long(Int64 key, string name)
        {
            try
            {
                SQLiteCommand cmd = Program.cnn.CreateCommand();
                cmd.CommandText = "select " + name + " from PhotoAndHaiku where 連番 = " + key.ToString();
                cmd.ExecuteNonQuery();
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                DataSet Ds = new DataSet();
                int i = adapter.Fill(Ds);
                if (i > 0)
                {
                    // 0 stands for no row, a NULL column or a value of another type alike, so
                    // callers cannot tell these apart from a stored 0.
                    return (Int64)Ds.Tables[0].Rows[0][name];
                }
            }
            catch
            {
                //エラー処理なし。上位関数で判定
            }
            return 0;
        }

        //　ＳＱＬから文字列を取得する
        public string select_string(Int64 key, string name)
        {
            try
            {
                SQLiteCommand cmd = Program.cnn.CreateCommand();
                cmd.CommandText = "select " + name + " from PhotoAndHaiku where 連番 = " + key.ToString();
                cmd.ExecuteNonQuery();
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                DataSet Ds = new DataSet();
                int i = adapter.Fill(Ds);
                if (i > 0)
                {
                    // A NULL column holds DBNull, so the cast throws and null is returned, just as
                    // for a missing row.
                    return (string)Ds.Tables[0].Rows[0][name];
                }
            }
            catch
            {
                //エラー処理なし。上位関数で判定
            }
            return null;
        }

        //　ＳＱＬからバイナリオブジェクトを取得する
        public byte[] select_blob(Int64 key, string name)
        {
            try
            {
                SQLiteCommand cmd = Program.cnn.CreateCommand();
                cmd.CommandText = "select " + name + " from PhotoAndHaiku where 連番 = " + key.ToString();
                cmd.ExecuteNonQuery();
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                DataSet Ds = new DataSet();
                int i = adapter.Fill(Ds);
                if (i > 0)
                {
                    // null means no row or an empty column; HtmlExport passes that null straight
                    // into ByteArrayToImage, which then yields null as well.
                    return (byte[])Ds.Tables[0].Rows[0][name];
                }
            }
            catch
            {
                //エラー処理なし。上位関数で判定
            }
            return null;
        }

        //　バイト配列からイメージ行列を取得　(取得できない場合はnull)
        public Image ByteArrayToImage(byte[] b)
        {
            try
            {
                ImageConverter imgconv = new ImageConverter();
                // ImageConverter decodes any format GDI+ can read from the bytes; empty, null or
                // corrupt data ends in the catch and null.
                return (Image)imgconv.ConvertFrom(b);
            }
            catch
            {
                return null;
            }
        }

        //　イメージ形式からバイナリのバイト変数に変換する
        public Byte[] ImageToByteArray(Image img)
        {
            ImageConverter converter = new ImageConverter();
            // Unlike ByteArrayToImage, there is no catch here, so conversion errors reach the
            // caller.
            return (Byte[])converter.ConvertTo(img, typeof(Byte[]));
        }

        //  サムネイル画像の作成
        public Image CreateThumbnail(Image orig, int w, int h)
        {
            try
            {
                //高画質で縮小
                Bitmap canvas = new Bitmap(w, h);
                // The image is stretched to exactly w by h without keeping its aspect ratio, so
                // callers must pass matching sizes. A zero or negative size makes new Bitmap
                // throw, which gives null. The caller owns the returned bitmap and must dispose of
                // it.
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(canvas))
                {
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.DrawImage(orig, 0, 0, w, h);
                }
                return canvas;
            }
            catch
            {
                return null;
            }
        }

        //　年月日時分秒文字列の取得
        public string get_Date()
        {
            // In a custom format string, "/" stands for the current culture's date separator, so
            // the separator in the output follows the culture; HH gives a 24-hour clock.
            return System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
        }

        //
        // フォントのシリアライズ関数
        //
        public byte[] Font_Serialize(Font _Font)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            try
            {
                //シリアル化
                MemoryStream memoryStream = new MemoryStream();
                // Serialize leaves the stream positioned at its end, so the Seek back to 0 is what
                // lets the following Read copy the bytes rather than nothing.
                formatter.Serialize(memoryStream, _Font);
                //MemoryStreamのシーク位置を先頭に戻す
                memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                //MemoryStreamの内容をバイト配列に書き込む
                byte[] bytes = new byte[memoryStream.Length];
                memoryStream.Read(bytes, 0, (int)memoryStream.Length);
                memoryStream.Close();
                return bytes;
            }
            catch (System.Runtime.Serialization.SerializationException exs)
            {
                LastErrMsg = "SerializationException" + exs.ToString();
                return null;
            }
            catch (Exception ex)
            {
                LastErrMsg = "Exception" + ex.ToString();
                return null;
            }
        }

        //　バイナリからフォント形式に変換
        public Font Font_Deserialize(byte[] _bytes)
        {
            try
            {
                //入力用のストリームを開く
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
                BinaryFormatter formatter = new BinaryFormatter();
                // The binder is set before Deserialize, so every type named in the stream is
                // resolved through DrawingTypeBinder; any other type raises a
                // SerializationException, caught below, and the method returns null.
                formatter.Binder = new DrawingTypeBinder();
                //バイト配列をストリームに書き込む
                memoryStream.Write(_bytes, 0, _bytes.Length);
                //ストリームの先頭にシークする
                memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                //デシリアライズ
                Font newFont = (Font)formatter.Deserialize(memoryStream);
                // A null _bytes fails at _bytes.Length with a NullReferenceException, which the
                // general catch turns into null.
                memoryStream.Close();
                return newFont;
            }
            catch (System.Runtime.Serialization.SerializationException exs)
            {
                LastErrMsg = "SerializationException" + exs.ToString();
                return null;
            }
            catch (Exception ex)
            {
                LastErrMsg = "Exception" + ex.ToString();
                return null;
            }
        }

        //
        // カラーのシリアライズ関数
        //
        public byte[] Color_Serialize(Color _Color)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            try
            {
                //シリアル化
                MemoryStream memoryStream = new MemoryStream();
                // Color is a struct, so it is boxed here, and the same seek-then-read steps as
                // Font_Serialize copy the bytes out.
                formatter.Serialize(memoryStream, _Color);
                //MemoryStreamのシーク位置を先頭に戻す
                memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                //MemoryStreamの内容をバイト配列に書き込む
                byte[] bytes = new byte[memoryStream.Length];
                memoryStream.Read(bytes, 0, (int)memoryStream.Length);
                memoryStream.Close();
                return bytes;
            }
            catch (System.Runtime.Serialization.SerializationException exs)
            {
                LastErrMsg = "SerializationException" + exs.ToString();
                return null;
            }
            catch (Exception ex)
            {
                LastErrMsg = "Exception" + ex.ToString();
                return null;
            }
        }

        //　バイナリからカラー形式に変換
        public Color Color_Deserialize(byte[] _bytes)
        {
            try
            {
                //入力用のストリームを開く
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new DrawingTypeBinder();
                //バイト配列をストリームに書き込む
                memoryStream.Write(_bytes, 0, _bytes.Length);
                //ストリームの先頭にシークする
                memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                //デシリアライズ
                Color newColor = (Color)formatter.Deserialize(memoryStream);
                memoryStream.Close();
                return newColor;
            }
            catch (System.Runtime.Serialization.SerializationException exs)
            {
                LastErrMsg = "SerializationException" + exs.ToString();
                // Color cannot be null, so failure returns White; a stored White and a failed read
                // look the same except through LastErrMsg.
                return Color.White;
            }
            catch (Exception ex)
            {
                LastErrMsg = "Exception" + ex.ToString();
                return Color.White;
            }
        }

        //　フォントとカラーの型だけを復元する
        private sealed class DrawingTypeBinder : SerializationBinder
        {
            /// <summary>
            /// Called once for each type named in the stream during Deserialize.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The comma in "System.Drawing," matches only the System.Drawing assembly itself,
                // not other assemblies whose names merely begin with System.Drawing. The four
                // names are the Font and Color types and the two enums a Font carries.
                if (assemblyName != null && assemblyName.StartsWith("System.Drawing,") &&
                    (typeName == "System.Drawing.Font" || typeName == "System.Drawing.FontStyle" ||
                     typeName == "System.Drawing.GraphicsUnit" || typeName == "System.Drawing.Color"))
                {
                    // The type is looked up in the System.Drawing assembly loaded in this process,
                    // not the version named in the stream.
                    return typeof(Font).Assembly.GetType(typeName);
                }
                throw new SerializationException(typeName);
            }
        }

    }
}
