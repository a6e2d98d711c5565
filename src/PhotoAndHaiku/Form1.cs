using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

//
// 写真と俳句のメイン画面
//

namespace PhotoAndHaiku
{
    public partial class Form1 : Form
    {
        DataSet Ds;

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
    }
}
