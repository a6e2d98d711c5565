using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PhotoAndHaiku.Tests
{
    public class StartTests
    {
        [Fact]
        public void init_db_makes_the_database_once_and_the_list_shows_its_rows()
        {
            Assert.Equal(1, TestTools.new_db());
            Assert.True(File.Exists(Path.Combine(TestTools.DbFolder, "PhotoAndHaiku.db")));

            Tools tls = new Tools();
            Assert.True(tls.insert_data(7));
            Assert.True(tls.update_blob(7, "サムネール", tls.ImageToByteArray(new Bitmap(40, 30))));

            Program.cnn.Close();
            Assert.Equal(0, TestTools.answer(() => new Tools().init_db(), true));

            using (Form1 form = new Form1())
            {
                form.Show();
                Assert.Equal(1, form.dataGridView1.Rows.Count);
                Assert.Equal(7L, form.dataGridView1.Rows[0].Cells[0].Value);
                Assert.IsAssignableFrom<Image>(form.dataGridView1.Rows[0].Cells[1].FormattedValue);
            }
        }
    }
}
