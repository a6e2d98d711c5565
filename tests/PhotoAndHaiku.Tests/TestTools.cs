using System;
using System.Collections.Generic;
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

        //　act を実行しながら、出たモーダルダイアログに順に既定のボタン（true）か取り消しのボタン（false）で答え、答えた数を返す
        public static int answer(Action act, params bool[] yes)
        {
            List<Form> answered = new List<Form>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !answered.Contains(f)).ToList())
                    {
                        answered.Add(f);
                        (yes[Math.Min(answered.Count, yes.Length) - 1] ? f.AcceptButton : f.CancelButton).PerformClick();
                    }
                };
                timer.Start();
                act();
            }
            return answered.Count;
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
            return answer(() => new Tools().init_db(), true);
        }
    }
}
