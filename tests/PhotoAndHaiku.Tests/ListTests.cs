using System;
using System.Drawing;
using System.IO;
using SQLiteMyTool;
using Xunit;

namespace PhotoAndHaiku.Tests
{
    public class ListTests
    {
        [Fact]
        public void delete_removes_the_chosen_entry_after_yes_only()
        {
            TestTools.new_db();
            Tools tls = new Tools();
            tls.insert_data(1);
            tls.insert_data(2);
            using (Form1 form = new Form1())
            {
                form.Show();
                form.dataGridView1.CurrentCell = form.dataGridView1.Rows[1].Cells[0];
                TestTools.answer(form.buttonDelete.PerformClick, false);
                Assert.Equal(2, form.dataGridView1.Rows.Count);
                TestTools.answer(form.buttonDelete.PerformClick, true);
                Assert.Equal(1, form.dataGridView1.Rows.Count);
            }
            Assert.Equal(1L, tls.select_long(1, "連番"));
            Assert.Equal(0L, tls.select_long(2, "連番"));
        }

        [Fact]
        public void html_export_writes_the_page_and_the_photos_into_the_chosen_folder()
        {
            TestTools.new_db();
            Tools tls = new Tools();
            tls.insert_data(1);
            tls.update_string(1, "俳句", "古池や");
            tls.update_blob(1, "俳句写真", tls.ImageToByteArray(new Bitmap(40, 30)));
            tls.update_blob(1, "取り込み写真", tls.ImageToByteArray(new Bitmap(40, 30)));
            tls.insert_data(2);
            tls.update_string(2, "俳句", "蛙飛び込む");

            //　フォルダーの選択は既定の場所（個人フォルダー）のまま OK、表示の問いには「いいえ」
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "HtmlExport");
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            using (Form1 form = new Form1())
            {
                form.Show();
                Assert.Equal(2, TestTools.answer(form.buttonHtml.PerformClick, true, false));
            }

            Assert.True(File.Exists(Path.Combine(folder, "photo1", "1.jpg")));
            Assert.True(File.Exists(Path.Combine(folder, "photo2", "1.jpg")));
            Assert.False(File.Exists(Path.Combine(folder, "photo1", "2.jpg")));
            string html = File.ReadAllText(Path.Combine(folder, "PhotoAndHaiku.html"));
            Assert.Contains("<a href=\"photo1/1.jpg\"", html);
            Assert.Contains("<td>古池や</td>", html);
            Assert.Contains("<td><div Align=\"right\">2</div></td>\r\n<td>　</td>\r\n<td>　</td>\r\n<td>蛙飛び込む</td>\r\n<td>　</td>", html);
        }

        [Fact]
        public void base64_tag_scales_by_the_given_side()
        {
            HtmlExport export = new HtmlExport();
            Bitmap img = new Bitmap(400, 200);
            Assert.Equal("", export.Get_Base64ImageTag(img, 0, 0, "m"));
            Assert.StartsWith("<img src=\"data:image/jpeg;base64,", export.Get_Base64ImageTag(img, 0, 30, "m"));
            Assert.Contains("width=\"60\" height=\"30\"", export.Get_Base64ImageTag(img, 0, 30, "m"));
            Assert.Contains("width=\"40\" height=\"20\"", export.Get_Base64ImageTag(img, 40, 0, "m"));
            Assert.Contains("width=\"200\" height=\"100\"", export.Get_Base64ImageTag(img, 50, 100, "m"));
            Assert.Contains("width=\"100\" height=\"50\"", export.Get_Base64ImageTag(img, 100, 50, "m"));
        }
    }
}
