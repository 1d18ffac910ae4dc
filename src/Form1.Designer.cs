namespace NORRIZO
{
    partial class Form1
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.D_TAB = new C1.Win.C1Command.C1DockingTab();
            this.D_TAB_PAGE1 = new C1.Win.C1Command.C1DockingTabPage();
            this.D_PN_LOGIN = new System.Windows.Forms.Panel();
            this.B_CLOSE_LOGIN = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.D_PN_LOGIN_2 = new System.Windows.Forms.Panel();
            this.D_GRID_LOGIN = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.B_NAVER_LOGIN = new System.Windows.Forms.Button();
            this.I_NV_PW = new System.Windows.Forms.TextBox();
            this.I_NV_ID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.B_SYNC_GROUP = new C1.Win.C1Input.C1Button();
            this.D_GRID_SITE = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.D_LB_SITE_LIST = new System.Windows.Forms.Label();
            this.B_SYNC_SITE = new C1.Win.C1Input.C1Button();
            this.D_TAB_PAGE2 = new C1.Win.C1Command.C1DockingTabPage();
            this.D_PN_RANK = new System.Windows.Forms.Panel();
            this.D_RANK_KEYWORD = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.D_TEXT_RANK = new System.Windows.Forms.TextBox();
            this.B_CLOSE_RANK = new System.Windows.Forms.Label();
            this.D_SETTING = new System.Windows.Forms.Panel();
            this.B_SETTING_CLOSE = new System.Windows.Forms.Label();
            this.D_LB_SETTING = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.B_CHANGE_RANK_ONE = new C1.Win.C1Input.C1Button();
            this.B_CHANGE_RANK_ALL = new C1.Win.C1Input.C1Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.B_CHANGE_MAXCOST_ONE = new C1.Win.C1Input.C1Button();
            this.B_CHANGE_MAXCOST_ALL = new C1.Win.C1Input.C1Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.B_SORT_ALL_KEYWORD_COST = new C1.Win.C1Input.C1Button();
            this.B_CK_DOWNBID = new System.Windows.Forms.CheckBox();
            this.I_CB_SVR = new System.Windows.Forms.ComboBox();
            this.B_CK_SAMPLEBID = new System.Windows.Forms.RadioButton();
            this.B_API_RANK = new System.Windows.Forms.RadioButton();
            this.B_CK_MAXBID = new System.Windows.Forms.RadioButton();
            this.B_RANK_MODE = new System.Windows.Forms.RadioButton();
            this.B_CK_0RANK = new System.Windows.Forms.CheckBox();
            this.I_TXT_PLUS = new System.Windows.Forms.TextBox();
            this.D_LB_SET_BIDTYPE_BASE = new System.Windows.Forms.Label();
            this.B_CK_ONCE_BIDDING = new System.Windows.Forms.CheckBox();
            this.D_GRID_BASE = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.D_GRID_AUTO_GROUP = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.B_SETTING = new C1.Win.C1Input.C1Button();
            this.B_BID = new C1.Win.C1Input.C1Button();
            this.D_LB_AUTO_KEY = new System.Windows.Forms.Label();
            this.D_LB_AUTO_GROUP = new System.Windows.Forms.Label();
            this.D_STATUS_BAR = new C1.Win.C1Ribbon.C1StatusBar();
            this.D_PROGRESS = new C1.Win.C1Ribbon.RibbonProgressBar();
            this.D_LB_STATUS = new C1.Win.C1Ribbon.RibbonLabel();
            this.D_TIMER = new System.Windows.Forms.Timer(this.components);
            this.B_LOGIN_VIEW = new C1.Win.C1Input.C1Button();
            this.D_TIMER_BIZMONEY = new System.Windows.Forms.Timer(this.components);
            this.D_TT = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.D_TAB)).BeginInit();
            this.D_TAB.SuspendLayout();
            this.D_TAB_PAGE1.SuspendLayout();
            this.D_PN_LOGIN.SuspendLayout();
            this.D_PN_LOGIN_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.D_GRID_LOGIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.D_GRID_SITE)).BeginInit();
            this.D_TAB_PAGE2.SuspendLayout();
            this.D_PN_RANK.SuspendLayout();
            this.panel2.SuspendLayout();
            this.D_SETTING.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.D_GRID_BASE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.D_GRID_AUTO_GROUP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.D_STATUS_BAR)).BeginInit();
            this.SuspendLayout();
            // 
            // D_TAB
            // 
            this.D_TAB.Controls.Add(this.D_TAB_PAGE1);
            this.D_TAB.Controls.Add(this.D_TAB_PAGE2);
            this.D_TAB.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.D_TAB.Location = new System.Drawing.Point(0, 0);
            this.D_TAB.MultiLine = true;
            this.D_TAB.Name = "D_TAB";
            this.D_TAB.Size = new System.Drawing.Size(632, 619);
            this.D_TAB.TabIndex = 0;
            this.D_TAB.TabsSpacing = 7;
            this.D_TAB.TabStyle = C1.Win.C1Command.TabStyleEnum.Office2007;
            this.D_TAB.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.D_TAB.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Silver;
            // 
            // D_TAB_PAGE1
            // 
            this.D_TAB_PAGE1.BackColor = System.Drawing.Color.White;
            this.D_TAB_PAGE1.CaptionText = "[기본 화면]";
            this.D_TAB_PAGE1.Controls.Add(this.D_PN_LOGIN);
            this.D_TAB_PAGE1.Controls.Add(this.B_SYNC_GROUP);
            this.D_TAB_PAGE1.Controls.Add(this.D_GRID_SITE);
            this.D_TAB_PAGE1.Controls.Add(this.D_LB_SITE_LIST);
            this.D_TAB_PAGE1.Controls.Add(this.B_SYNC_SITE);
            this.D_TAB_PAGE1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.D_TAB_PAGE1.Location = new System.Drawing.Point(2, 26);
            this.D_TAB_PAGE1.Name = "D_TAB_PAGE1";
            this.D_TAB_PAGE1.Size = new System.Drawing.Size(626, 589);
            this.D_TAB_PAGE1.TabIndex = 0;
            this.D_TAB_PAGE1.Text = "[기본 화면]";
            // 
            // D_PN_LOGIN
            // 
            this.D_PN_LOGIN.BackColor = System.Drawing.Color.Black;
            this.D_PN_LOGIN.Controls.Add(this.B_CLOSE_LOGIN);
            this.D_PN_LOGIN.Controls.Add(this.label4);
            this.D_PN_LOGIN.Controls.Add(this.D_PN_LOGIN_2);
            this.D_PN_LOGIN.Location = new System.Drawing.Point(163, 103);
            this.D_PN_LOGIN.Name = "D_PN_LOGIN";
            this.D_PN_LOGIN.Size = new System.Drawing.Size(297, 96);
            this.D_PN_LOGIN.TabIndex = 9;
            // 
            // B_CLOSE_LOGIN
            // 
            this.B_CLOSE_LOGIN.AutoSize = true;
            this.B_CLOSE_LOGIN.BackColor = System.Drawing.Color.Black;
            this.B_CLOSE_LOGIN.ForeColor = System.Drawing.Color.White;
            this.B_CLOSE_LOGIN.Location = new System.Drawing.Point(273, 10);
            this.B_CLOSE_LOGIN.Name = "B_CLOSE_LOGIN";
            this.B_CLOSE_LOGIN.Size = new System.Drawing.Size(14, 12);
            this.B_CLOSE_LOGIN.TabIndex = 2;
            this.B_CLOSE_LOGIN.Text = "X";
            this.B_CLOSE_LOGIN.Click += new System.EventHandler(this.B_CLOSE_LOGIN_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Black;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(8, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(127, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "* 네이버 API 로그인";
            // 
            // D_PN_LOGIN_2
            // 
            this.D_PN_LOGIN_2.BackColor = System.Drawing.Color.White;
            this.D_PN_LOGIN_2.Controls.Add(this.D_GRID_LOGIN);
            this.D_PN_LOGIN_2.Controls.Add(this.B_NAVER_LOGIN);
            this.D_PN_LOGIN_2.Controls.Add(this.I_NV_PW);
            this.D_PN_LOGIN_2.Controls.Add(this.I_NV_ID);
            this.D_PN_LOGIN_2.Controls.Add(this.label3);
            this.D_PN_LOGIN_2.Controls.Add(this.label1);
            this.D_PN_LOGIN_2.Location = new System.Drawing.Point(1, 29);
            this.D_PN_LOGIN_2.Name = "D_PN_LOGIN_2";
            this.D_PN_LOGIN_2.Size = new System.Drawing.Size(295, 66);
            this.D_PN_LOGIN_2.TabIndex = 0;
            // 
            // D_GRID_LOGIN
            // 
            this.D_GRID_LOGIN.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.D_GRID_LOGIN.ColumnInfo = resources.GetString("D_GRID_LOGIN.ColumnInfo");
            this.D_GRID_LOGIN.Font = new System.Drawing.Font("돋움체", 12F);
            this.D_GRID_LOGIN.Location = new System.Drawing.Point(11, 78);
            this.D_GRID_LOGIN.Name = "D_GRID_LOGIN";
            this.D_GRID_LOGIN.Rows.Count = 30;
            this.D_GRID_LOGIN.Rows.DefaultSize = 25;
            this.D_GRID_LOGIN.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.D_GRID_LOGIN.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.D_GRID_LOGIN.Size = new System.Drawing.Size(275, 361);
            this.D_GRID_LOGIN.StyleInfo = resources.GetString("D_GRID_LOGIN.StyleInfo");
            this.D_GRID_LOGIN.TabIndex = 12;
            this.D_GRID_LOGIN.DoubleClick += new System.EventHandler(this.D_GRID_LOGIN_DoubleClick);
            // 
            // B_NAVER_LOGIN
            // 
            this.B_NAVER_LOGIN.Location = new System.Drawing.Point(209, 9);
            this.B_NAVER_LOGIN.Name = "B_NAVER_LOGIN";
            this.B_NAVER_LOGIN.Size = new System.Drawing.Size(76, 51);
            this.B_NAVER_LOGIN.TabIndex = 11;
            this.B_NAVER_LOGIN.Text = "로그인";
            this.B_NAVER_LOGIN.UseVisualStyleBackColor = true;
            this.B_NAVER_LOGIN.Click += new System.EventHandler(this.B_NAVER_LOGIN_Click);
            // 
            // I_NV_PW
            // 
            this.I_NV_PW.Location = new System.Drawing.Point(77, 34);
            this.I_NV_PW.Name = "I_NV_PW";
            this.I_NV_PW.PasswordChar = '*';
            this.I_NV_PW.Size = new System.Drawing.Size(121, 21);
            this.I_NV_PW.TabIndex = 3;
            this.I_NV_PW.KeyDown += new System.Windows.Forms.KeyEventHandler(this.I_NV_PW_KeyDown);
            // 
            // I_NV_ID
            // 
            this.I_NV_ID.Location = new System.Drawing.Point(77, 9);
            this.I_NV_ID.Name = "I_NV_ID";
            this.I_NV_ID.Size = new System.Drawing.Size(121, 21);
            this.I_NV_ID.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "패스워드";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "아이디";
            // 
            // B_SYNC_GROUP
            // 
            this.B_SYNC_GROUP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B_SYNC_GROUP.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.B_SYNC_GROUP.Location = new System.Drawing.Point(516, 3);
            this.B_SYNC_GROUP.Name = "B_SYNC_GROUP";
            this.B_SYNC_GROUP.Size = new System.Drawing.Size(108, 24);
            this.B_SYNC_GROUP.TabIndex = 8;
            this.B_SYNC_GROUP.Text = "그룹 동기화 하기";
            this.B_SYNC_GROUP.UseVisualStyleBackColor = true;
            this.B_SYNC_GROUP.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.B_SYNC_GROUP.Click += new System.EventHandler(this.B_SYNC_GROUP_Click);
            // 
            // D_GRID_SITE
            // 
            this.D_GRID_SITE.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.D_GRID_SITE.ColumnInfo = resources.GetString("D_GRID_SITE.ColumnInfo");
            this.D_GRID_SITE.Font = new System.Drawing.Font("돋움체", 12F);
            this.D_GRID_SITE.Location = new System.Drawing.Point(3, 30);
            this.D_GRID_SITE.Name = "D_GRID_SITE";
            this.D_GRID_SITE.Rows.Count = 30;
            this.D_GRID_SITE.Rows.DefaultSize = 25;
            this.D_GRID_SITE.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.D_GRID_SITE.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.D_GRID_SITE.Size = new System.Drawing.Size(621, 555);
            this.D_GRID_SITE.StyleInfo = resources.GetString("D_GRID_SITE.StyleInfo");
            this.D_GRID_SITE.TabIndex = 7;
            // 
            // D_LB_SITE_LIST
            // 
            this.D_LB_SITE_LIST.AutoEllipsis = true;
            this.D_LB_SITE_LIST.AutoSize = true;
            this.D_LB_SITE_LIST.BackColor = System.Drawing.Color.White;
            this.D_LB_SITE_LIST.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.D_LB_SITE_LIST.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.D_LB_SITE_LIST.Location = new System.Drawing.Point(1, 10);
            this.D_LB_SITE_LIST.Name = "D_LB_SITE_LIST";
            this.D_LB_SITE_LIST.Size = new System.Drawing.Size(161, 12);
            this.D_LB_SITE_LIST.TabIndex = 5;
            this.D_LB_SITE_LIST.Text = "[운영중인 광고 그룹 리스트]";
            // 
            // B_SYNC_SITE
            // 
            this.B_SYNC_SITE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B_SYNC_SITE.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.B_SYNC_SITE.Location = new System.Drawing.Point(163, 3);
            this.B_SYNC_SITE.Name = "B_SYNC_SITE";
            this.B_SYNC_SITE.Size = new System.Drawing.Size(108, 24);
            this.B_SYNC_SITE.TabIndex = 1;
            this.B_SYNC_SITE.Text = "계정 동기화 하기";
            this.B_SYNC_SITE.UseVisualStyleBackColor = true;
            this.B_SYNC_SITE.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.B_SYNC_SITE.Click += new System.EventHandler(this.B_SYNC_SITE_Click);
            // 
            // D_TAB_PAGE2
            // 
            this.D_TAB_PAGE2.BackColor = System.Drawing.Color.White;
            this.D_TAB_PAGE2.CaptionText = "[자동 입찰]";
            this.D_TAB_PAGE2.Controls.Add(this.D_PN_RANK);
            this.D_TAB_PAGE2.Controls.Add(this.D_SETTING);
            this.D_TAB_PAGE2.Controls.Add(this.D_GRID_BASE);
            this.D_TAB_PAGE2.Controls.Add(this.D_GRID_AUTO_GROUP);
            this.D_TAB_PAGE2.Controls.Add(this.B_SETTING);
            this.D_TAB_PAGE2.Controls.Add(this.B_BID);
            this.D_TAB_PAGE2.Controls.Add(this.D_LB_AUTO_KEY);
            this.D_TAB_PAGE2.Controls.Add(this.D_LB_AUTO_GROUP);
            this.D_TAB_PAGE2.Cursor = System.Windows.Forms.Cursors.Default;
            this.D_TAB_PAGE2.Location = new System.Drawing.Point(2, 26);
            this.D_TAB_PAGE2.Name = "D_TAB_PAGE2";
            this.D_TAB_PAGE2.Size = new System.Drawing.Size(626, 589);
            this.D_TAB_PAGE2.TabIndex = 1;
            this.D_TAB_PAGE2.Text = "[자동 입찰]";
            // 
            // D_PN_RANK
            // 
            this.D_PN_RANK.BackColor = System.Drawing.Color.Black;
            this.D_PN_RANK.Controls.Add(this.D_RANK_KEYWORD);
            this.D_PN_RANK.Controls.Add(this.panel2);
            this.D_PN_RANK.Controls.Add(this.B_CLOSE_RANK);
            this.D_PN_RANK.Location = new System.Drawing.Point(213, 257);
            this.D_PN_RANK.Name = "D_PN_RANK";
            this.D_PN_RANK.Size = new System.Drawing.Size(319, 230);
            this.D_PN_RANK.TabIndex = 23;
            this.D_PN_RANK.Visible = false;
            // 
            // D_RANK_KEYWORD
            // 
            this.D_RANK_KEYWORD.AutoSize = true;
            this.D_RANK_KEYWORD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.D_RANK_KEYWORD.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.D_RANK_KEYWORD.ForeColor = System.Drawing.Color.White;
            this.D_RANK_KEYWORD.Location = new System.Drawing.Point(1, 5);
            this.D_RANK_KEYWORD.Name = "D_RANK_KEYWORD";
            this.D_RANK_KEYWORD.Size = new System.Drawing.Size(99, 12);
            this.D_RANK_KEYWORD.TabIndex = 5;
            this.D_RANK_KEYWORD.Text = "*컴퓨터수리 순위";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.D_TEXT_RANK);
            this.panel2.Location = new System.Drawing.Point(3, 22);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(313, 205);
            this.panel2.TabIndex = 4;
            // 
            // D_TEXT_RANK
            // 
            this.D_TEXT_RANK.BackColor = System.Drawing.Color.White;
            this.D_TEXT_RANK.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.D_TEXT_RANK.Font = new System.Drawing.Font("돋움", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.D_TEXT_RANK.Location = new System.Drawing.Point(3, 3);
            this.D_TEXT_RANK.Multiline = true;
            this.D_TEXT_RANK.Name = "D_TEXT_RANK";
            this.D_TEXT_RANK.Size = new System.Drawing.Size(307, 199);
            this.D_TEXT_RANK.TabIndex = 11;
            this.D_TEXT_RANK.Text = "10000\r\n2\r\n3\r\n4\r\n5\r\n6\r\n7\r\n8\r\n9\r\n10\r\n11\r\n12\r\n13\r\n14\r\n15" +
    "";
            // 
            // B_CLOSE_RANK
            // 
            this.B_CLOSE_RANK.AutoSize = true;
            this.B_CLOSE_RANK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B_CLOSE_RANK.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.B_CLOSE_RANK.ForeColor = System.Drawing.Color.White;
            this.B_CLOSE_RANK.Location = new System.Drawing.Point(284, 5);
            this.B_CLOSE_RANK.Name = "B_CLOSE_RANK";
            this.B_CLOSE_RANK.Size = new System.Drawing.Size(29, 12);
            this.B_CLOSE_RANK.TabIndex = 3;
            this.B_CLOSE_RANK.Text = "닫기";
            this.B_CLOSE_RANK.Click += new System.EventHandler(this.B_CLOSE_RANK_Click);
            // 
            // D_SETTING
            // 
            this.D_SETTING.BackColor = System.Drawing.SystemColors.HotTrack;
            this.D_SETTING.Controls.Add(this.B_SETTING_CLOSE);
            this.D_SETTING.Controls.Add(this.D_LB_SETTING);
            this.D_SETTING.Controls.Add(this.panel1);
            this.D_SETTING.Location = new System.Drawing.Point(277, 79);
            this.D_SETTING.Name = "D_SETTING";
            this.D_SETTING.Size = new System.Drawing.Size(347, 127);
            this.D_SETTING.TabIndex = 15;
            this.D_SETTING.Visible = false;
            // 
            // B_SETTING_CLOSE
            // 
            this.B_SETTING_CLOSE.AutoSize = true;
            this.B_SETTING_CLOSE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B_SETTING_CLOSE.ForeColor = System.Drawing.Color.White;
            this.B_SETTING_CLOSE.Location = new System.Drawing.Point(317, 3);
            this.B_SETTING_CLOSE.Name = "B_SETTING_CLOSE";
            this.B_SETTING_CLOSE.Size = new System.Drawing.Size(31, 12);
            this.B_SETTING_CLOSE.TabIndex = 2;
            this.B_SETTING_CLOSE.Text = "닫기";
            this.B_SETTING_CLOSE.Click += new System.EventHandler(this.B_SETTING_CLOSE_Click);
            // 
            // D_LB_SETTING
            // 
            this.D_LB_SETTING.AutoSize = true;
            this.D_LB_SETTING.ForeColor = System.Drawing.Color.White;
            this.D_LB_SETTING.Location = new System.Drawing.Point(3, 3);
            this.D_LB_SETTING.Name = "D_LB_SETTING";
            this.D_LB_SETTING.Size = new System.Drawing.Size(74, 12);
            this.D_LB_SETTING.TabIndex = 1;
            this.D_LB_SETTING.Text = "* 환경 설정";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.groupBox5);
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Location = new System.Drawing.Point(1, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(345, 109);
            this.panel1.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.B_CHANGE_RANK_ONE);
            this.groupBox5.Controls.Add(this.B_CHANGE_RANK_ALL);
            this.groupBox5.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.groupBox5.Location = new System.Drawing.Point(175, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(165, 39);
            this.groupBox5.TabIndex = 13;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "희망순위 일괄 변경";
            // 
            // B_CHANGE_RANK_ONE
            // 
            this.B_CHANGE_RANK_ONE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B_CHANGE_RANK_ONE.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.B_CHANGE_RANK_ONE.Location = new System.Drawing.Point(85, 13);
            this.B_CHANGE_RANK_ONE.Name = "B_CHANGE_RANK_ONE";
            this.B_CHANGE_RANK_ONE.Size = new System.Drawing.Size(74, 22);
            this.B_CHANGE_RANK_ONE.TabIndex = 18;
            this.B_CHANGE_RANK_ONE.Text = "현재그룹";
            this.B_CHANGE_RANK_ONE.UseVisualStyleBackColor = true;
            this.B_CHANGE_RANK_ONE.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.B_CHANGE_RANK_ONE.Click += new System.EventHandler(this.B_CHANGE_RANK_ONE_Click);
            // 
            // B_CHANGE_RANK_ALL
            // 
            this.B_CHANGE_RANK_ALL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B_CHANGE_RANK_ALL.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.B_CHANGE_RANK_ALL.Location = new System.Drawing.Point(5, 13);
            this.B_CHANGE_RANK_ALL.Name = "B_CHANGE_RANK_ALL";
            this.B_CHANGE_RANK_ALL.Size = new System.Drawing.Size(74, 22);
            this.B_CHANGE_RANK_ALL.TabIndex = 17;
            this.B_CHANGE_RANK_ALL.Text = "전체그룹";
            this.B_CHANGE_RANK_ALL.UseVisualStyleBackColor = true;
            this.B_CHANGE_RANK_ALL.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.B_CHANGE_RANK_ALL.Click += new System.EventHandler(this.B_CHANGE_RANK_ALL_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.White;
            this.groupBox4.Controls.Add(this.B_CHANGE_MAXCOST_ONE);
            this.groupBox4.Controls.Add(this.B_CHANGE_MAXCOST_ALL);
            this.groupBox4.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.groupBox4.Location = new System.Drawing.Point(4, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(165, 39);
            this.groupBox4.TabIndex = 12;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "입찰최고가 일괄 변경";
            // 
            // B_CHANGE_MAXCOST_ONE
            // 
            this.B_CHANGE_MAXCOST_ONE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B_CHANGE_MAXCOST_ONE.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.B_CHANGE_MAXCOST_ONE.Location = new System.Drawing.Point(85, 13);
            this.B_CHANGE_MAXCOST_ONE.Name = "B_CHANGE_MAXCOST_ONE";
            this.B_CHANGE_MAXCOST_ONE.Size = new System.Drawing.Size(74, 22);
            this.B_CHANGE_MAXCOST_ONE.TabIndex = 16;
            this.B_CHANGE_MAXCOST_ONE.Text = "현재그룹";
            this.B_CHANGE_MAXCOST_ONE.UseVisualStyleBackColor = true;
            this.B_CHANGE_MAXCOST_ONE.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.B_CHANGE_MAXCOST_ONE.Click += new System.EventHandler(this.B_CHANGE_MAXCOST_ONE_Click);
            // 
            // B_CHANGE_MAXCOST_ALL
            // 
            this.B_CHANGE_MAXCOST_ALL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B_CHANGE_MAXCOST_ALL.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.B_CHANGE_MAXCOST_ALL.Location = new System.Drawing.Point(5, 13);
            this.B_CHANGE_MAXCOST_ALL.Name = "B_CHANGE_MAXCOST_ALL";
            this.B_CHANGE_MAXCOST_ALL.Size = new System.Drawing.Size(74, 22);
            this.B_CHANGE_MAXCOST_ALL.TabIndex = 15;
            this.B_CHANGE_MAXCOST_ALL.Text = "전체그룹";
            this.B_CHANGE_MAXCOST_ALL.UseVisualStyleBackColor = true;
            this.B_CHANGE_MAXCOST_ALL.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.B_CHANGE_MAXCOST_ALL.Click += new System.EventHandler(this.B_CHANGE_MAXCOST_ALL_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.B_SORT_ALL_KEYWORD_COST);
            this.groupBox3.Controls.Add(this.B_CK_DOWNBID);
            this.groupBox3.Controls.Add(this.I_CB_SVR);
            this.groupBox3.Controls.Add(this.B_CK_SAMPLEBID);
            this.groupBox3.Controls.Add(this.B_API_RANK);
            this.groupBox3.Controls.Add(this.B_CK_MAXBID);
            this.groupBox3.Controls.Add(this.B_RANK_MODE);
            this.groupBox3.Controls.Add(this.B_CK_0RANK);
            this.groupBox3.Controls.Add(this.I_TXT_PLUS);
            this.groupBox3.Controls.Add(this.D_LB_SET_BIDTYPE_BASE);
            this.groupBox3.Controls.Add(this.B_CK_ONCE_BIDDING);
            this.groupBox3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.groupBox3.Location = new System.Drawing.Point(5, 36);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(335, 69);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            // 
            // B_SORT_ALL_KEYWORD_COST
            // 
            this.B_SORT_ALL_KEYWORD_COST.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B_SORT_ALL_KEYWORD_COST.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.B_SORT_ALL_KEYWORD_COST.Location = new System.Drawing.Point(309, 20);
            this.B_SORT_ALL_KEYWORD_COST.Name = "B_SORT_ALL_KEYWORD_COST";
            this.B_SORT_ALL_KEYWORD_COST.Size = new System.Drawing.Size(38, 24);
            this.B_SORT_ALL_KEYWORD_COST.TabIndex = 25;
            this.B_SORT_ALL_KEYWORD_COST.Text = "전체키워드 입찰가순으로 정렬";
            this.B_SORT_ALL_KEYWORD_COST.UseVisualStyleBackColor = true;
            this.B_SORT_ALL_KEYWORD_COST.Visible = false;
            this.B_SORT_ALL_KEYWORD_COST.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.B_SORT_ALL_KEYWORD_COST.Click += new System.EventHandler(this.B_SORT_ALL_KEYWORD_COST_Click);
            // 
            // B_CK_DOWNBID
            // 
            this.B_CK_DOWNBID.AutoSize = true;
            this.B_CK_DOWNBID.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B_CK_DOWNBID.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.B_CK_DOWNBID.ForeColor = System.Drawing.Color.Black;
            this.B_CK_DOWNBID.Location = new System.Drawing.Point(6, 52);
            this.B_CK_DOWNBID.Name = "B_CK_DOWNBID";
            this.B_CK_DOWNBID.Size = new System.Drawing.Size(102, 16);
            this.B_CK_DOWNBID.TabIndex = 41;
            this.B_CK_DOWNBID.Text = "1위최저가입찰";
            this.B_CK_DOWNBID.UseVisualStyleBackColor = true;
            // 
            // I_CB_SVR
            // 
            this.I_CB_SVR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.I_CB_SVR.FormattingEnabled = true;
            this.I_CB_SVR.Items.AddRange(new object[] {
            "서버1",
            "서버2"});
            this.I_CB_SVR.Location = new System.Drawing.Point(272, 10);
            this.I_CB_SVR.Name = "I_CB_SVR";
            this.I_CB_SVR.Size = new System.Drawing.Size(59, 20);
            this.I_CB_SVR.TabIndex = 40;
            this.I_CB_SVR.SelectedIndexChanged += new System.EventHandler(this.I_CB_SVR_SelectedIndexChanged);
            // 
            // B_CK_SAMPLEBID
            // 
            this.B_CK_SAMPLEBID.AutoSize = true;
            this.B_CK_SAMPLEBID.Location = new System.Drawing.Point(255, 33);
            this.B_CK_SAMPLEBID.Name = "B_CK_SAMPLEBID";
            this.B_CK_SAMPLEBID.Size = new System.Drawing.Size(71, 16);
            this.B_CK_SAMPLEBID.TabIndex = 39;
            this.B_CK_SAMPLEBID.Text = "표본입찰";
            this.B_CK_SAMPLEBID.UseVisualStyleBackColor = true;
            // 
            // B_API_RANK
            // 
            this.B_API_RANK.AutoSize = true;
            this.B_API_RANK.Location = new System.Drawing.Point(150, 33);
            this.B_API_RANK.Name = "B_API_RANK";
            this.B_API_RANK.Size = new System.Drawing.Size(102, 16);
            this.B_API_RANK.TabIndex = 38;
            this.B_API_RANK.Text = "API순위만보기";
            this.B_API_RANK.UseVisualStyleBackColor = true;
            this.B_API_RANK.MouseHover += new System.EventHandler(this.B_API_RANK_MouseHover);
            // 
            // B_CK_MAXBID
            // 
            this.B_CK_MAXBID.AutoSize = true;
            this.B_CK_MAXBID.Location = new System.Drawing.Point(81, 33);
            this.B_CK_MAXBID.Name = "B_CK_MAXBID";
            this.B_CK_MAXBID.Size = new System.Drawing.Size(71, 16);
            this.B_CK_MAXBID.TabIndex = 37;
            this.B_CK_MAXBID.Text = "한도입찰";
            this.B_CK_MAXBID.UseVisualStyleBackColor = true;
            this.B_CK_MAXBID.MouseHover += new System.EventHandler(this.B_CK_MAXBID_MouseHover);
            // 
            // B_RANK_MODE
            // 
            this.B_RANK_MODE.AutoSize = true;
            this.B_RANK_MODE.Location = new System.Drawing.Point(6, 33);
            this.B_RANK_MODE.Name = "B_RANK_MODE";
            this.B_RANK_MODE.Size = new System.Drawing.Size(71, 16);
            this.B_RANK_MODE.TabIndex = 36;
            this.B_RANK_MODE.Text = "외부순위";
            this.B_RANK_MODE.UseVisualStyleBackColor = true;
            // 
            // B_CK_0RANK
            // 
            this.B_CK_0RANK.AutoSize = true;
            this.B_CK_0RANK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B_CK_0RANK.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.B_CK_0RANK.ForeColor = System.Drawing.Color.Black;
            this.B_CK_0RANK.Location = new System.Drawing.Point(6, 13);
            this.B_CK_0RANK.Name = "B_CK_0RANK";
            this.B_CK_0RANK.Size = new System.Drawing.Size(88, 16);
            this.B_CK_0RANK.TabIndex = 35;
            this.B_CK_0RANK.Text = "0순위 입찰";
            this.B_CK_0RANK.UseVisualStyleBackColor = true;
            // 
            // I_TXT_PLUS
            // 
            this.I_TXT_PLUS.BackColor = System.Drawing.Color.White;
            this.I_TXT_PLUS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.I_TXT_PLUS.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.I_TXT_PLUS.Location = new System.Drawing.Point(229, 11);
            this.I_TXT_PLUS.Name = "I_TXT_PLUS";
            this.I_TXT_PLUS.Size = new System.Drawing.Size(32, 22);
            this.I_TXT_PLUS.TabIndex = 17;
            this.I_TXT_PLUS.Text = "10";
            this.I_TXT_PLUS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.I_TXT_PLUS.TextChanged += new System.EventHandler(this.I_TXT_PLUS_TextChanged);
            // 
            // D_LB_SET_BIDTYPE_BASE
            // 
            this.D_LB_SET_BIDTYPE_BASE.AutoSize = true;
            this.D_LB_SET_BIDTYPE_BASE.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.D_LB_SET_BIDTYPE_BASE.Location = new System.Drawing.Point(180, 14);
            this.D_LB_SET_BIDTYPE_BASE.Name = "D_LB_SET_BIDTYPE_BASE";
            this.D_LB_SET_BIDTYPE_BASE.Size = new System.Drawing.Size(49, 12);
            this.D_LB_SET_BIDTYPE_BASE.TabIndex = 16;
            this.D_LB_SET_BIDTYPE_BASE.Text = "가감액 :";
            // 
            // B_CK_ONCE_BIDDING
            // 
            this.B_CK_ONCE_BIDDING.AutoSize = true;
            this.B_CK_ONCE_BIDDING.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B_CK_ONCE_BIDDING.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.B_CK_ONCE_BIDDING.ForeColor = System.Drawing.Color.Black;
            this.B_CK_ONCE_BIDDING.Location = new System.Drawing.Point(97, 13);
            this.B_CK_ONCE_BIDDING.Name = "B_CK_ONCE_BIDDING";
            this.B_CK_ONCE_BIDDING.Size = new System.Drawing.Size(82, 16);
            this.B_CK_ONCE_BIDDING.TabIndex = 0;
            this.B_CK_ONCE_BIDDING.Text = "1회만 입찰";
            this.B_CK_ONCE_BIDDING.UseVisualStyleBackColor = true;
            // 
            // D_GRID_BASE
            // 
            this.D_GRID_BASE.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.D_GRID_BASE.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.D_GRID_BASE.ColumnInfo = resources.GetString("D_GRID_BASE.ColumnInfo");
            this.D_GRID_BASE.Font = new System.Drawing.Font("굴림", 9F);
            this.D_GRID_BASE.ForeColor = System.Drawing.Color.Black;
            this.D_GRID_BASE.Location = new System.Drawing.Point(3, 207);
            this.D_GRID_BASE.Name = "D_GRID_BASE";
            this.D_GRID_BASE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.D_GRID_BASE.Rows.Count = 30;
            this.D_GRID_BASE.Rows.DefaultSize = 20;
            this.D_GRID_BASE.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.D_GRID_BASE.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.D_GRID_BASE.Size = new System.Drawing.Size(621, 377);
            this.D_GRID_BASE.StyleInfo = resources.GetString("D_GRID_BASE.StyleInfo");
            this.D_GRID_BASE.TabIndex = 18;
            // 
            // D_GRID_AUTO_GROUP
            // 
            this.D_GRID_AUTO_GROUP.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.D_GRID_AUTO_GROUP.ColumnInfo = resources.GetString("D_GRID_AUTO_GROUP.ColumnInfo");
            this.D_GRID_AUTO_GROUP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.D_GRID_AUTO_GROUP.Location = new System.Drawing.Point(3, 26);
            this.D_GRID_AUTO_GROUP.Name = "D_GRID_AUTO_GROUP";
            this.D_GRID_AUTO_GROUP.Rows.Count = 20;
            this.D_GRID_AUTO_GROUP.Rows.DefaultSize = 19;
            this.D_GRID_AUTO_GROUP.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.D_GRID_AUTO_GROUP.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.AtCursor;
            this.D_GRID_AUTO_GROUP.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.D_GRID_AUTO_GROUP.ShowThemedHeaders = C1.Win.C1FlexGrid.ShowThemedHeadersEnum.Columns;
            this.D_GRID_AUTO_GROUP.Size = new System.Drawing.Size(621, 155);
            this.D_GRID_AUTO_GROUP.StyleInfo = resources.GetString("D_GRID_AUTO_GROUP.StyleInfo");
            this.D_GRID_AUTO_GROUP.TabIndex = 17;
            this.D_GRID_AUTO_GROUP.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.D_GRID_AUTO_GROUP_AfterEdit);
            this.D_GRID_AUTO_GROUP.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.D_GRID_AUTO_GROUP_CellButtonClick);
            this.D_GRID_AUTO_GROUP.Click += new System.EventHandler(this.D_GRID_AUTO_GROUP_Click);
            // 
            // B_SETTING
            // 
            this.B_SETTING.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B_SETTING.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.B_SETTING.Location = new System.Drawing.Point(479, 2);
            this.B_SETTING.Name = "B_SETTING";
            this.B_SETTING.Size = new System.Drawing.Size(71, 22);
            this.B_SETTING.TabIndex = 14;
            this.B_SETTING.Text = "환경 설정";
            this.B_SETTING.UseVisualStyleBackColor = true;
            this.B_SETTING.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.B_SETTING.Click += new System.EventHandler(this.B_SETTING_Click);
            // 
            // B_BID
            // 
            this.B_BID.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B_BID.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.B_BID.Location = new System.Drawing.Point(553, 2);
            this.B_BID.Name = "B_BID";
            this.B_BID.Size = new System.Drawing.Size(71, 22);
            this.B_BID.TabIndex = 13;
            this.B_BID.Text = "입찰 시작";
            this.B_BID.UseVisualStyleBackColor = true;
            this.B_BID.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.B_BID.Click += new System.EventHandler(this.B_BID_Click);
            // 
            // D_LB_AUTO_KEY
            // 
            this.D_LB_AUTO_KEY.AutoEllipsis = true;
            this.D_LB_AUTO_KEY.AutoSize = true;
            this.D_LB_AUTO_KEY.BackColor = System.Drawing.Color.White;
            this.D_LB_AUTO_KEY.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.D_LB_AUTO_KEY.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.D_LB_AUTO_KEY.Location = new System.Drawing.Point(1, 193);
            this.D_LB_AUTO_KEY.Name = "D_LB_AUTO_KEY";
            this.D_LB_AUTO_KEY.Size = new System.Drawing.Size(215, 12);
            this.D_LB_AUTO_KEY.TabIndex = 11;
            this.D_LB_AUTO_KEY.Text = "[00_주요키워드] 그룹의 키워드 리스트";
            // 
            // D_LB_AUTO_GROUP
            // 
            this.D_LB_AUTO_GROUP.AutoEllipsis = true;
            this.D_LB_AUTO_GROUP.AutoSize = true;
            this.D_LB_AUTO_GROUP.BackColor = System.Drawing.Color.White;
            this.D_LB_AUTO_GROUP.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.D_LB_AUTO_GROUP.ForeColor = System.Drawing.Color.Black;
            this.D_LB_AUTO_GROUP.Location = new System.Drawing.Point(1, 10);
            this.D_LB_AUTO_GROUP.Name = "D_LB_AUTO_GROUP";
            this.D_LB_AUTO_GROUP.Size = new System.Drawing.Size(137, 12);
            this.D_LB_AUTO_GROUP.TabIndex = 6;
            this.D_LB_AUTO_GROUP.Text = "[자동 입찰 그룹 리스트]";
            this.D_LB_AUTO_GROUP.Click += new System.EventHandler(this.D_LB_AUTO_GROUP_Click);
            // 
            // D_STATUS_BAR
            // 
            this.D_STATUS_BAR.LeftPaneItems.Add(this.D_PROGRESS);
            this.D_STATUS_BAR.Location = new System.Drawing.Point(0, 622);
            this.D_STATUS_BAR.Name = "D_STATUS_BAR";
            this.D_STATUS_BAR.RightPaneItems.Add(this.D_LB_STATUS);
            this.D_STATUS_BAR.Size = new System.Drawing.Size(631, 22);
            this.D_STATUS_BAR.VisualStyle = C1.Win.C1Ribbon.VisualStyle.Office2013;
            // 
            // D_PROGRESS
            // 
            this.D_PROGRESS.Height = 20;
            this.D_PROGRESS.Name = "D_PROGRESS";
            this.D_PROGRESS.Value = 50;
            this.D_PROGRESS.Width = 200;
            // 
            // D_LB_STATUS
            // 
            this.D_LB_STATUS.Name = "D_LB_STATUS";
            this.D_LB_STATUS.Text = "Label";
            // 
            // D_TIMER
            // 
            this.D_TIMER.Interval = 1000;
            this.D_TIMER.Tick += new System.EventHandler(this.D_TIMER_Tick);
            // 
            // B_LOGIN_VIEW
            // 
            this.B_LOGIN_VIEW.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B_LOGIN_VIEW.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.B_LOGIN_VIEW.Location = new System.Drawing.Point(520, 2);
            this.B_LOGIN_VIEW.Name = "B_LOGIN_VIEW";
            this.B_LOGIN_VIEW.Size = new System.Drawing.Size(108, 21);
            this.B_LOGIN_VIEW.TabIndex = 2;
            this.B_LOGIN_VIEW.Text = "다른계정 로그인";
            this.B_LOGIN_VIEW.UseVisualStyleBackColor = true;
            this.B_LOGIN_VIEW.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.B_LOGIN_VIEW.Click += new System.EventHandler(this.B_LOGIN_VIEW_Click);
            // 
            // D_TIMER_BIZMONEY
            // 
            this.D_TIMER_BIZMONEY.Tick += new System.EventHandler(this.D_TIMER_BIZMONEY_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.ClientSize = new System.Drawing.Size(631, 644);
            this.Controls.Add(this.B_LOGIN_VIEW);
            this.Controls.Add(this.D_STATUS_BAR);
            this.Controls.Add(this.D_TAB);
            this.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "NORRIZO";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.D_TAB)).EndInit();
            this.D_TAB.ResumeLayout(false);
            this.D_TAB_PAGE1.ResumeLayout(false);
            this.D_TAB_PAGE1.PerformLayout();
            this.D_PN_LOGIN.ResumeLayout(false);
            this.D_PN_LOGIN.PerformLayout();
            this.D_PN_LOGIN_2.ResumeLayout(false);
            this.D_PN_LOGIN_2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.D_GRID_LOGIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.D_GRID_SITE)).EndInit();
            this.D_TAB_PAGE2.ResumeLayout(false);
            this.D_TAB_PAGE2.PerformLayout();
            this.D_PN_RANK.ResumeLayout(false);
            this.D_PN_RANK.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.D_SETTING.ResumeLayout(false);
            this.D_SETTING.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.D_GRID_BASE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.D_GRID_AUTO_GROUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.D_STATUS_BAR)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private C1.Win.C1Command.C1DockingTab D_TAB;
        private C1.Win.C1Command.C1DockingTabPage D_TAB_PAGE1;
        private C1.Win.C1Command.C1DockingTabPage D_TAB_PAGE2;
        private C1.Win.C1Input.C1Button B_SYNC_SITE;
        private System.Windows.Forms.Label D_LB_SITE_LIST;
        private C1.Win.C1Ribbon.C1StatusBar D_STATUS_BAR;
        private C1.Win.C1Ribbon.RibbonLabel D_LB_STATUS;
        private C1.Win.C1Ribbon.RibbonProgressBar D_PROGRESS;
        private System.Windows.Forms.Label D_LB_AUTO_KEY;
        private System.Windows.Forms.Label D_LB_AUTO_GROUP;
        private C1.Win.C1Input.C1Button B_SETTING;
        private C1.Win.C1Input.C1Button B_BID;
        private System.Windows.Forms.Timer D_TIMER;
        private System.Windows.Forms.Panel D_SETTING;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label B_SETTING_CLOSE;
        private System.Windows.Forms.Label D_LB_SETTING;
        private C1.Win.C1FlexGrid.C1FlexGrid D_GRID_SITE;
        private C1.Win.C1FlexGrid.C1FlexGrid D_GRID_BASE;
        private C1.Win.C1FlexGrid.C1FlexGrid D_GRID_AUTO_GROUP;
        private System.Windows.Forms.Panel D_PN_RANK;
        private System.Windows.Forms.Label B_CLOSE_RANK;
        private System.Windows.Forms.Label D_RANK_KEYWORD;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox D_TEXT_RANK;
        private C1.Win.C1Input.C1Button B_SYNC_GROUP;
        private System.Windows.Forms.TextBox I_TXT_PLUS;
        private System.Windows.Forms.Label D_LB_SET_BIDTYPE_BASE;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox B_CK_ONCE_BIDDING;
        private C1.Win.C1Input.C1Button B_SORT_ALL_KEYWORD_COST;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox4;
        private C1.Win.C1Input.C1Button B_CHANGE_MAXCOST_ONE;
        private C1.Win.C1Input.C1Button B_CHANGE_MAXCOST_ALL;
        private C1.Win.C1Input.C1Button B_CHANGE_RANK_ONE;
        private C1.Win.C1Input.C1Button B_CHANGE_RANK_ALL;
        private System.Windows.Forms.CheckBox B_CK_0RANK;
        private System.Windows.Forms.Panel D_PN_LOGIN_2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button B_NAVER_LOGIN;
        private System.Windows.Forms.TextBox I_NV_PW;
        private System.Windows.Forms.TextBox I_NV_ID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel D_PN_LOGIN;
        private System.Windows.Forms.RadioButton B_CK_MAXBID;
        private System.Windows.Forms.RadioButton B_RANK_MODE;
        private System.Windows.Forms.RadioButton B_API_RANK;
        private C1.Win.C1FlexGrid.C1FlexGrid D_GRID_LOGIN;
        private C1.Win.C1Input.C1Button B_LOGIN_VIEW;
        private System.Windows.Forms.Timer D_TIMER_BIZMONEY;
        private System.Windows.Forms.RadioButton B_CK_SAMPLEBID;
        private System.Windows.Forms.ToolTip D_TT;
        private System.Windows.Forms.Label B_CLOSE_LOGIN;
        private System.Windows.Forms.ComboBox I_CB_SVR;
        private System.Windows.Forms.CheckBox B_CK_DOWNBID;
    }
}
