using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

//
// 写真と俳句のメイン画面
//

namespace PhotoAndHaiku
{
    public partial class Form1 : Form
    {
        Tools Tls = new Tools();
        DataSet Ds;
        internal long SeqNo = 0;
        internal Image Photo = null;
        internal int PosX = 0, PosY = 0;

        public Form1()
        {
            InitializeComponent();
            show_list();
        }

        //　一覧表の表示
        private void show_list()
        {
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(
                "select 連番, サムネール, 俳句, 作者, メモ, 更新日 from PhotoAndHaiku order by 連番", Program.cnn);
            Ds = new DataSet();
            adapter.Fill(Ds);
            dataGridView1.DataSource = Ds.Tables[0];
        }

        //　取り込み写真に俳句を書き込んで表示する（俳句写真）
        private void draw_haiku()
        {
            if (Photo == null)
            {
                pictureBox1.Image = null;
                return;
            }
            Bitmap canvas = new Bitmap(Photo);
            using (Graphics g = Graphics.FromImage(canvas))
            using (SolidBrush brush = new SolidBrush(colorDialog1.Color))
            {
                g.DrawString(textHaiku.Text, fontDialog1.Font, brush, PosX, PosY);
            }
            pictureBox1.Image = canvas;
        }

        //　新規
        private void buttonNew_Click(object sender, EventArgs e)
        {
            SeqNo = 0;
            Photo = null;
            PosX = PosY = 0;
            textHaiku.Text = textAuthor.Text = textMemo.Text = "";
            draw_haiku();
        }

        //　写真の取り込み
        private void buttonPhoto_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Photo = Image.FromFile(openFileDialog1.FileName);
                draw_haiku();
            }
        }

        //　フォントの選択
        private void buttonFont_Click(object sender, EventArgs e)
        {
            if (fontDialog1.ShowDialog() == DialogResult.OK)
                draw_haiku();
        }

        //　色の選択
        private void buttonColor_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
                draw_haiku();
        }

        //　クリックした位置を俳句の位置（X, Y）にする
        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            if (Photo == null)
                return;
            //　ズーム表示の座標を写真の座標に直す
            double md = Math.Min((double)pictureBox1.ClientSize.Width / Photo.Width,
                (double)pictureBox1.ClientSize.Height / Photo.Height);
            PosX = (int)((e.X - (pictureBox1.ClientSize.Width - Photo.Width * md) / 2) / md);
            PosY = (int)((e.Y - (pictureBox1.ClientSize.Height - Photo.Height * md) / 2) / md);
            draw_haiku();
        }

        private void textHaiku_TextChanged(object sender, EventArgs e)
        {
            draw_haiku();
        }

        //　保存（新規は連番を払い出して登録）
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (SeqNo == 0)
            {
                SeqNo = Tls.get_seqno();
                if (Tls.insert_data(SeqNo) == false)
                {
                    SeqNo = 0;
                    return;
                }
            }
            Tls.update_string(SeqNo, "俳句", textHaiku.Text);
            Tls.update_string(SeqNo, "作者", textAuthor.Text);
            Tls.update_string(SeqNo, "メモ", textMemo.Text);
            Tls.update_string(SeqNo, "更新日", Tls.get_Date());
            if (Photo != null)
            {
                Image img = pictureBox1.Image;
                Tls.update_blob(SeqNo, "取り込み写真", Tls.ImageToByteArray(Photo));
                Tls.update_blob(SeqNo, "俳句写真", Tls.ImageToByteArray(img));
                Tls.update_blob(SeqNo, "サムネール",
                    Tls.ImageToByteArray(Tls.CreateThumbnail(img, img.Width * 60 / img.Height, 60)));
            }
            Tls.update_int(SeqNo, "X", PosX);
            Tls.update_int(SeqNo, "Y", PosY);
            Tls.update_blob(SeqNo, "FONT", Tls.Font_Serialize(fontDialog1.Font));
            Tls.update_blob(SeqNo, "COLOR", Tls.Color_Serialize(colorDialog1.Color));
            show_list();
        }

        //　一覧表で選んだデータを開く
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            SeqNo = (long)dataGridView1.Rows[e.RowIndex].Cells[0].Value;
            Photo = Tls.ByteArrayToImage(Tls.select_blob(SeqNo, "取り込み写真"));
            PosX = Tls.select_int(SeqNo, "X");
            PosY = Tls.select_int(SeqNo, "Y");
            fontDialog1.Font = Tls.Font_Deserialize(Tls.select_blob(SeqNo, "FONT"));
            colorDialog1.Color = Tls.Color_Deserialize(Tls.select_blob(SeqNo, "COLOR"));
            textAuthor.Text = Tls.select_string(SeqNo, "作者");
            textMemo.Text = Tls.select_string(SeqNo, "メモ");
            textHaiku.Text = Tls.select_string(SeqNo, "俳句");
            draw_haiku();
        }

        //　写真のないデータは空欄にする（Mono の DataGridView は DBNull を画像に変換できない）
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == DBNull.Value)
            {
                e.Value = null;
                e.FormattingApplied = true;
            }
        }

        //　一覧表で選んだデータを削除する
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
                return;
            long key = (long)dataGridView1.CurrentRow.Cells[0].Value;
            if (MessageBox.Show("連番 " + key + " のデータを削除しますか？", Program.name,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes && Tls.delete_rec(key))
            {
                buttonNew_Click(sender, e);
                show_list();
            }
        }

        //　一覧表をＨＴＭＬで出力する
        private void buttonHtml_Click(object sender, EventArgs e)
        {
            new SQLiteMyTool.HtmlExport().htmlwrite(Ds);
        }
    }
}
