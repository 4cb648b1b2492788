namespace AlibabaRank
{
    partial class frmMain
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtMaxPage = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnAddKeyword = new System.Windows.Forms.Button();
            this.txtKeyWord = new System.Windows.Forms.TextBox();
            this.txtCompName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvShowInfo = new System.Windows.Forms.DataGridView();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnAbout = new System.Windows.Forms.Button();
            this.btnGive = new System.Windows.Forms.Button();
            this.chkonlineStatus = new System.Windows.Forms.CheckBox();
            this.chkOnlyAlipay = new System.Windows.Forms.CheckBox();
            this.chkmixWholesale = new System.Windows.Forms.CheckBox();
            this.chktags = new System.Windows.Forms.CheckBox();
            this.cmbSort = new System.Windows.Forms.ComboBox();
            this.webBrowserAD = new System.Windows.Forms.WebBrowser();
            this.btnInsert = new System.Windows.Forms.Button();
            this.chkCreditFlag = new System.Windows.Forms.CheckBox();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.keyword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.page = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pagerank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Url = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShowInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkCreditFlag);
            this.groupBox1.Controls.Add(this.btnInsert);
            this.groupBox1.Controls.Add(this.cmbSort);
            this.groupBox1.Controls.Add(this.chktags);
            this.groupBox1.Controls.Add(this.chkmixWholesale);
            this.groupBox1.Controls.Add(this.chkOnlyAlipay);
            this.groupBox1.Controls.Add(this.chkonlineStatus);
            this.groupBox1.Controls.Add(this.txtMaxPage);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.btnAddKeyword);
            this.groupBox1.Controls.Add(this.txtKeyWord);
            this.groupBox1.Controls.Add(this.txtCompName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(10, 93);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(563, 107);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "参数";
            // 
            // txtMaxPage
            // 
            this.txtMaxPage.Location = new System.Drawing.Point(481, 22);
            this.txtMaxPage.Name = "txtMaxPage";
            this.txtMaxPage.Size = new System.Drawing.Size(67, 21);
            this.txtMaxPage.TabIndex = 4;
            this.txtMaxPage.Text = "20";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(414, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "查询页数：";
            // 
            // btnAddKeyword
            // 
            this.btnAddKeyword.Location = new System.Drawing.Point(423, 51);
            this.btnAddKeyword.Name = "btnAddKeyword";
            this.btnAddKeyword.Size = new System.Drawing.Size(56, 21);
            this.btnAddKeyword.TabIndex = 2;
            this.btnAddKeyword.Text = "添加(&N)";
            this.btnAddKeyword.UseVisualStyleBackColor = true;
            this.btnAddKeyword.Click += new System.EventHandler(this.btnAddKeyword_Click);
            // 
            // txtKeyWord
            // 
            this.txtKeyWord.Location = new System.Drawing.Point(77, 52);
            this.txtKeyWord.Name = "txtKeyWord";
            this.txtKeyWord.Size = new System.Drawing.Size(331, 21);
            this.txtKeyWord.TabIndex = 1;
            // 
            // txtCompName
            // 
            this.txtCompName.Location = new System.Drawing.Point(77, 22);
            this.txtCompName.Name = "txtCompName";
            this.txtCompName.Size = new System.Drawing.Size(331, 21);
            this.txtCompName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "关 键 词：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "公司名称：";
            // 
            // dgvShowInfo
            // 
            this.dgvShowInfo.AllowUserToAddRows = false;
            this.dgvShowInfo.AllowUserToDeleteRows = false;
            this.dgvShowInfo.AllowUserToResizeRows = false;
            this.dgvShowInfo.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvShowInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvShowInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvShowInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvShowInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.keyword,
            this.page,
            this.pagerank,
            this.rank,
            this.Url});
            this.dgvShowInfo.GridColor = System.Drawing.SystemColors.ActiveCaption;
            this.dgvShowInfo.Location = new System.Drawing.Point(9, 206);
            this.dgvShowInfo.MultiSelect = false;
            this.dgvShowInfo.Name = "dgvShowInfo";
            this.dgvShowInfo.RowHeadersVisible = false;
            this.dgvShowInfo.RowTemplate.Height = 23;
            this.dgvShowInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvShowInfo.Size = new System.Drawing.Size(564, 227);
            this.dgvShowInfo.TabIndex = 1;
            this.dgvShowInfo.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvShowInfo_CellContentDoubleClick);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(497, 439);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 15;
            this.btnExit.Text = "退出&X)";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(416, 439);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 14;
            this.btnSearch.Text = "查询(&E)";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(335, 439);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 13;
            this.btnDel.Text = "删选中(&D)";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 300000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnAbout
            // 
            this.btnAbout.Location = new System.Drawing.Point(254, 439);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(75, 23);
            this.btnAbout.TabIndex = 12;
            this.btnAbout.Text = "关于(&A)";
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // btnGive
            // 
            this.btnGive.Location = new System.Drawing.Point(173, 439);
            this.btnGive.Name = "btnGive";
            this.btnGive.Size = new System.Drawing.Size(75, 23);
            this.btnGive.TabIndex = 11;
            this.btnGive.Text = "捐赠(&P)";
            this.btnGive.UseVisualStyleBackColor = true;
            this.btnGive.Click += new System.EventHandler(this.btnGive_Click);
            // 
            // chkonlineStatus
            // 
            this.chkonlineStatus.AutoSize = true;
            this.chkonlineStatus.Location = new System.Drawing.Point(17, 82);
            this.chkonlineStatus.Name = "chkonlineStatus";
            this.chkonlineStatus.Size = new System.Drawing.Size(72, 16);
            this.chkonlineStatus.TabIndex = 5;
            this.chkonlineStatus.Text = "旺旺在线";
            this.chkonlineStatus.UseVisualStyleBackColor = true;
            // 
            // chkOnlyAlipay
            // 
            this.chkOnlyAlipay.AutoSize = true;
            this.chkOnlyAlipay.Location = new System.Drawing.Point(111, 82);
            this.chkOnlyAlipay.Name = "chkOnlyAlipay";
            this.chkOnlyAlipay.Size = new System.Drawing.Size(60, 16);
            this.chkOnlyAlipay.TabIndex = 6;
            this.chkOnlyAlipay.Text = "支付宝";
            this.chkOnlyAlipay.UseVisualStyleBackColor = true;
            // 
            // chkmixWholesale
            // 
            this.chkmixWholesale.AutoSize = true;
            this.chkmixWholesale.Location = new System.Drawing.Point(287, 82);
            this.chkmixWholesale.Name = "chkmixWholesale";
            this.chkmixWholesale.Size = new System.Drawing.Size(48, 16);
            this.chkmixWholesale.TabIndex = 8;
            this.chkmixWholesale.Text = "混批";
            this.chkmixWholesale.UseVisualStyleBackColor = true;
            // 
            // chktags
            // 
            this.chktags.AutoSize = true;
            this.chktags.Location = new System.Drawing.Point(357, 82);
            this.chktags.Name = "chktags";
            this.chktags.Size = new System.Drawing.Size(72, 16);
            this.chktags.TabIndex = 9;
            this.chktags.Text = "厂家直销";
            this.chktags.UseVisualStyleBackColor = true;
            // 
            // cmbSort
            // 
            this.cmbSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSort.FormattingEnabled = true;
            this.cmbSort.Items.AddRange(new object[] {
            "不排序",
            "销量由高到低",
            "价格由低到高",
            "价格由高到低"});
            this.cmbSort.Location = new System.Drawing.Point(451, 80);
            this.cmbSort.Name = "cmbSort";
            this.cmbSort.Size = new System.Drawing.Size(97, 20);
            this.cmbSort.TabIndex = 10;
            // 
            // webBrowserAD
            // 
            this.webBrowserAD.Dock = System.Windows.Forms.DockStyle.Top;
            this.webBrowserAD.Location = new System.Drawing.Point(0, 0);
            this.webBrowserAD.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserAD.Name = "webBrowserAD";
            this.webBrowserAD.ScrollBarsEnabled = false;
            this.webBrowserAD.Size = new System.Drawing.Size(578, 90);
            this.webBrowserAD.TabIndex = 7;
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(487, 49);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(61, 23);
            this.btnInsert.TabIndex = 3;
            this.btnInsert.Text = "导入(&I)";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // chkCreditFlag
            // 
            this.chkCreditFlag.AutoSize = true;
            this.chkCreditFlag.Location = new System.Drawing.Point(193, 82);
            this.chkCreditFlag.Name = "chkCreditFlag";
            this.chkCreditFlag.Size = new System.Drawing.Size(72, 16);
            this.chkCreditFlag.TabIndex = 7;
            this.chkCreditFlag.Text = "买家保障";
            this.chkCreditFlag.UseVisualStyleBackColor = true;
            // 
            // ID
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ID.DefaultCellStyle = dataGridViewCellStyle2;
            this.ID.HeaderText = "序号";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Width = 40;
            // 
            // keyword
            // 
            this.keyword.HeaderText = "关键词";
            this.keyword.Name = "keyword";
            // 
            // page
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.page.DefaultCellStyle = dataGridViewCellStyle3;
            this.page.HeaderText = "页面";
            this.page.Name = "page";
            this.page.ReadOnly = true;
            this.page.Width = 40;
            // 
            // pagerank
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.pagerank.DefaultCellStyle = dataGridViewCellStyle4;
            this.pagerank.HeaderText = "当前页排名";
            this.pagerank.Name = "pagerank";
            this.pagerank.ReadOnly = true;
            this.pagerank.Width = 90;
            // 
            // rank
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.rank.DefaultCellStyle = dataGridViewCellStyle5;
            this.rank.HeaderText = "总排名";
            this.rank.Name = "rank";
            this.rank.ReadOnly = true;
            this.rank.Width = 70;
            // 
            // Url
            // 
            this.Url.HeaderText = "状态&链接";
            this.Url.Name = "Url";
            this.Url.ReadOnly = true;
            this.Url.Width = 350;
            // 
            // frmMain
            // 
            this.AcceptButton = this.btnAddKeyword;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 469);
            this.Controls.Add(this.webBrowserAD);
            this.Controls.Add(this.btnGive);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.dgvShowInfo);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "采采系列之阿里巴巴中文站关键字排名查询";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShowInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnAddKeyword;
        private System.Windows.Forms.TextBox txtKeyWord;
        private System.Windows.Forms.TextBox txtCompName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvShowInfo;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.TextBox txtMaxPage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.Button btnGive;
        private System.Windows.Forms.ComboBox cmbSort;
        private System.Windows.Forms.CheckBox chktags;
        private System.Windows.Forms.CheckBox chkmixWholesale;
        private System.Windows.Forms.CheckBox chkOnlyAlipay;
        private System.Windows.Forms.CheckBox chkonlineStatus;
        private System.Windows.Forms.WebBrowser webBrowserAD;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.CheckBox chkCreditFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn keyword;
        private System.Windows.Forms.DataGridViewTextBoxColumn page;
        private System.Windows.Forms.DataGridViewTextBoxColumn pagerank;
        private System.Windows.Forms.DataGridViewTextBoxColumn rank;
        private System.Windows.Forms.DataGridViewTextBoxColumn Url;
    }
}
