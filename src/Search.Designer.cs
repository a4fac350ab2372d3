namespace elmerio
{
    partial class Search
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.sc_wc = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbb_Colume = new System.Windows.Forms.ComboBox();
            this.cbb_Type = new System.Windows.Forms.ComboBox();
            this.tb_SearchKeyWord = new System.Windows.Forms.TextBox();
            this.btn_Search = new System.Windows.Forms.Button();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.sc_wc.Panel1.SuspendLayout();
            this.sc_wc.Panel2.SuspendLayout();
            this.sc_wc.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // sc_wc
            // 
            this.sc_wc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc_wc.Location = new System.Drawing.Point(0, 0);
            this.sc_wc.Name = "sc_wc";
            this.sc_wc.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sc_wc.Panel1
            // 
            this.sc_wc.Panel1.Controls.Add(this.btn_Search);
            this.sc_wc.Panel1.Controls.Add(this.tb_SearchKeyWord);
            this.sc_wc.Panel1.Controls.Add(this.cbb_Type);
            this.sc_wc.Panel1.Controls.Add(this.cbb_Colume);
            this.sc_wc.Panel1.Controls.Add(this.label3);
            this.sc_wc.Panel1.Controls.Add(this.label2);
            this.sc_wc.Panel1.Controls.Add(this.label1);
            // 
            // sc_wc.Panel2
            // 
            this.sc_wc.Panel2.Controls.Add(this.splitContainer2);
            this.sc_wc.Size = new System.Drawing.Size(666, 425);
            this.sc_wc.SplitterDistance = 72;
            this.sc_wc.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.dgv1);
            this.splitContainer2.Size = new System.Drawing.Size(666, 349);
            this.splitContainer2.SplitterDistance = 310;
            this.splitContainer2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "搜索栏目";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(207, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "搜索类别";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(393, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "搜索关键词";
            // 
            // cbb_Colume
            // 
            this.cbb_Colume.FormattingEnabled = true;
            this.cbb_Colume.Items.AddRange(new object[] {
            "媒体",
            "素材",
            "稿件"});
            this.cbb_Colume.Location = new System.Drawing.Point(73, 28);
            this.cbb_Colume.Name = "cbb_Colume";
            this.cbb_Colume.Size = new System.Drawing.Size(106, 20);
            this.cbb_Colume.TabIndex = 3;
            this.cbb_Colume.SelectedIndexChanged += new System.EventHandler(this.cbb_Colume_SelectedIndexChanged);
            // 
            // cbb_Type
            // 
            this.cbb_Type.FormattingEnabled = true;
            this.cbb_Type.Location = new System.Drawing.Point(267, 28);
            this.cbb_Type.Name = "cbb_Type";
            this.cbb_Type.Size = new System.Drawing.Size(104, 20);
            this.cbb_Type.TabIndex = 4;
            // 
            // tb_SearchKeyWord
            // 
            this.tb_SearchKeyWord.Location = new System.Drawing.Point(464, 26);
            this.tb_SearchKeyWord.Name = "tb_SearchKeyWord";
            this.tb_SearchKeyWord.Size = new System.Drawing.Size(100, 21);
            this.tb_SearchKeyWord.TabIndex = 5;
            // 
            // btn_Search
            // 
            this.btn_Search.Location = new System.Drawing.Point(579, 24);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new System.Drawing.Size(75, 23);
            this.btn_Search.TabIndex = 6;
            this.btn_Search.Text = "搜索";
            this.btn_Search.UseVisualStyleBackColor = true;
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv1.Location = new System.Drawing.Point(0, 0);
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RowTemplate.Height = 23;
            this.dgv1.Size = new System.Drawing.Size(666, 310);
            this.dgv1.TabIndex = 0;
            // 
            // Search
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(666, 425);
            this.Controls.Add(this.sc_wc);
            this.Name = "Search";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "搜索";
            this.Load += new System.EventHandler(this.Search_Load);
            this.sc_wc.Panel1.ResumeLayout(false);
            this.sc_wc.Panel1.PerformLayout();
            this.sc_wc.Panel2.ResumeLayout(false);
            this.sc_wc.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer sc_wc;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button btn_Search;
        private System.Windows.Forms.TextBox tb_SearchKeyWord;
        private System.Windows.Forms.ComboBox cbb_Type;
        private System.Windows.Forms.ComboBox cbb_Colume;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgv1;
    }
}
