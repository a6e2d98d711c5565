using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PhotoAndHaiku.Tests
{
    static class TestTools
    {
        //　データベースの場所（テストは一時的な HOME で動かす）
        public static readonly string DbFolder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PhotoAndHaiku");

        //　モーダルダイアログに result で答えながら act を実行し、答えた数を返す
        public static int answer(DialogResult result, Action act)
        {
            int count = 0;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        f.DialogResult = result;
                        count++;
                    }
                };
                timer.Start();
                act();
            }
            return count;
        }

        //　空のデータベースを作り直し、出たメッセージの数を返す
        public static int new_db()
        {
            Program.cnn?.Close();
            if (Directory.Exists(DbFolder))
                Directory.Delete(DbFolder, true);
            return answer(DialogResult.OK, () => new Tools().init_db());
        }
    }
}
