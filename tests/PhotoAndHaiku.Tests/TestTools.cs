using System;
using System.IO;
using System.Linq;
using System.Reflection;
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

        //　モーダルダイアログに既定のボタン（yes）か取り消しのボタンで答えながら act を実行し、答えた数を返す
        public static int answer(bool yes, Action act)
        {
            int count = 0;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        (yes ? f.AcceptButton : f.CancelButton).PerformClick();
                        count++;
                    }
                };
                timer.Start();
                act();
            }
            return count;
        }

        //　コントロールの On～ メソッドを呼んでイベントを起こす（行のクリックなど）
        public static void raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        //　空のデータベースを作り直し、出たメッセージの数を返す
        public static int new_db()
        {
            Program.cnn?.Close();
            if (Directory.Exists(DbFolder))
                Directory.Delete(DbFolder, true);
            return answer(true, () => new Tools().init_db());
        }
    }
}
