/*
 * Lets a user pick one of three tables, a field within it and a keyword, then shows the matching
 * rows in a read-only grid. Picking a column in cbb_Colume refills cbb_Type with field names. The
 * search button reads both combo texts and the keyword, builds one SQL select for the chosen table
 * and field, and hands it to one of three loaders. Each loader runs the query through
 * AccessDbClass, binds the DataTable to dgv1, relabels the bound columns by position, and appends
 * an edit/view button column and a delete button column. The field names in cbb_Type must match
 * the case labels in btn_Search_Click exactly, or a search silently does nothing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace elmerio
{
    public partial class Search : Form
    {
        public Search()
        {
            // Builds the controls and hooks cbb_Colume's selection change, the search button's
            // click and the form's Load event to the handlers below.
            InitializeComponent();
        }

        private void Search_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Refills the field list whenever the column choice changes. The strings added here are
        /// the exact case labels that btn_Search_Click switches on, so renaming one here means
        /// renaming it there too.
        /// </summary>
        private void cbb_Colume_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first keeps fields from the previous column choice from mixing in. Any
            // column text outside the three cases leaves the field list empty.
            cbb_Type.Items.Clear();
            string Colume = cbb_Colume.Text;
            switch (Colume)
            {
                case "媒体":
                    cbb_Type.Items.Add("编号");
                    cbb_Type.Items.Add("媒体名称");
                    cbb_Type.Items.Add("投稿栏目");
                    cbb_Type.Items.Add("文章分类");
                    cbb_Type.Items.Add("编辑");
                    cbb_Type.Items.Add("时间");
                    break;
                // 素材 and 稿件 offer the same eight fields, in line with the identical eight-column
                // labelling their two loaders apply.
                case "素材":
                    cbb_Type.Items.Add("编号");
                    cbb_Type.Items.Add("标题");
                    cbb_Type.Items.Add("内容");
                    cbb_Type.Items.Add("大类");
                    cbb_Type.Items.Add("小类");
                    cbb_Type.Items.Add("标签");
                    cbb_Type.Items.Add("关键词");
                    cbb_Type.Items.Add("时间");
                    break;
                case "稿件":
                    cbb_Type.Items.Add("编号");
                    cbb_Type.Items.Add("标题");
                    cbb_Type.Items.Add("内容");
                    cbb_Type.Items.Add("大类");
                    cbb_Type.Items.Add("小类");
                    cbb_Type.Items.Add("标签");
                    cbb_Type.Items.Add("关键词");
                    cbb_Type.Items.Add("时间");
                    break;
            }
        }

        /// <summary>
        /// Turns the three inputs into one SQL query and routes it to the loader for the chosen
        /// column. If the column or field text matches no case, for example when no field has been
        /// picked, no query runs and the grid keeps its previous rows.
        /// </summary>
        private void btn_Search_Click(object sender, EventArgs e)
        {
            string Colume = cbb_Colume.Text;
            string Type = cbb_Type.Text;
            string KeyWord = tb_SearchKeyWord.Text;
            // An empty keyword stops the search here. Both OK and Cancel on the warning lead to
            // the same return, with focus back on the keyword box. A keyword of only spaces is not
            // caught by this check.
            if (KeyWord == "")
            {
                MessageBox.Show("关键词不能为空", "警告提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand);
                tb_SearchKeyWord.Focus();
                return;
            }
            // Doubling single quotes keeps the keyword inside the quoted SQL literal of the like
            // queries. For example, O'Neil becomes O''Neil, giving like '%O''Neil%'.
            string SafeKeyWord = KeyWord.Replace("'", "''");
            int KeyId;
            // Only the 编号 cases use KeyId, and the parse result is ignored. A non-numeric keyword
            // such as abc leaves KeyId at 0 and searches for id = 0, while 42 searches for id =
            // 42.
            int.TryParse(KeyWord, out KeyId);
            string sqlsearch;
            // These three column checks are independent ifs, but at most one can match because
            // they all compare the same string.
            if (Colume == "媒体")
            {

                switch (Type)
                {
                    case "编号":
                        // The numeric id goes into the query unquoted. Every other field uses like
                        // '%...%', which matches the keyword anywhere in the value.
                        sqlsearch = "select * from  caltadex_media  where  id =" + KeyId;
                        searchMInfoLoad(sqlsearch);
                        break;
                    case "媒体名称":
                        sqlsearch = "select * from  caltadex_media  where  MediaName like '%" + SafeKeyWord + "%'";
                        searchMInfoLoad(sqlsearch);
                        break;
                    case "投稿栏目":
                        sqlsearch = "select * from  caltadex_media  where  MediaColumn like '%" + SafeKeyWord + "%'";
                        searchMInfoLoad(sqlsearch);
                        break;
                    case "文章分类":
                        sqlsearch = "select * from  caltadex_media  where  MediaKind like '%" + SafeKeyWord + "%'";
                        searchMInfoLoad(sqlsearch);
                        break;
                    case "编辑":
                        sqlsearch = "select * from  caltadex_media  where  ColumnEditor like '%" + SafeKeyWord + "%'";
                        searchMInfoLoad(sqlsearch);
                        break;
                    case "时间":
                        sqlsearch = "select * from  caltadex_media  where  AddTime like '%" + SafeKeyWord + "%'";
                        searchMInfoLoad(sqlsearch);
                        break;
                }
            }
            if (Colume == "素材")
            {

                switch (Type)
                {
                    case "编号":
                        sqlsearch = "select * from  caltadex_material  where  id =" + KeyId;
                        searchMaterialInfoLoad(sqlsearch);
                        break;
                    case "标题":
                        sqlsearch = "select * from  caltadex_material  where  Title like '%" + SafeKeyWord + "%'";
                        searchMaterialInfoLoad(sqlsearch);
                        break;
                    case "内容":
                        sqlsearch = "select * from  caltadex_material  where  Content like '%" + SafeKeyWord + "%'";
                        searchMaterialInfoLoad(sqlsearch);
                        break;
                    case "大类":
                        sqlsearch = "select * from  caltadex_material  where  BigClass like '%" + SafeKeyWord + "%'";
                        searchMaterialInfoLoad(sqlsearch);
                        break;
                    case "小类":
                        sqlsearch = "select * from  caltadex_material  where  SmallClass like '%" + SafeKeyWord + "%'";
                        searchMaterialInfoLoad(sqlsearch);
                        break;
                    case "标签":
                        sqlsearch = "select * from  caltadex_material  where  Tag like '%" + SafeKeyWord + "%'";
                        searchMaterialInfoLoad(sqlsearch);
                        break;
                    case "关键词":
                        sqlsearch = "select * from  caltadex_material  where  Keyword like '%" + SafeKeyWord + "%'";
                        searchMaterialInfoLoad(sqlsearch);
                        break;
                    case "时间":
                        sqlsearch = "select * from  caltadex_material  where  AddTime like '%" + SafeKeyWord + "%'";
                        searchMaterialInfoLoad(sqlsearch);
                        break;
                }
            }
            if (Colume == "稿件")
            {

                switch (Type)
                {
                    case "编号":
                        sqlsearch = "select * from  caltadex_myarticle  where  id =" + KeyId;
                        searchWenGaoInfoLoad(sqlsearch);
                        break;
                    case "标题":
                        sqlsearch = "select * from  caltadex_myarticle  where  Title like '%" + SafeKeyWord + "%'";
                        searchWenGaoInfoLoad(sqlsearch);
                        break;
                    case "内容":
                        sqlsearch = "select * from  caltadex_myarticle  where  Content like '%" + SafeKeyWord + "%'";
                        searchWenGaoInfoLoad(sqlsearch);
                        break;
                    case "大类":
                        sqlsearch = "select * from  caltadex_myarticle  where  BigClass like '%" + SafeKeyWord + "%'";
                        searchWenGaoInfoLoad(sqlsearch);
                        break;
                    case "小类":
                        sqlsearch = "select * from  caltadex_myarticle  where  SmallClass like '%" + SafeKeyWord + "%'";
                        searchWenGaoInfoLoad(sqlsearch);
                        break;
                    case "标签":
                        sqlsearch = "select * from  caltadex_myarticle  where  Tag like '%" + SafeKeyWord + "%'";
                        searchWenGaoInfoLoad(sqlsearch);
                        break;
                    case "关键词":
                        sqlsearch = "select * from  caltadex_myarticle  where  Keyword like '%" + SafeKeyWord + "%'";
                        searchWenGaoInfoLoad(sqlsearch);
                        break;
                    case "时间":
                        sqlsearch = "select * from  caltadex_myarticle  where  AddTime like '%" + SafeKeyWord + "%'";
                        searchWenGaoInfoLoad(sqlsearch);
                        break;
                }
            }
        }

        /// <summary>
        /// Loader for the 媒体 column: runs the query, binds the result, relabels twelve bound
        /// columns by position, then adds the two button columns.
        /// </summary>
        public void searchMInfoLoad(string sqlsearch)
        {
            // Removing all columns first drops the button columns added by the previous search, so
            // they are not stacked up again when the new table is bound.
            dgv1.Columns.Clear();
            dgv1.Visible = true;
            AccessDbClass myDB = new AccessDbClass();
            DataTable myTable = myDB.SelectToDataTable(sqlsearch);

            // Binding generates one grid column per table column, in table order, and the
            // positional header assignments below depend on that order. A result with fewer than
            // twelve columns makes these index lookups throw.
            dgv1.DataSource = myTable;

            dgv1.Columns[0].HeaderText = "编号";
            dgv1.Columns[1].HeaderText = "媒体名称";
            dgv1.Columns[2].HeaderText = "网址";
            dgv1.Columns[3].HeaderText = "投稿栏目";
            dgv1.Columns[4].HeaderText = "文章分类";
            dgv1.Columns[5].HeaderText = "地区";
            dgv1.Columns[6].HeaderText = "投稿备注";
            dgv1.Columns[7].HeaderText = "添加时间";
            dgv1.Columns[8].HeaderText = "邮箱";
            dgv1.Columns[9].HeaderText = "编辑";
            dgv1.Columns[10].HeaderText = "地址";
            dgv1.Columns[11].HeaderText = "标注";
            // The edit/view column shows the same fixed caption in every row because
            // UseColumnTextForButtonValue is set. DisplayIndex 0 places it before the data columns
            // even though it is added after them.
            DataGridViewButtonColumn c1 = new DataGridViewButtonColumn();
            c1.HeaderText = "";
            c1.Text = "修改|查看";
            // The header ends up as 修改|查看, because this assignment replaces the empty one two
            // lines above.
            c1.HeaderText = "修改|查看";
            c1.Name = "edit";
            c1.UseColumnTextForButtonValue = true;
            c1.DisplayIndex = 0;
            c1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;


            c1.FlatStyle = FlatStyle.Standard;
            c1.CellTemplate.Style.BackColor = System.Drawing.Color.Honeydew;
            this.dgv1.Columns.Add(c1);

            //删除按钮
            DataGridViewButtonColumn c2 = new DataGridViewButtonColumn();
            c2.HeaderText = "";
            c2.Text = "删除";
            c2.HeaderText = "删除";
            // The names edit and del let the two button columns be found by Name rather than by
            // index, since their index shifts with the width of the bound table.
            c2.Name = "del";
            c2.SortMode = DataGridViewColumnSortMode.NotSortable;
            c2.Width = 60;
            c2.UseColumnTextForButtonValue = true;
            this.dgv1.Columns.Add(c2);
            // The connection is closed only after binding, and the grid keeps its reference to
            // myTable.
            myDB.Close();
        }

        /// <summary>
        /// Loader for the 素材 column: the same steps as searchMInfoLoad, but it relabels only the
        /// first eight columns, so the result needs at least eight.
        /// </summary>
        public void searchMaterialInfoLoad(string sqlsearch)
        {
            dgv1.Columns.Clear();
            dgv1.Visible = true;
            AccessDbClass myDB = new AccessDbClass();
            DataTable myTable = myDB.SelectToDataTable(sqlsearch);
            // Binding again regenerates the data columns in table order, after the Clear above has
            // removed the previous search's columns.
            dgv1.DataSource = myTable;

            dgv1.Columns[0].HeaderText = "编号";
            dgv1.Columns[1].HeaderText = "标题";
            dgv1.Columns[2].HeaderText = "内容";
            dgv1.Columns[3].HeaderText = "大分类";
            dgv1.Columns[4].HeaderText = "小分类";
            dgv1.Columns[5].HeaderText = "标签";
            dgv1.Columns[6].HeaderText = "关键词";
            dgv1.Columns[7].HeaderText = "添加时间";
            DataGridViewButtonColumn c1 = new DataGridViewButtonColumn();
            c1.HeaderText = "";
            c1.Text = "修改|查看";
            c1.HeaderText = "修改|查看";
            c1.Name = "edit";
            c1.UseColumnTextForButtonValue = true;
            // As in the other loaders, this keeps the edit/view buttons in front of the eight data
            // columns.
            c1.DisplayIndex = 0;
            c1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;


            c1.FlatStyle = FlatStyle.Standard;
            c1.CellTemplate.Style.BackColor = System.Drawing.Color.Honeydew;
            this.dgv1.Columns.Add(c1);

            //删除按钮
            DataGridViewButtonColumn c2 = new DataGridViewButtonColumn();
            c2.HeaderText = "";
            c2.Text = "删除";
            c2.HeaderText = "删除";
            c2.Name = "del";
            c2.SortMode = DataGridViewColumnSortMode.NotSortable;
            c2.Width = 60;
            c2.UseColumnTextForButtonValue = true;
            this.dgv1.Columns.Add(c2);
            // The bound DataTable stays with the grid after the connection is closed.
            myDB.Close();
        }

        /// <summary>
        /// Loader for the 稿件 column: identical to searchMaterialInfoLoad apart from the query it
        /// receives, and it labels the same eight columns.
        /// </summary>
        public void searchWenGaoInfoLoad(string sqlsearch)
        {
            dgv1.Columns.Clear();
            dgv1.Visible = true;
            AccessDbClass myDB = new AccessDbClass();
            DataTable myTable = myDB.SelectToDataTable(sqlsearch);
            dgv1.DataSource = myTable;

            dgv1.Columns[0].HeaderText = "编号";
            dgv1.Columns[1].HeaderText = "标题";
            dgv1.Columns[2].HeaderText = "内容";
            dgv1.Columns[3].HeaderText = "大分类";
            dgv1.Columns[4].HeaderText = "小分类";
            dgv1.Columns[5].HeaderText = "标签";
            dgv1.Columns[6].HeaderText = "关键词";
            // Headers are assigned by position, so the article table's first eight columns must
            // follow the same order as the material table's.
            dgv1.Columns[7].HeaderText = "添加时间";
            DataGridViewButtonColumn c1 = new DataGridViewButtonColumn();
            c1.HeaderText = "";
            c1.Text = "修改|查看";
            c1.HeaderText = "修改|查看";
            c1.Name = "edit";
            c1.UseColumnTextForButtonValue = true;
            c1.DisplayIndex = 0;
            c1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;


            c1.FlatStyle = FlatStyle.Standard;
            c1.CellTemplate.Style.BackColor = System.Drawing.Color.Honeydew;
            this.dgv1.Columns.Add(c1);

            //删除按钮
            DataGridViewButtonColumn c2 = new DataGridViewButtonColumn();
            c2.HeaderText = "";
            c2.Text = "删除";
            c2.HeaderText = "删除";
            c2.Name = "del";
            c2.SortMode = DataGridViewColumnSortMode.NotSortable;
            c2.Width = 60;
            c2.UseColumnTextForButtonValue = true;
            this.dgv1.Columns.Add(c2);
            // Closing last, as in the other loaders, leaves the bound table and both button
            // columns in place for the user.
            myDB.Close();

        }

    }
}
