/*
 * Builds one database for the whole class from caltadex.sql and a few seed rows, then each test
 * opens a Search form and drives it through its controls. SearchFor is the shared path: it finds
 * controls by name, sets the kind, the field and the keyword, clicks search, and returns the grid
 * that Column turns into strings. All tests read the same seed data: three media rows, one
 * material row and two article rows.
 */
using System.Configuration;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace elmerio.Tests
{
    /// <summary>
    /// Drives a shown Search form as a user does, on caltadex.db made fresh from caltadex.sql.
    /// </summary>
    public class SearchTests
    {
        /// <summary>
        /// Runs once, before the first test. Deleting caltadex.db first stops rows left by an
        /// earlier run from clashing with the fixed ids inserted below.
        /// </summary>
        static SearchTests()
        {
            File.Delete("caltadex.db");
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["caltadex"];
            using (DbConnection conn = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection())
            {
                conn.ConnectionString = setting.ConnectionString;
                conn.Open();
                // The whole schema script is sent as the text of a single command.
                Run(conn, File.ReadAllText("caltadex.sql"));
                // Ids 1 and 3 have 新华 in their names and 2019 times. Id 2 is the only row with
                // editor O'Neil, whose apostrophe lets a search test quote handling.
                Insert(conn, "caltadex_media", 1, "新华网", "http://xinhua.example", "评论", "时政", "北京", "", "2019-05-01 10:00:00", "a@example.com", "王编辑", "北京东路", "");
                Insert(conn, "caltadex_media", 2, "人民日报", "http://people.example", "要闻", "时政", "北京", "", "2020-03-02 09:00:00", "b@example.com", "O'Neil", "", "");
                Insert(conn, "caltadex_media", 3, "新华日报", "http://xhby.example", "文化", "文化", "南京", "", "2019-11-20 08:00:00", "c@example.com", "李编辑", "", "");
                // The material row and both article rows all have titles starting with 春季, so a
                // title search shows which table was read.
                Insert(conn, "caltadex_material", 1, "春季素材", "内容一", "宣传", "活动", "春", "花", "2021-04-01 10:00:00");
                Insert(conn, "caltadex_myarticle", 1, "春季稿件", "内容二", "宣传", "新闻", "春", "花", "2021-04-02 10:00:00");
                Insert(conn, "caltadex_myarticle", 2, "春季稿件续", "内容三", "宣传", "新闻", "春", "花", "2021-04-03 10:00:00");
            }
        }

        static void Insert(DbConnection conn, string table, params object[] values)
        {
            Run(conn, "insert into " + table + " values (" + string.Join(",", values.Select((v, i) => "@p" + i)) + ")", values);
        }

        static void Run(DbConnection conn, string sql, params object[] values)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = "@p" + i;
                p.Value = values[i];
                cmd.Parameters.Add(p);
            }
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Searches the whole control tree. Single throws unless exactly one control has that name,
        /// so a renamed control fails the test at once.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        static DataGridView SearchFor(Form form, string colume, string type, string keyWord)
        {
            // The kind is set before the field because picking a kind refills cbb_Type's items.
            Find<ComboBox>(form, "cbb_Colume").SelectedItem = colume;
            Find<ComboBox>(form, "cbb_Type").SelectedItem = type;
            Find<TextBox>(form, "tb_SearchKeyWord").Text = keyWord;
            // PerformClick runs the handler at once, so the grid returned below already holds the
            // new results.
            Find<Button>(form, "btn_Search").PerformClick();
            return Find<DataGridView>(form, "dgv1");
        }

        static string[] Column(DataGridView dgv, int index)
        {
            // Takes one cell per row as text. Index 1 is the name or title column in these tests,
            // and an empty grid gives an empty array.
            return dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[index].Value.ToString()).ToArray();
        }

        [Fact]
        public void PickingAKindListsItsFields()
        {
            using (Search form = new Search())
            {
                // The form must be visible, because PerformClick has no effect on a button that
                // can't be selected.
                form.Show();
                ComboBox cbb_Colume = Find<ComboBox>(form, "cbb_Colume");
                ComboBox cbb_Type = Find<ComboBox>(form, "cbb_Type");
                cbb_Colume.SelectedItem = "素材";
                // Choosing a kind swaps in that kind's field names, and the assertion checks their
                // order as well.
                Assert.Equal(new[] { "编号", "标题", "内容", "大类", "小类", "标签", "关键词", "时间" }, cbb_Type.Items.Cast<string>());
                cbb_Colume.SelectedItem = "媒体";
                Assert.Equal(new[] { "编号", "媒体名称", "投稿栏目", "文章分类", "编辑", "时间" }, cbb_Type.Items.Cast<string>());
            }
        }

        [Fact]
        public void MediaSearchByNameShowsMatchingRowsUnderHeaders()
        {
            using (Search form = new Search())
            {
                form.Show();
                DataGridView dgv1 = SearchFor(form, "媒体", "媒体名称", "新华");
                Assert.Equal(new[] { "新华网", "新华日报" }, Column(dgv1, 1));
                // A media row has 12 values, and the edit and del columns make 14.
                Assert.Equal(14, dgv1.Columns.Count);
                Assert.Equal("网址", dgv1.Columns[2].HeaderText);
                Assert.Equal("http://xinhua.example", dgv1.Rows[0].Cells[2].Value);
                Assert.Equal("编辑", dgv1.Columns[9].HeaderText);
                Assert.Equal("修改|查看", dgv1.Columns["edit"].HeaderText);
                Assert.Equal("删除", dgv1.Columns["del"].HeaderText);

                // A second search must replace the rows without adding columns again, so the count
                // stays 14.
                dgv1 = SearchFor(form, "媒体", "媒体名称", "人民");
                Assert.Equal(new[] { "人民日报" }, Column(dgv1, 1));
                Assert.Equal(14, dgv1.Columns.Count);
            }
        }

        [Fact]
        public void MaterialAndArticleSearchesReadTheirOwnTables()
        {
            using (Search form = new Search())
            {
                form.Show();
                DataGridView dgv1 = SearchFor(form, "素材", "标题", "春季");
                Assert.Equal(new[] { "春季素材" }, Column(dgv1, 1));
                // A material row has 8 values, plus the two action columns, which gives 10.
                Assert.Equal(10, dgv1.Columns.Count);
                Assert.Equal("大分类", dgv1.Columns[3].HeaderText);

                // With the same keyword, only the two article rows come back, so the query follows
                // the chosen kind's table.
                dgv1 = SearchFor(form, "稿件", "标题", "春季");
                Assert.Equal(new[] { "春季稿件", "春季稿件续" }, Column(dgv1, 1));
                Assert.Equal("关键词", dgv1.Columns[6].HeaderText);
            }
        }

        [Fact]
        public void IdQuoteAndTimeSearches()
        {
            using (Search form = new Search())
            {
                form.Show();
                // Searching 编号 for 2 returns only id 2. The non-numeric abc returns no rows rather
                // than an error.
                Assert.Equal(new[] { "人民日报" }, Column(SearchFor(form, "媒体", "编号", "2"), 1));
                Assert.Empty(Column(SearchFor(form, "媒体", "编号", "abc"), 1));
                Assert.Equal(new[] { "人民日报" }, Column(SearchFor(form, "媒体", "编辑", "O'Neil"), 1));
                // The keyword 2019 matches ids 1 and 3 by their time and leaves out id 2, which is
                // from 2020.
                Assert.Equal(new[] { "新华网", "新华日报" }, Column(SearchFor(form, "媒体", "时间", "2019"), 1));
            }
        }

        [Fact]
        public void EmptyKeyWordWarnsAndRunsNoQuery()
        {
            using (Search form = new Search())
            {
                form.Show();
                DataGridView dgv1 = SearchFor(form, "媒体", "媒体名称", "人民");
                bool warned = false;
                // The warning is a modal window titled 警告提示. Its modal loop still pumps messages,
                // so this UI-thread timer can find it and close it, and the click can then return.
                Timer timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "警告提示");
                    if (box != null)
                    {
                        warned = true;
                        timer.Stop();
                        box.Close();
                    }
                };
                timer.Start();
                SearchFor(form, "媒体", "媒体名称", "");
                Assert.True(warned);
                // The grid still shows the earlier 人民日报 result, which shows the empty keyword ran
                // no query.
                Assert.Equal(new[] { "人民日报" }, Column(dgv1, 1));
            }
        }
    }
}
