using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;

namespace PhotoAndHaiku.Tests
{
    public class EntryTests
    {
        //　白い 400x300 の写真ファイルを新しいフォルダーに作る
        //（Mono のファイルダイアログはサムネールを作っている最中に閉じると止まるので、画像の拡張子は付けない）
        static string photo_file()
        {
            string file = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName, "photo.bin");
            using (Bitmap bmp = new Bitmap(400, 300))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(Color.White);
                bmp.Save(file);
            }
            return file;
        }

        static void open_row(Form1 form, int row)
        {
            TestTools.raise(form.dataGridView1, "OnCellClick", new DataGridViewCellEventArgs(0, row));
        }

        [Fact]
        public void a_new_entry_is_saved_and_comes_back_whole()
        {
            TestTools.new_db();
            Font font = new Font(FontFamily.GenericSerif, 20F, FontStyle.Bold);
            using (Form1 form = new Form1())
            {
                form.Show();
                form.openFileDialog1.FileName = photo_file();
                TestTools.answer(form.buttonPhoto.PerformClick, true);
                Assert.NotNull(form.Photo);
                form.textHaiku.Text = "古池や";
                form.textAuthor.Text = "芭蕉";
                form.textMemo.Text = "メモ";
                form.fontDialog1.Font = font;
                form.colorDialog1.Color = Color.Red;
                Size box = form.pictureBox1.ClientSize;
                TestTools.raise(form.pictureBox1, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, box.Width / 2, box.Height / 2, 0));
                Assert.InRange(form.PosX, 198, 202);
                Assert.InRange(form.PosY, 148, 152);
                form.buttonSave.PerformClick();
                Assert.Equal(1L, form.SeqNo);
                Assert.Equal(1, form.dataGridView1.Rows.Count);
            }

            Tools tls = new Tools();
            Bitmap haiku = (Bitmap)tls.ByteArrayToImage(tls.select_blob(1, "俳句写真"));
            Assert.Equal(new Size(400, 300), haiku.Size);
            Assert.Equal(new Size(80, 60), tls.ByteArrayToImage(tls.select_blob(1, "サムネール")).Size);
            Assert.Equal(Color.White.ToArgb(), haiku.GetPixel(50, 50).ToArgb());
            bool red = false;
            for (int x = 200; x < 300; x++)
                for (int y = 150; y < 185; y++)
                    red |= haiku.GetPixel(x, y).ToArgb() == Color.Red.ToArgb();
            Assert.True(red);

            using (Form1 form = new Form1())
            {
                form.Show();
                open_row(form, 0);
                Assert.Equal(1L, form.SeqNo);
                Assert.Equal("古池や", form.textHaiku.Text);
                Assert.Equal("芭蕉", form.textAuthor.Text);
                Assert.Equal("メモ", form.textMemo.Text);
                Assert.Equal(font, form.fontDialog1.Font);
                Assert.Equal(Color.Red.ToArgb(), form.colorDialog1.Color.ToArgb());
                Assert.InRange(form.PosY, 148, 152);
                Assert.Equal(new Size(400, 300), form.Photo.Size);
                Assert.Equal(new Size(400, 300), form.pictureBox1.Image.Size);
            }
        }

        [Fact]
        public void an_opened_entry_is_saved_under_its_own_number()
        {
            TestTools.new_db();
            Tools tls = new Tools();
            using (Form1 form = new Form1())
            {
                form.Show();
                form.textHaiku.Text = "一つ目";
                form.buttonSave.PerformClick();
                form.buttonNew.PerformClick();
                form.textHaiku.Text = "二つ目";
                form.buttonSave.PerformClick();

                open_row(form, 0);
                form.textMemo.Text = "直した";
                form.buttonSave.PerformClick();
                Assert.Equal(2, form.dataGridView1.Rows.Count);
            }
            Assert.Equal("直した", tls.select_string(1, "メモ"));
            Assert.Equal("一つ目", tls.select_string(1, "俳句"));
            Assert.Equal("", tls.select_string(2, "メモ"));
            Assert.Equal("二つ目", tls.select_string(2, "俳句"));
            Assert.Null(tls.select_blob(2, "取り込み写真"));
        }

        [Fact]
        public void a_failed_write_does_not_hold_back_later_saves()
        {
            TestTools.new_db();
            Tools tls = new Tools();
            tls.insert_data(1);
            Assert.Equal(1, TestTools.answer(() => Assert.False(tls.insert_data(1)), true));
            tls.update_string(1, "俳句", "古池や");
            Program.cnn.Close();
            new Tools().init_db();
            Assert.Equal("古池や", tls.select_string(1, "俳句"));
        }

        [Fact]
        public void get_seqno_starts_at_1_and_follows_the_largest()
        {
            TestTools.new_db();
            Tools tls = new Tools();
            Assert.Equal(1L, tls.get_seqno());
            tls.insert_data(7);
            tls.insert_data(3);
            Assert.Equal(8L, tls.get_seqno());
        }

        [Fact]
        public void the_deserializers_refuse_other_types()
        {
            Tools tls = new Tools();
            MemoryStream ms = new MemoryStream();
            new BinaryFormatter().Serialize(ms, new System.Collections.ArrayList());
            Assert.Null(tls.Font_Deserialize(ms.ToArray()));
            Assert.Contains("SerializationException", tls.LastErrMsg);
            Assert.Equal(Color.White, tls.Color_Deserialize(ms.ToArray()));
        }
    }
}
