using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace PhotoAndHaiku
{
    static class Program
    {
        public static SQLiteConnection cnn;
        public static SQLiteCommand cmd;
        public static string name = "PhotoAndHaiku";

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new Tools().init_db();
            Application.Run(new Form1());
        }
    }
}
