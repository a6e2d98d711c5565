/*
 * Exports the records of a caller-supplied DataSet to one HTML page after the user picks a target
 * folder, also saving full-size JPEG copies of two image columns per row into photo1 and photo2
 * subfolders. htmlwrite drives the export: for each row it loads both images by key through
 * Tools.select_blob, saves them, and turns each into a small inline thumbnail through
 * Get_Base64ImageTag, which resizes through the private CreateThumbnail. The page text builds up
 * in the htmldata field and is written as UTF-8 to PhotoAndHaiku.html in the HtmlExport subfolder.
 * The table's first column must hold the long key, and each row must also have 俳句, 作者, メモ and 更新日
 * columns.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using PhotoAndHaiku;

//
//　HTML出力関連
//
namespace SQLiteMyTool
{
    /// <summary>
    /// htmldata is only ever appended to, so each export needs a fresh instance; a second htmlwrite
    /// call on the same object would write the earlier page's text again ahead of the new one.
    /// </summary>
    internal class HtmlExport
    {
        string folder = "";
        string subHtml = "\\HtmlExport\\";
        /// <summary>
        /// Windows accepts forward slashes in file paths, so these also serve as file-system path
        /// parts when joined to folder.
        /// </summary>
        string subPhoto1 = "/HtmlExport/photo1/";
        string subPhoto2 = "/HtmlExport/photo2/";
        string htmlfile = "PhotoAndHaiku.html";

        private string htmldata = "";
        private string crlf = "\r\n";

        //
        //　ＳＱＬデータベースをＨＴＭＬ形式で出力　
        //
        public bool htmlwrite(DataSet Ds)
        {
            try
            {
                // Tools keeps no state of its own; its selects work only if init_db has already
                // opened Program.cnn.
                PhotoAndHaiku.Tools Tls = new PhotoAndHaiku.Tools();

                //　出力先フォルダーを選択するダイアログ
                folder = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
                fbd.SelectedPath = folder;
                fbd.Description = "HTMLファイルを生成するフォルダーを選択してください！！";

                // The dialog is disposed on both paths, and cancelling returns false before any
                // folder or file is touched.
                if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    folder = fbd.SelectedPath;
                    fbd.Dispose();
                }
                else
                {
                    fbd.Dispose();
                    return false;
                }


                //　目的のフォルダー取得
                if (System.IO.Directory.Exists(folder + subPhoto1) == false)
                {
                    // CreateDirectory also creates the HtmlExport folder above photo1, which is
                    // where the HTML file is written later.
                    System.IO.Directory.CreateDirectory(folder + subPhoto1);
                }
                if (System.IO.Directory.Exists(folder + subPhoto2) == false)
                {
                    System.IO.Directory.CreateDirectory(folder + subPhoto2);
                }



                htmldata += @"<?xml version=""1.0"" encoding=""UTF-8""?>" + crlf;
                htmldata += @"<HTML>" + crlf;
                htmldata += @"<HEAD><TITLE>PhotoAndHaiku「写真と俳句」</TITLE></HEAD>" + crlf;
                htmldata += @"<BODY>" + crlf;
                htmldata += @"<center>" + crlf;

                // dddd adds the day-of-week name in the current culture's language.
                htmldata += @"<B><u>「写真と俳句」の一覧表 <i>by PhotoAndHaiku</i></u></B>　　　　" +
                "作成日付：" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss (dddd)") + @"<br><br>" + crlf;

                htmldata += @"<table border=1>" + crlf;

                htmldata += @"<tr>" + crlf;

                htmldata += @"<th>連番</th>" + crlf;
                htmldata += @"<th>写真と俳句</th>" + crlf;
                htmldata += @"<th>オリジナル</th>" + crlf;
                htmldata += @"<th>俳句・短歌</th>" + crlf;
                htmldata += @"<th>作者</th>" + crlf;
                htmldata += @"<th>メモ</th>" + crlf;
                htmldata += @"<th>更新日</th>" + crlf;

                htmldata += @"</tr>" + crlf;

                for (int i = 0; i < Ds.Tables[0].Rows.Count; i++)
                {
                    // The files are named by key, for example key 12 gives photo1/12.jpg, and an
                    // earlier export's files with the same name are overwritten.
                    string strFile1 = folder + subPhoto1 + Ds.Tables[0].Rows[i][0].ToString() + ".jpg";
                    string strFile2 = folder + subPhoto2 + Ds.Tables[0].Rows[i][0].ToString() + ".jpg";
                    string photostr1 = "";
                    string photostr2 = "";

                    try
                    {
                        // The unboxing cast needs column 0 to hold Int64 values; otherwise it
                        // throws, the catch below swallows it, and the row gets blank image cells.
                        long htmlSeqNo = (long)Ds.Tables[0].Rows[i][0];
                        Image orgImage1 = Tls.ByteArrayToImage(Tls.select_blob(htmlSeqNo, "俳句写真"));
                        if (orgImage1 != null)
                        {
                            orgImage1.Save(strFile1, System.Drawing.Imaging.ImageFormat.Jpeg);
                            // w 0 and h 30 give thumbnails 30 pixels tall with the width following
                            // the aspect ratio; a 400x300 image becomes 40x30. The link points at
                            // the full-size file just saved.
                            photostr1 = Get_Base64ImageTag(orgImage1, 0, 30, "photo1/" + htmlSeqNo + ".jpg");
                            orgImage1.Dispose();
                        }

                        Image orgImage2 = Tls.ByteArrayToImage(Tls.select_blob(htmlSeqNo, "取り込み写真"));
                        if (orgImage2 != null)
                        {
                            orgImage2.Save(strFile2, System.Drawing.Imaging.ImageFormat.Jpeg);
                            photostr2 = Get_Base64ImageTag(orgImage2, 0, 30, "photo2/" + htmlSeqNo + ".jpg");
                            orgImage2.Dispose();
                        }
                    }
                    catch
                    {
                        //err
                    }

                    // The paths are rebuilt relative to the HTML file, which sits in the
                    // HtmlExport folder next to photo1 and photo2.
                    strFile1 = "photo1/" + Ds.Tables[0].Rows[i][0].ToString() + ".jpg";
                    strFile2 = "photo2/" + Ds.Tables[0].Rows[i][0].ToString() + ".jpg";

                    string href1 = @"<div Align=""center""><a href=""" + strFile1 + @""" target=""_blank"" class=""link_v"">" + photostr1 + "</a></div>";
                    string href2 = @"<div Align=""center""><a href=""" + strFile2 + @""" target=""_blank"" class=""link_v"">" + photostr2 + "</a></div>";

                    htmldata += @"<tr>" + crlf;

                    htmldata += @"<td><div Align=""right"">" + Ds.Tables[0].Rows[i][0].ToString() + "</div></td>" + crlf;

                    // An empty photostr means there was no image or the conversion failed, so the
                    // cell holds only a full-width space.
                    if (photostr1 != "")
                    {
                        htmldata += "<td>" + href1 + "</td>" + crlf;
                    }
                    else
                    {
                        htmldata += @"<td>　</td>" + crlf;
                    }

                    if (photostr2 != "")
                    {
                        htmldata += "<td>" + href2 + "</td>" + crlf;
                    }
                    else
                    {
                        htmldata += @"<td>　</td>" + crlf;
                    }

                    // ToString turns DBNull into an empty string, so a NULL column and empty text
                    // both produce the blank cell.
                    if ((Ds.Tables[0].Rows[i]["俳句"].ToString() != ""))
                    {
                        htmldata += "<td>" + Ds.Tables[0].Rows[i]["俳句"].ToString() + "</td>" + crlf;
                    }
                    else
                    {
                        htmldata += @"<td>　</td>" + crlf;
                    }


                    if ((Ds.Tables[0].Rows[i]["作者"].ToString() != ""))
                    {
                        htmldata += "<td>" + Ds.Tables[0].Rows[i]["作者"].ToString() + "</td>" + crlf;
                    }
                    else
                    {
                        htmldata += @"<td>　</td>" + crlf;
                    }


                    if ((Ds.Tables[0].Rows[i]["メモ"].ToString() != ""))
                    {
                        htmldata += "<td>" + Ds.Tables[0].Rows[i]["メモ"].ToString() + "</td>" + crlf;
                    }
                    else
                    {
                        htmldata += @"<td>　</td>" + crlf;
                    }


                    // 更新日 is written without the blank-cell fallback, so an empty value gives an
                    // empty cell.
                    htmldata += "<td>" + Ds.Tables[0].Rows[i]["更新日"].ToString() + "</td>" + crlf;

                    htmldata += @"</tr>" + crlf;
                }

                htmldata += @"</table>" + crlf;
                htmldata += @"</center>" + crlf;
                htmldata += @"</BODY>" + crlf;
                htmldata += @"</HTML>" + crlf;

                //utf-8
                StreamWriter sw = new StreamWriter(folder + subHtml + htmlfile, false, System.Text.Encoding.GetEncoding("UTF-8"));
                sw.Write(htmldata);
                sw.Close();

                DialogResult ret = MessageBox.Show(folder + subHtml + " に" + crlf + htmlfile + " と画像ファイルを出力しました。" +
                    crlf + crlf + htmlfile + " を表示しますか？", "HTMLファイル生成",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (ret == DialogResult.Yes)
                {
                    // Process.Start with a file path opens it in the program associated with .html
                    // files.
                    System.Diagnostics.Process.Start(folder + subHtml + htmlfile);
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("エラー" + crlf + ex.Message,"HTMLファイル生成");
                return false;
            }
        }


        //
        // WEB表示用の画像ファイルをＨＴＭＬのIMG要素に埋め込むのに必要なBase64形式にエンコードする 
        //
        public string Get_Base64ImageTag(string imgfile, int w, int h)
        {
            try
            {
                // The using block disposes of the loaded image once it has been encoded, since
                // only a string is returned; a missing or unreadable file gives an empty string.
                using (Image orgImage = Image.FromFile(imgfile))
                {
                    string memo = Path.GetFileName(imgfile);
                    return Get_Base64ImageTag(orgImage, w, h, memo);
                }
            }
            catch
            {
                return "";
            }
        }

        //
        // 画像ファイルをＨＴＭＬのIMG要素に埋め込むのに必要なBase64形式にエンコードする(img src="data:image/jpeg;base64,画像データ=」
        //
        public string Get_Base64ImageTag(Image org, int w, int h,string memo)
        {
            try
            {
                double md = 0.0;


                // With neither size given there is no scale to apply, so no tag is produced.
                if ((w <= 0) && (h <= 0))
                    return "";

                // A non-positive side follows the other one. When both sizes are given, the larger
                // one fixes its side: w 100 and h 50 on a 400x300 image give md 0.25, so the
                // result is 100x75, which is taller than h.
                if (w <= 0)
                    md = (double)h / org.Height;
                else if (h <= 0)
                    md = (double)w / org.Width;
                else if (w <= h)
                    md = (double)h / org.Height;
                else
                    md = (double)w / org.Width;

                // The casts truncate, so a very thin image can scale to 0 pixels on one side;
                // CreateThumbnail then returns null, Save throws, and the catch returns an empty
                // string.
                int Resize_Width = (int)(org.Width * md);
                int Resize_Height = (int)(org.Height * md);

                Image thumbnail = CreateThumbnail(org, Resize_Width, Resize_Height);

                MemoryStream MS = new MemoryStream();
                // The thumbnail is re-encoded as JPEG whatever the source format was, which
                // matches the image/jpeg data URL below.
                thumbnail.Save(MS, System.Drawing.Imaging.ImageFormat.Jpeg);
                thumbnail.Dispose();


                byte[] CBinary = new byte[MS.Length];
                MS.Seek(0, System.IO.SeekOrigin.Begin);
                // If the stream gives back fewer bytes than its length, no tag is built, rather
                // than embedding partial data.
                int Size = MS.Read(CBinary, 0, (int)MS.Length);
                if (Size != (int)MS.Length)
                    return "";

                MS.Close();

                // Base64FormattingOptions.None keeps the string on one line, as a data URL needs.
                string base64Str = Convert.ToBase64String(CBinary, Base64FormattingOptions.None);

                string HTML = "<img src=\"data:image/jpeg;base64," + base64Str + "\"";
                HTML += " width=\"" + Resize_Width.ToString() + "\"";
                HTML += " height=\"" + Resize_Height.ToString() + "\"";
                // The alt text gives the source name and the thumbnail size, for example
                // "12.jpg(サムネール 40x30)".
                HTML += @" alt=""" + memo + "(サムネール " + Resize_Width.ToString() + "x" + Resize_Height.ToString() + @")"">";
                HTML += crlf;
                return HTML;
            }
            catch
            {
                return "";
            }
        }

        //　画像をリサイズして新しいImageオブジェクトを取得する
        private static Image CreateThumbnail(Image orig, int w, int h)
        {
            try
            {
                //高画質で縮小
                Bitmap canvas = new Bitmap(w, h);
                using (Graphics g = Graphics.FromImage(canvas))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(orig, 0, 0, w, h);
                }
                return canvas;
            }
            catch
            {
                return null;
            }
        }
    }
}
