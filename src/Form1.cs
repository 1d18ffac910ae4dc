/*
 * Runs an automated keyword-bidding workflow for search ad groups from one WinForms window. The
 * user logs in through login.php on the SET_API_DOMAIN host. Account sync fills D_GRID_SITE with
 * one row per ad group, and group sync builds one keyword grid per ticked group in D_GRID_LIST,
 * listed in D_GRID_AUTO_GROUP with the grid's index in 연결그리드. D_TIMER drives bidding: each
 * pmAUTO_BIDDING call takes the next ticked group, refreshes its current bids, works out new ones
 * from ranks or limits, and posts the changed bids in batches of ten. The flags pBOOL_PASING and
 * pBOOL_BIDDING, together with the B_BID caption, keep syncs and bidding runs apart, and per-group
 * settings persist as .kwm text files under the set folder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using C1.Win.C1FlexGrid;
using System.Drawing;
using System.Net.Json;

namespace NORRIZO
{
    public partial class Form1 : Form
    {
        //그리드를 생성, 접근하기 위함 ...
        gBASE_CLASS gBASE_CLASS = new gBASE_CLASS();

        //네이버 입찰 클래스
        gNAVER_CLASS gNAVER_CLASS = new gNAVER_CLASS();

        //키워드 그리드
        public C1FlexGrid D_GRID;

        //키워드 그리드 배열리스트
        public List<C1FlexGrid> D_GRID_LIST = new List<C1FlexGrid>();

        public int pVALUE_PROCESSID;

        public bool pVALUE_LOGIN;

        public DateTime pVALUE_TOKEN_TIME;

        //프로그램 이름
        string pAPP_NAME = "네이버자동입찰_API";

        //프로그램 경로
        string pAPP_PATH_LOG = System.IO.Directory.GetCurrentDirectory() + "\\set\\";

        //사용자 ID
        public string pVALUE_CUSTOMER_ID = "";

        //로그인 아이디
        public string pVALUE_API_ID = "";

        //토큰
        public string pVALUE_TOKEN = "";

        //특수 계정여부
        public bool pBOOL_BRARAREX = true;

        //사이트가 수집중인지 여부
        public bool pBOOL_PASING = false;

        //입찰중인지 여부
        public bool pBOOL_BIDDING = false;

        //입찰할 리스트 로우
        int pBID_ROW = 0;

        //다음 입찰 간격
        int pBID_INTERVAL = 3;

        //다음 입찰 간격 최소값
        int pBID_INTERVAL_MIN;

        //입찰 간격 타이머
        int pSECOND;

        //입찰할 다음번호  리스트명
        string pNEXT_GROUP_NAME;

        //한도입찰 메세지
        string pLIMIT_MSG = "최고가";

        //API 도메인
        string pVALUE_API_DOMAIN = NORRIZO.Properties.Settings.Default.SET_API_DOMAIN;

        //사이트URL
        string pVALUE_SITE_URL = "";

        //순위체크 도메인
        string pVALUE_NV_URL = NORRIZO.Properties.Settings.Default.SET_NV_URL;

        //프로그램 버젼
        string pVALUE_VERSION = "";

        //가격정렬 방법
        bool pVALUE_SORT_DESC_COST = false;

        //순위 계산 표본 개수
        int pVALUE_NV_CNT = 60;

        //특수 계정 여부
        bool pSPECIAL_USER = true;

        // 스마트 로그인 아이디
        string pVALUE_SMART_ID = "NORMAL";  

        //윈도우 메세지 받기 재 정의 부분
        private const int WM_COPYDATA = 0x004A;

        //윈도우 메세지를 위한 구조체
        public struct COPYDATASTRUCT
        {
            /// <summary>
            /// Caller-defined value that travels with WM_COPYDATA; WndProc does not read it and
            /// acts only on lpData.
            /// </summary>
            public IntPtr dwData;
            /// <summary>
            /// Byte count of the data block the sender placed behind lpData, as WM_COPYDATA
            /// requires of the sender.
            /// </summary>
            public int cbData;

            /// <summary>
            /// LPStr makes the marshaller read lpData as a null-terminated ANSI string, so the
            /// sending process must put single-byte text there; WndProc compares the result with
            /// fixed command words such as SETTING_LOAD and BID_STOP.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }


        /// <summary>
        /// 프로그램시작 
        /// </summary>
        public Form1()
        {
            // Startup order matters. Controls must exist before anything touches them. The
            // special-account check reads pVALUE_SMART_ID, which still holds its initial NORMAL
            // here. pmINIT then clears the grids and starts the timers, and only after that are
            // command-line arguments applied, because pmAUTO_SETTING appends rows to the cleared
            // D_GRID_SITE. Any exception is shown in a message box and the form is still created.
            try
            {           

                InitializeComponent();

                //계정 체크용
                if (pVALUE_SMART_ID == "BRARAREX" || pVALUE_SMART_ID == "BRARAREX_2" || pVALUE_SMART_ID == "user_special")
                {
                    // With pVALUE_SMART_ID still NORMAL during construction, none of the listed
                    // special IDs match and this branch is skipped; pmNAVER_API_LOGIN repeats the
                    // same test once the user's login ID is known.
                    pSPECIAL_USER = true;
                }
                else
                {
                    pSPECIAL_USER = false;
                }

                //환경설정 보여주기
                if (pSPECIAL_USER)
                {
                    // The form is shown first so that B_SETTING_Click, which toggles D_SETTING
                    // visible and brings it to the front, opens the settings panel on a window
                    // that is already on screen.
                    this.Show();
                    B_SETTING_Click(null, null);
                }
                               

                //업데이트 확인
                if (pSPECIAL_USER==false)
                {
                    // Non-special accounts launch the updater before initialisation;
                    // pmUPDATE_CHECK_RUN holds the constructor for about two seconds.
                    pmUPDATE_CHECK_RUN();
                }

                //프로젝트 초기화
                pmINIT();

                //매개변수가 전달될 경우 자동 실행
                string[] mARGS_ARR = System.Environment.GetCommandLineArgs();
                // Element 0 of GetCommandLineArgs is the program itself, so a Length above 1 means
                // a caller passed data; pmAUTO_SETTING reads only element 1.
                if (mARGS_ARR.Length > 1)
                {
                    pmAUTO_SETTING(mARGS_ARR);
                }
            }
            catch (Exception ex)
            {
                // Errors from any startup step are shown with the program name as caption; steps
                // after the failing one are skipped.
                System.Windows.Forms.MessageBox.Show(this, ex.Message, pAPP_NAME);                
            }
        }


        /// <summary>
        /// 업데이트 체크 실행 실행 ...
        /// </summary>
        void pmUPDATE_CHECK_RUN()
        {
            // Starts Updater.exe from the current directory and then waits 2000 ms through
            // gmTIMER_DOEVENT before returning to the constructor. A missing file or failed start
            // throws from Process.Start, and the empty catch lets startup continue without an
            // update.
            try
            {
                System.Diagnostics.Process.Start(Directory.GetCurrentDirectory() + "\\Updater.exe");
                gBASE_CLASS.gmTIMER_DOEVENT(2000);
            }
            catch (Exception)
            {
            }
        }





        /// <summary>
        /// 기본 초기값 세팅
        /// </summary>
        void pmINIT()
        {
            // Runs once from the constructor. It hooks the save-path query from gBASE_CLASS, sizes
            // and titles the form, strips designer placeholder rows from the grids, restores the
            // saved bid increment and starts the balance refresh timer. A failure anywhere writes
            // only the method name to gmCONSOLE_WRITE, and the remaining steps of the block are
            // skipped.
            try
            {
                //이벤트 연결
                gBASE_CLASS.pEVENT1 += new pDELEGATE(gBASE_CLASS_pEVENT1);
                

                //버젼 정보 취합
                pVALUE_VERSION = this.ProductVersion.ToString();

                //그리드 초기화 
                Rectangle r = Screen.PrimaryScreen.Bounds;
                // The form is pinned at the top-left of the screen; the width 647 matches the cap
                // Form1_Resize enforces. These assignments raise Resize, so the tab and grid
                // heights follow at once.
                this.Location = new Point(0, 0);
                this.Width = 647;
                // Height is the primary screen height minus 70; a 1080-pixel screen gives 1010.
                this.Height = r.Height - 70;
                // Title is pAPP_NAME plus the assembly ProductVersion read above; pmSTATUS_MSG
                // with iFORM_TEXT true replaces it later with status text.
                this.Text = pAPP_NAME + " VER : " + pVALUE_VERSION;

                D_GRID_LOGIN.Rows.RemoveRange(1, D_GRID_SITE.Rows.Count - 1);
                // RemoveRange(1, Count - 1) keeps only row 0, the fixed header, out of the 30 or
                // 20 rows set in the designer; data rows are appended later with AddItem.
                D_GRID_SITE.Rows.RemoveRange(1, D_GRID_SITE.Rows.Count - 1);
                D_GRID_AUTO_GROUP.Rows.RemoveRange(1, D_GRID_AUTO_GROUP.Rows.Count - 1);
                D_GRID_BASE.Rows.RemoveRange(1, D_GRID_BASE.Rows.Count - 1);

                //프로그레스바 초기화
                D_PROGRESS.Visible = false;
                // External rank is the default bid mode. The four mode radio buttons share
                // groupBox3, so checking one clears the other three.
                B_RANK_MODE.Checked = true;                
                pmSTATUS_MSG("API 계정으로 로그인 하신 후, 왼쪽 상단의 [계정 동기화] 버튼을 클릭하세요.");

                //입찰가 기본 입찰폭 설정
                I_TXT_PLUS.Text = (string)NORRIZO.Properties.Settings.Default["SET_BIDTYPE_PLUS"];
                // An empty saved value falls back to 10. Writing I_TXT_PLUS.Text raises
                // I_TXT_PLUS_TextChanged, which stores the value back into the user settings and
                // saves them.
                if (I_TXT_PLUS.Text == "")
                {
                    I_TXT_PLUS.Text = "10";
                }
                // A value that gmLONG turns into 0 is replaced by 10 as well, so the shared
                // increment is not left at zero.
                if (gBASE_CLASS.gmLONG(I_TXT_PLUS.Text) == 0)
                {
                    I_TXT_PLUS.Text = "10";
                }

                //잔액 체크 타이머
                this.D_TIMER_BIZMONEY.Interval = 600000;
                // 600000 ms is ten minutes; each tick calls pmGET_BIZMONEY to refresh the balance
                // label above the group list.
                this.D_TIMER_BIZMONEY.Enabled = true;

                //비지니스 센터
                this.I_CB_SVR.SelectedIndex = 0;


                // Setting the server combo to index 0 just above raises
                // I_CB_SVR_SelectedIndexChanged, which changes nothing while pVALUE_SMART_ID is
                // NORMAL. The caret is then placed in the login ID box.
                this.I_NV_ID.Focus();

                //초기화 완료 ...
                pmSTATUS_MSG("프로그램 준비 완료.");
            }
            catch (Exception)
            {
                // Only the method name is logged; the exception text is dropped.
                gBASE_CLASS.gmCONSOLE_WRITE("Form1.pmINIT");
            }            
        }

        /// <summary>
        /// 계정에 따른 기능 숨김여부
        /// </summary>
        void pmACCOUNT_FUNCTION()
        {
            // Non-special accounts lose sample bidding, the sample-count column, the server choice
            // and the shared increment. pBOOL_BRARAREX false switches rank bidding to each
            // keyword's own 가감액. Nothing here shows these again.
            if (pSPECIAL_USER == false)
            {
                pBOOL_BRARAREX = false;

                //표본입찰 숨김
                this.B_CK_SAMPLEBID.Visible = false;

                //표본수 숨김
                this.D_GRID_AUTO_GROUP.Cols[(int)eLIST_AUTO_GROUP.표본수].Visible = false;
                // With 표본수 hidden, 사이트명 is set to 120 pixels. The keyword widths are set on
                // D_GRID_BASE, the template pmSYNC_KEYWORD_NAVER hands to gmCOPY_FLEXGRID for each
                // group grid; grids built before this call are not changed here.
                this.D_GRID_AUTO_GROUP.Cols[(int)eLIST_AUTO_GROUP.사이트명].Width = 120;

                this.D_GRID_BASE.Cols[(int)eLIST_KEYWORD.키워드명].Width = 130;
                this.D_GRID_BASE.Cols[(int)eLIST_KEYWORD.가감액].Width = 40;

                // These three controls sit in groupBox3 of the settings panel next to the mode
                // buttons; hiding them leaves the mode and option controls in place.
                this.I_CB_SVR.Visible = false;
                this.D_LB_SET_BIDTYPE_BASE.Visible = false;
                this.I_TXT_PLUS.Visible = false;
            }
        }


        /// <summary>
        /// 자동 세팅 전달 ...
        /// </summary>
        void pmAUTO_SETTING(string[] iDATA)
        {
            // Fills D_GRID_SITE from a command-line block so groups can be synced without the
            // login panel. iDATA[1] is split into CRLF lines: an API ID line, group lines of five
            // ||-separated fields, and a customer ID line that ends parsing. After the loop it
            // waits one second and calls B_SYNC_GROUP_Click, which saves the 동기화 flags and builds
            // the keyword grids. Errors go to the console log and stop parsing where they occur.
            try
            {                
                // Rows are CRLF-separated and fields ||-separated; both are matched as whole
                // strings because Split receives string arrays rather than characters.
                string[] mSTR_ROW = { "\r\n" };
                string[] mSTR_VALUE = { "||" };

                //로그인 창 숨김
                this.D_PN_LOGIN.Visible = false;

                //매개변수가 넘어왔을때만 진행
                if (iDATA.Length > 1)
                {
                    // Example: "pVALUE_API_ID:u1\r\nA||s1||G1||11||22\r\npVALUE_CUSTOMER_ID:99"
                    // feeds pVALUE_API_ID from the first line, adds a group row for G1 from the
                    // second and feeds pVALUE_CUSTOMER_ID from the third.
                    string[] mRV = iDATA[1].Split(mSTR_ROW, StringSplitOptions.None);

                    for (int i = 0; i < mRV.Length; i++)
                    {
                        string pROW = mRV[i];
                        // Empty pieces, such as the one after a trailing CRLF, are skipped.
                        if (pROW != null && pROW != "")
                        {
                            // The marker is searched anywhere in the line, so a group line that
                            // contained the marker text would be read as the ID line instead.
                            if (pROW.IndexOf("pVALUE_API_ID:") > -1)
                            {
                                pVALUE_API_ID = gBASE_CLASS.gmTEXT_PASING2(pROW, "pVALUE_API_ID:", "", 1, false);
                            }
                            else if (pROW.IndexOf("pVALUE_CUSTOMER_ID:") > -1)
                            {
                                // The balance is refreshed as soon as both IDs are known, and the
                                // break drops every line after this one, so the customer ID line
                                // has to come last.
                                pVALUE_CUSTOMER_ID = gBASE_CLASS.gmTEXT_PASING2(pROW, "pVALUE_CUSTOMER_ID:", "", 1, false);

                                //입찰잔액
                                pmGET_BIZMONEY(false);
                                break;
                            }
                            else
                            {
                                // A group line with fewer than five fields throws
                                // IndexOutOfRangeException; the catch ends parsing, so later lines
                                // are lost and B_SYNC_GROUP_Click is not called.
                                string[] mVALUE = pROW.Split(mSTR_VALUE, StringSplitOptions.None);

                                string mCAMP_NAME = mVALUE[0];
                                string mSITE_URL = mVALUE[1];
                                string mGROUP_NAME = mVALUE[2];
                                string mCAMP_ID = mVALUE[3];
                                string mGROUP_ID = mVALUE[4];

                                // Positions follow eLIST_SITE. 번호 is i + 1 counted over all lines
                                // including the ID line, so after one ID line the first group is
                                // numbered 2. 동기화 is "1", the flag pmSYNC_KEYWORD_NAVER tests
                                // through gmGET_GRID_CHECK. 연결그리드 stays null, and 캠페인타입 is empty,
                                // so the keyword_list.php path is used for these groups.
                                string[] mLIST = new string[] { null, (i + 1).ToString(), mCAMP_NAME, mSITE_URL, mGROUP_NAME, "1", mCAMP_ID, mGROUP_ID, null, "" };
                                D_GRID_SITE.AddItem(mLIST);
                            }
                        }
                    }

                    // A one-second pause through gmTIMER_DOEVENT separates filling the grid from
                    // starting the group sync.
                    gBASE_CLASS.gmTIMER_DOEVENT(1000);
                    B_SYNC_GROUP_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                gBASE_CLASS.gmCONSOLE_WRITE("pmAUTO_SETTING ERR : " + ex.Message);
            }
        }        

        /// <summary>
        /// 윈도우즈 메세지 받기 ...
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Lets another process drive the form through WM_COPYDATA. Each recognised lpData word
            // maps to one action: reload settings from GROUP_LIST.set, stop or start bidding,
            // switch between once and repeat mode, switch limit bidding, or toggle 0-rank bidding.
            // WM_COPYDATA is consumed here and not passed to base.WndProc; unknown words are
            // ignored. Any exception, including one from pmSETTING_LOAD_FROM_MASTER, is shown as a
            // message box.
            try
            {
                COPYDATASTRUCT cds;

                int mmsg = m.Msg;
                switch (mmsg)
                {
                    case WM_COPYDATA:
                        //계정적용
                        cds = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));
                        if (cds.lpData == "SETTING_LOAD")
                        {
                            pmSETTING_LOAD_FROM_MASTER();
                        }
                        else if (cds.lpData == "BID_STOP")
                        {
                            // Setting the running caption first makes B_BID_Click take its stop
                            // branch even when no run was active, so BID_STOP ends in the stopped
                            // state either way.
                            this.B_BID.Text = "입찰 중지";
                            B_BID_Click(null, null);
                        }
                        else if (cds.lpData == "BID_START" && this.pBOOL_BIDDING == false)
                        {                            
                            // BID_START starts bidding without B_BID_Click. Like B_BID_Click, it
                            // starts nothing while a run is in progress. With pSECOND at
                            // pBID_INTERVAL, the next tick exceeds it and the run begins one tick
                            // later with iFROM_BUTTON false. The last-bid and first-place columns
                            // are therefore not reset.
                            pSECOND = pBID_INTERVAL;
                            this.D_TIMER.Enabled = true;
                            this.B_BID.Text = "입찰 중지";
                        }
                        else if (cds.lpData == "BID_ONCE")
                        {
                            this.B_CK_ONCE_BIDDING.Checked = true;
                        }
                        else if (cds.lpData == "BID_REPEAT")
                        {
                            this.B_CK_ONCE_BIDDING.Checked = false;
                        }                        
                        else if (cds.lpData == "BID_NORMAL")
                        {
                            // Clearing a radio button does not select another, so if 한도입찰 was the
                            // selected mode, none of the four modes is selected afterwards.
                            this.B_CK_MAXBID.Checked = false;
                        }
                        else if (cds.lpData == "BID_LIMIT")
                        {
                            // Checking 한도입찰 clears whichever other mode button in groupBox3 was
                            // selected.
                            this.B_CK_MAXBID.Checked = true;
                        }
                        else if (cds.lpData == "BID_0RANK")
                        {
                            // B_CK_0RANK is a checkbox, independent of the mode buttons; it
                            // changes how keywords reported at rank 0 are priced.
                            this.B_CK_0RANK.Checked = true;
                        }
                        else if (cds.lpData == "BID_0RANK_OUT")
                        {
                            this.B_CK_0RANK.Checked = false;
                        }
                        break;
                    default:
                        //기본 동작 수행
                        base.WndProc(ref m);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is shown to the user.
                MessageBox.Show(ex.ToString(), pAPP_NAME);
            }
        }

        /// <summary>
        /// 관리자프로그램 전달값에 따른 그룹 설정
        /// </summary>
        void pmSETTING_LOAD_FROM_MASTER()
        {
            //그룹 정보 업데이트
            C1FlexGrid mGRID;
            // Applies per-group settings from set\GROUP_LIST.set to every keyword grid. For each
            // grid it takes the first record that contains the grid's Tag, copies that record's
            // 희망순위 and 입찰가한도 to every keyword row and saves the grid. It then sets the group's
            // 입찰간격, 표본수 and the bid mode. Only the first matched grid also sets the shared
            // increment and server combo, guarded by pBID_TYPE_INTERVAL_SET. With no try block
            // here, errors reach WndProc.
            bool pBID_TYPE_INTERVAL_SET = false;

            string pSET = "";
            // gmFILE_TEXT_OPEN fills pSET through its out parameter.
            gBASE_CLASS.gmFILE_TEXT_OPEN(pAPP_PATH_LOG + "GROUP_LIST.set", out pSET);
            // Split() with no arguments cuts on whitespace, so each line becomes one record, and a
            // field that contained a space would cut its record in two.
            string[] pSETS = pSET.Split();

            for (int pR = 0; pR < this.D_GRID_LIST.Count; pR++)
            {
                mGRID = D_GRID_LIST[pR];
                // Tag holds the group ID assigned when the grid was built in pmSYNC_KEYWORD_NAVER.
                string pSET_FILENAME = mGRID.Tag.ToString();
                // Length - 1 leaves out the last piece, which is the empty string after a trailing
                // line break when the file ends with one.
                for (int j = 0; j < pSETS.Length - 1; j++)
                {
                    // This is a substring test, so the first record whose text contains the ID
                    // anywhere is used. The empty-Tag guard is needed because IndexOf("") returns
                    // 0 and would match every record.
                    if (pSETS[j].IndexOf(pSET_FILENAME) > -1 && pSET_FILENAME != "")
                    {                            
                        //희망순위
                        string pDATA_SUPER_TORP_RANK = gBASE_CLASS.gmTEXT_PASING2(pSETS[j], "||", "||", (int)eLIST_AUTO_GROUP.캠페인타입 + 1, false);

                        // gmTEXT_PASING2 is called with index 캠페인타입 + 1, which is 17, for 희望순위.
                        // The value goes to every row, ticked or not, unlike pmCHANGE_TARGET_RANK,
                        // which touches only ticked rows.
                        for (int cnt = 1; cnt < mGRID.Rows.Count; cnt++)
                        {
                            mGRID[cnt, (int)eLIST_KEYWORD.희망순위] = pDATA_SUPER_TORP_RANK;
                        }
                        
                        //최대 입찰가
                        string pDATA_COST_MAX = gBASE_CLASS.gmTEXT_PASING2(pSETS[j], "||", "||", (int)eLIST_AUTO_GROUP.캠페인타입 + 2, false);

                        // Index 18 supplies 입찰가한도 for every row. The value is stored as given,
                        // without the 70 to 100000 range or the rounding to tens that the edit
                        // paths apply.
                        for (int cnt = 1; cnt < mGRID.Rows.Count; cnt++)
                        {
                            mGRID[cnt, (int)eLIST_KEYWORD.입찰가한도] = pDATA_COST_MAX;
                        }

                        //저장
                        pmSAVE_KEYWORD_DATA(mGRID);

                        //입찰간격
                        string pDATA_INTERVAL = gBASE_CLASS.gmTEXT_PASING2(pSETS[j], "||", "||", (int)eLIST_AUTO_GROUP.캠페인타입 + 3, false);
                        // Index 19 gives 입찰간격 for the auto-group row whose 그룹코드 equals the Tag,
                        // compared without case. FindRow returns -1 when no row matches, and the
                        // interval is then left alone.
                        int pAUTO_GROUP_ROW_VAL = D_GRID_AUTO_GROUP.FindRow(pSET_FILENAME, 1, (int)eLIST_AUTO_GROUP.그룹코드, false);
                        if (pAUTO_GROUP_ROW_VAL > 0)
                        {
                            D_GRID_AUTO_GROUP[pAUTO_GROUP_ROW_VAL, (int)eLIST_AUTO_GROUP.입찰간격] = pDATA_INTERVAL.ToString();
                            pAUTO_GROUP_ROW_VAL = 0;
                        }       


                        //입찰타입
                        string pDATA_BID_TYPE = gBASE_CLASS.gmTEXT_PASING2(pSETS[j], "||", "||", 11, false);                             
                        // Index 11 names the bid mode; any other text leaves the current selection
                        // unchanged. Every matched grid runs this step, so the record of the last
                        // matched grid decides the mode.
                        if (pDATA_BID_TYPE == "외부순위")
                        {                                
                            this.B_RANK_MODE.Checked = true;                                
                        }
                        else if (pDATA_BID_TYPE == "한도입찰")
                        {                                
                            this.B_CK_MAXBID.Checked = true;
                        }
                        else if (pDATA_BID_TYPE == "표본입찰")
                        {
                            this.B_CK_SAMPLEBID.Checked = true;
                        }
                        else if(pDATA_BID_TYPE == "API순위")
                        {                                
                            this.B_API_RANK.Checked = true;
                        }                           

                        //표본수
                        string pDATA_DATE_VALUE = gBASE_CLASS.gmTEXT_PASING2(pSETS[j], "||", "||", 21, false);
                        // Index 21 gives 표본수, again located by 그룹코드, this time with a
                        // case-sensitive search.
                        int mROW = D_GRID_AUTO_GROUP.FindRow(pSET_FILENAME, 1, (int)eLIST_AUTO_GROUP.그룹코드, true);
                        if (mROW > 0)
                        {
                            D_GRID_AUTO_GROUP[mROW, (int)eLIST_AUTO_GROUP.표본수] = pDATA_DATE_VALUE;
                        }


                        // Once the first matched grid has set the increment and server, later
                        // grids stop here and skip those two steps.
                        if (pBID_TYPE_INTERVAL_SET)
                        {
                            break;
                        }

                        //기본 가감액 결정                            
                        string pDATA_BID_TYPE_PLUS = gBASE_CLASS.gmTEXT_PASING2(pSETS[j], "||", "||", 12, false);
                        // Assigning the text raises I_TXT_PLUS_TextChanged, which saves it as the
                        // default increment for the next start.
                        this.I_TXT_PLUS.Text = pDATA_BID_TYPE_PLUS;
                        pBID_TYPE_INTERVAL_SET = true;

                        //계정
                        string pDATA_SMART = gBASE_CLASS.gmTEXT_PASING2(pSETS[j], "||", "||", 20, false);
                        // Index 20 is a one-based server number: 1 selects index 0 and 2 selects
                        // index 1, raising I_CB_SVR_SelectedIndexChanged. A number above 2 gives
                        // an index past the two items and throws. A value of 0 gives -1, which
                        // clears the selection.
                        this.I_CB_SVR.SelectedIndex = gBASE_CLASS.gmLONG(pDATA_SMART) - 1;


                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 저장 경로 질의 이벤트
        /// </summary>
        /// <param name="mPATH"></param>
        void gBASE_CLASS_pEVENT1(out string mPATH)
        {
            // Answers gBASE_CLASS's path query (pEVENT1, hooked in pmINIT) with the set folder
            // under the working directory, ending in a backslash.
            mPATH = pAPP_PATH_LOG;
        }

        /// <summary>
        /// 프로젝트 종료시 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing requires a Yes; pmPROJECT_END then saves every keyword grid and exits. Any
            // other answer sets Cancel, and the form stays open.
            DialogResult mMSG = MessageBox.Show(this, pAPP_NAME + " 을 종료 하시겠습니까?", pAPP_NAME, MessageBoxButtons.YesNo);
            if (mMSG == DialogResult.Yes)
            {                
                pmPROJECT_END();

            }
            else
            {
                e.Cancel = true;                
            }
        }


        /// <summary>
        /// 프로젝트 리사이즈 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Resize(object sender, EventArgs e)
        {
            try
            {
                // Width is capped at 647, and a narrower window keeps its width.
                if (this.Width >= 647)
                {
                    this.Width = 647;
                }


                //탭
                this.D_TAB.Height = this.Height - 60;

                //사이트 그리드
                D_GRID_SITE.Height = this.D_TAB.Height - 60;

                //키워드 그리드
                for (int pR = 0; pR < this.D_GRID_LIST.Count; pR++)
                {
                    // Heights cascade from the form: tab = form − 60, site grid = tab − 60, each
                    // keyword grid = tab − 235. A 1010-pixel form gives 950, 890 and 715.
                    // B_SYNC_GROUP_Click calls this handler directly so newly built grids get
                    // their height.
                    D_GRID_LIST[pR].Height = this.D_TAB.Height - 235;
                }
            }
            catch (Exception ex)
            {
                gBASE_CLASS.gmCONSOLE_WRITE("Form1_Resize ERR : " + ex.Message);
            }
        }

        /// <summary>
        /// 프로그램 종료
        /// </summary>
        public void pmPROJECT_END()
        {
            try
            {                
                // Every keyword grid is written to its .kwm file before disposal, so edits made
                // since the last save are kept.
                pmSAVE_KEYWORD_DATA_ALL();

                // Resetting the caption lets a bidding pass waiting in a DoEvents loop see the
                // stopped state at its next check and return.
                this.B_BID.Text = "입찰 시작";

                // The catch runs the same Dispose and Exit, so a failed save still closes the
                // program.
                this.Dispose();
                Application.Exit();
            }
            catch (Exception)
            {
                this.Dispose();
                Application.Exit();
            }
        }


        /// <summary>
        /// 자동입찰 그룹 그리드 클릭 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void D_GRID_AUTO_GROUP_Click(object sender, EventArgs e)
        {
            // Makes the clicked group's keyword grid the current one. 연결그리드 holds the grid's index
            // in D_GRID_LIST, assigned in pmSYNC_KEYWORD_NAVER. Setting D_GRID matters beyond
            // display: the keyword-grid handlers and the current-group changes in
            // pmCHANGE_TARGET_RANK and its siblings act on D_GRID. pmAUTO_BIDDING selects a row
            // and calls this handler to switch grids the same way.
            int mROW = this.D_GRID_AUTO_GROUP.Row;

            try
            {
                // Row 0 is the header and Row is -1 with nothing selected; both are ignored.
                if (mROW > 0 && mROW < D_GRID_AUTO_GROUP.Rows.Count)
                {
                    string mGROUP_NAME = D_GRID_AUTO_GROUP[mROW, (int)eLIST_AUTO_GROUP.그룹명].ToString();
                    this.D_LB_AUTO_KEY.Text = "[ " + mGROUP_NAME + " 그룹의 키워드 리스트]";

                    //연결된 그룹 그리드 보임
                    if (D_GRID_AUTO_GROUP[mROW, D_GRID_AUTO_GROUP.Cols[(int)eLIST_AUTO_GROUP.연결그리드].Index] != null)
                    {
                        // Example: the third group that had keywords during sync has 연결그리드 "2" and
                        // shows D_GRID_LIST[2], brought in front of the other grids sharing the
                        // tab page.
                        int mLINK_ROW = Convert.ToInt32(D_GRID_AUTO_GROUP[mROW, D_GRID_AUTO_GROUP.Cols[(int)eLIST_AUTO_GROUP.연결그리드].Index]);
                        D_GRID = D_GRID_LIST[mLINK_ROW];
                        D_GRID.BringToFront();
                    }
                }
            }
            catch (Exception ex)
            {
                gBASE_CLASS.gmCONSOLE_WRITE("D_GRID_AUTO_GROUP_Click ERR : " + ex.Message);
            }            
        }

        /// <summary>
        /// 하단 상태값 출력하기
        /// </summary>
        /// <param name="iTEXT"></param>
        /// <param name="iTIME_VIEW"></param>
        /// <param name="iFORM_TEXT"></param>
        public void pmSTATUS_MSG(string iTEXT, bool iTIME_VIEW = true,bool iFORM_TEXT=false)
        {
            // Writes the text to the status-bar label and optionally to the window title. With
            // iTIME_VIEW, a "MM월dd일 HH시mm분ss초" timestamp of the local time is appended after a
            // space. With iFORM_TEXT, the same text plus " Ver : " and the version becomes the
            // title, which is how the countdown in D_TIMER_Tick shows in the taskbar.
            string mDISPLAY = iTEXT;
            try
            {
                if (iTIME_VIEW)
                {
                    mDISPLAY = mDISPLAY + " " + DateTime.Now.ToString("MM월dd일 HH시mm분ss초");
                }
                this.D_LB_STATUS.Text = mDISPLAY;

                if (iFORM_TEXT)
                {
                    this.Text = mDISPLAY + " Ver : " + pVALUE_VERSION;
                }
            }
            catch (Exception e)
            {
                gBASE_CLASS.gmCONSOLE_WRITE("pmSTATUS_MSG ERR : " + e.Message);
            }
        }
        

        /// <summary>
        /// 계정 동기화
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_SYNC_SITE_Click(object sender, EventArgs e)
        {
            // Sync is refused while a sync or a bidding pass is active, silently, and with a
            // message while the caption shows that a run is scheduled between timer ticks. After
            // confirmation, pmGET_CAMPAIGN_AND_GROUP rebuilds D_GRID_SITE from the API.
            if (this.pBOOL_PASING == true)
            {
                return;
            }
            else if (this.pBOOL_BIDDING == true)
            {
                return;
            }
            else if (this.B_BID.Text == "입찰 중지")
            {
                MessageBox.Show("입찰중에는 동기화 할 수 없습니다.", pAPP_NAME, MessageBoxButtons.OK);
                return;
            }

            DialogResult mQUESTION = MessageBox.Show(this, "사이트, 그룹 동기화를 하시겠습니까?", "계정 동기화", MessageBoxButtons.YesNo);

            if (mQUESTION == DialogResult.Yes)
            {
                //사이트 정보 추출, 저장하기
                pmGET_CAMPAIGN_AND_GROUP();
            }
        }

        /// <summary>
        /// 키워드 리스트 클릭 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void D_GRID_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 리스트 희망순위 일괄 변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_CHANGE_RANK_ALL_Click(object sender, EventArgs e)
        {
            string mNUMBER = "";

            // gmINPUT_BOX returns the typed text through mNUMBER, and only OK applies it; the 1 to
            // 15 check happens in pmCHANGE_TARGET_RANK, and false spreads the change to every
            // grid.
            DialogResult mDATA_BACK = gBASE_CLASS.gmINPUT_BOX("*희망순위 일괄 변경", "변경할 희망순위를 입력해 주세요.\r\n(1 ~ 15  사이 숫자 입력)", out mNUMBER);

            if (mDATA_BACK == DialogResult.OK)
            {
                //모든그룹 변경
                pmCHANGE_TARGET_RANK(false, mNUMBER);
            }
        }
        /// <summary>
        /// 리스트 희망순위 일괄 변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_CHANGE_RANK_ONE_Click(object sender, EventArgs e)
        {
            string mNUMBER = "";

            // Same prompt; true limits the change to D_GRID, the grid last selected in the
            // auto-group list.
            DialogResult mDATA_BACK = gBASE_CLASS.gmINPUT_BOX("*희망순위 일괄 변경", "변경할 희망순위를 입력해 주세요.\r\n(1 ~ 15  사이 숫자 입력)", out mNUMBER);

            if (mDATA_BACK == DialogResult.OK)
            {
                //현재 그룹만 변경
                pmCHANGE_TARGET_RANK(true, mNUMBER);
            }
        }


        /// <summary>
        /// 리스트 입찰가 한도 일괄 변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_CHANGE_MAXCOST_ALL_Click(object sender, EventArgs e)
        {
            string mNUMBER = "";
            
            // Validation and rounding to tens happen in pmCHANGE_MAXCOST; false applies the value
            // to every grid.
            DialogResult mDATA_BACK =  gBASE_CLASS.gmINPUT_BOX("*입찰가한도 일괄 변경", "변경할 입찰가한도를 입력해 주세요.\r\n(70 ~ 100,000  사이 숫자 입력)", out mNUMBER);

            if (mDATA_BACK == DialogResult.OK)
            {
                //모든그룹 변경
               pmCHANGE_MAXCOST(false, mNUMBER);
            }
        }

        /// <summary>
        /// 리스트 입찰가 한도 일괄 변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_CHANGE_MAXCOST_ONE_Click(object sender, EventArgs e)
        {
            string mNUMBER = "";

            DialogResult mDATA_BACK = gBASE_CLASS.gmINPUT_BOX("*입찰가한도 일괄 변경", "변경할 입찰가한도를 입력해 주세요.\r\n(70 ~ 100,000  사이 숫자 입력)", out mNUMBER);

            if (mDATA_BACK == DialogResult.OK)
            {
                //현재 그룹만 변경
                pmCHANGE_MAXCOST(true, mNUMBER);
            }
        }
        /// <summary>
        /// 키워드 셀버튼 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void D_GRID_CellButtonClick(object sender, RowColEventArgs e)
        {
            // Handles the cell buttons of every keyword grid. The dialog opens with the current
            // row's value from the clicked column, passed by ref so the user edits it in place. OK
            // applies the value to the current grid only, Yes to every grid, and any other result
            // does nothing. Values are read from D_GRID, the grid selected through the auto-group
            // list, and each apply method checks its own range.
            string mNUMBER = "";
            string mMAX_COST = "";
            string mPLUS_VAL = "";
            
            try
            {
                //희망순위 일괄변경
                if (e.Col == (int)eLIST_KEYWORD.희망순위)
                {                    
                    mNUMBER = D_GRID[D_GRID.Row, (int)eLIST_KEYWORD.희망순위].ToString();
                    DialogResult mDATA_BACK = gBASE_CLASS.gmINPUT_BOX_CELLBUTTON("*희망순위 일괄 변경", "변경할 희망순위를 입력해 주세요.\r\n(1 ~ 15  사이 숫자 입력)", ref mNUMBER);


                    if (mDATA_BACK == DialogResult.OK)
                    {
                        pmCHANGE_TARGET_RANK(true, mNUMBER);
                    }
                    else if (mDATA_BACK == DialogResult.Yes)
                    {
                        //모든그룹 변경
                        pmCHANGE_TARGET_RANK(false, mNUMBER);
                    }
                }

                //입찰가한도 일괄변경
                if (e.Col == (int)eLIST_KEYWORD.입찰가한도)
                {                   
                    mMAX_COST = D_GRID[D_GRID.Row, (int)eLIST_KEYWORD.입찰가한도].ToString();
                    DialogResult mDATA_BACK = gBASE_CLASS.gmINPUT_BOX_CELLBUTTON("*입찰가한도 일괄 변경", "변경할 입찰가한도를 입력해 주세요.\r\n(70 ~ 100,000  사이 숫자 입력)", ref mMAX_COST);

                    if (mDATA_BACK == DialogResult.OK)
                    {
                        pmCHANGE_MAXCOST(true, mMAX_COST);
                    }
                    else if (mDATA_BACK == DialogResult.Yes)
                    {
                        //모든그룹 변경
                        pmCHANGE_MAXCOST(false, mMAX_COST);
                    }
                }

                //가감액 일괄변경
                if (e.Col == (int)eLIST_KEYWORD.가감액)
                {
                    mPLUS_VAL = D_GRID[D_GRID.Row, (int)eLIST_KEYWORD.가감액].ToString();
                    // 가감액 accepts 10 to 10000; pmCHANGE_COSTPLUS rounds the value down to tens
                    // before writing it.
                    DialogResult mDATA_BACK = gBASE_CLASS.gmINPUT_BOX_CELLBUTTON("*가감액 일괄 변경", "변경할 가감액을 입력해 주세요.\r\n(10 ~ 10,000  사이 숫자 입력)", ref mPLUS_VAL);

                    if (mDATA_BACK == DialogResult.OK)
                    {
                        pmCHANGE_COSTPLUS(true, mPLUS_VAL);
                    }
                    else if (mDATA_BACK == DialogResult.Yes)
                    {
                        //모든그룹 변경
                        pmCHANGE_COSTPLUS(false, mPLUS_VAL);
                    }
                }
                   

            }
            catch (Exception ex)
            {

                // The full exception text, stack trace included, is shown without a caption.
                MessageBox.Show(ex.ToString());
            }                       
        }


        /// <summary>
        /// 희망순위 일괄 변경
        /// </summary>
        /// <param name="iONE_GROUP"></param>
        /// <param name="mRANK_HOPE"></param>
        void pmCHANGE_TARGET_RANK(bool iONE_GROUP, string mRANK_HOPE)
        {
            // Writes one 희망순위 to ticked rows only and then saves. Non-numeric text makes
            // Convert.ToInt32 throw FormatException, which the catch shows; a number outside 1 to
            // 15 gets a warning and changes nothing. Example: "3" with iONE_GROUP true sets 3 on
            // every ticked row of D_GRID and rewrites that group's .kwm file.
            try
            {
                //희망순위는 1부터 15 사이로
                if (Convert.ToInt32(mRANK_HOPE) >= 1 && Convert.ToInt32(mRANK_HOPE) <= 15)
                {
                    C1FlexGrid mGRID;

                    //현재 그룹만 변경
                    if (iONE_GROUP)
                    {
                        for (int cnt = 1; cnt < this.D_GRID.Rows.Count; cnt++)
                        {
                            if (gBASE_CLASS.gmGET_GRID_CHECK(this.D_GRID, cnt, (int)eLIST_KEYWORD.입찰체크))
                            {
                                D_GRID[cnt, (int)eLIST_KEYWORD.희망순위] = mRANK_HOPE;
                            }
                        }

                        // Only the current grid's file is written.
                        pmSAVE_KEYWORD_DATA(D_GRID);
                    }
                    else      //모든그룹 변경
                    {
                        for (int pR = 0; pR < this.D_GRID_LIST.Count; pR++)
                        {
                            mGRID = D_GRID_LIST[pR];
                            for (int cnt = 1; cnt < mGRID.Rows.Count; cnt++)
                            {
                                if (gBASE_CLASS.gmGET_GRID_CHECK(mGRID, cnt, (int)eLIST_KEYWORD.입찰체크))
                                {
                                    mGRID[cnt, (int)eLIST_KEYWORD.희망순위] = mRANK_HOPE;
                                }
                            }
                        }

                        // Every grid's file is rewritten, ticked rows changed or not.
                        pmSAVE_KEYWORD_DATA_ALL();
                    }
                }
                else
                {
                    MessageBox.Show("희망순위를 1부터 15 사이 숫자로 입력해 주세요.", pAPP_NAME);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }


        /// <summary>
        /// 입찰가 한도
        /// </summary>
        /// <param name="iONE_GROUP"></param>
        /// <param name="mCOST_MAX"></param>
        void pmCHANGE_MAXCOST(bool iONE_GROUP, string mCOST_MAX)
        {
            // The range test runs on the raw number before rounding, and rounding goes down to a
            // multiple of ten by integer division: "1234" becomes 1230, "75" becomes 70. Because
            // 70 to 79 round to 70, the stored limit never drops below the minimum. Writes go to
            // ticked rows only, followed by a save.
            try
            {
                if (Convert.ToInt32(mCOST_MAX) >= 70 && Convert.ToInt32(mCOST_MAX) <= 100000)
                {
                    //입찰가한도는 10원 단위만 허용
                    if (mCOST_MAX.Substring(mCOST_MAX.Length - 1, 1) != "0")
                    {
                        mCOST_MAX = (Convert.ToInt32(mCOST_MAX) / 10 * 10).ToString();
                    }

                    C1FlexGrid mGRID;

                    //현재 그룹만 변경
                    if (iONE_GROUP)
                    {
                        for (int cnt = 1; cnt < this.D_GRID.Rows.Count; cnt++)
                        {
                            if (gBASE_CLASS.gmGET_GRID_CHECK(this.D_GRID, cnt, (int)eLIST_KEYWORD.입찰체크))
                            {
                                D_GRID[cnt, (int)eLIST_KEYWORD.입찰가한도] = mCOST_MAX;
                            }
                        }
                        pmSAVE_KEYWORD_DATA(D_GRID);
                    }
                    else      //모든그룹 변경
                    {
                        for (int pR = 0; pR < this.D_GRID_LIST.Count; pR++)
                        {
                            mGRID = D_GRID_LIST[pR];
                            for (int cnt = 1; cnt < mGRID.Rows.Count; cnt++)
                            {
                                if (gBASE_CLASS.gmGET_GRID_CHECK(mGRID, cnt, (int)eLIST_KEYWORD.입찰체크))
                                {
                                    mGRID[cnt, (int)eLIST_KEYWORD.입찰가한도] = mCOST_MAX;
                                }
                            }
                        }

                        pmSAVE_KEYWORD_DATA_ALL();
                    }
                }
                else
                {
                    MessageBox.Show("입찰가한도는 70원 부터 최대 10만원 까지, 10원 단위 입니다.", pAPP_NAME);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }


        /// <summary>
        /// 가감액
        /// </summary>
        /// <param name="iONE_GROUP"></param>
        /// <param name="mCOST_PLUS"></param>
        void pmCHANGE_COSTPLUS(bool iONE_GROUP, string mCOST_PLUS)
        {
            try
            {
                // Same pattern as pmCHANGE_MAXCOST with a 10 to 10000 range: "15" becomes 10 and
                // "9999" becomes 9990. These per-keyword values serve as the increment in external
                // rank bidding only when pBOOL_BRARAREX is false.
                if (Convert.ToInt32(mCOST_PLUS) >= 10 && Convert.ToInt32(mCOST_PLUS) <= 10000)
                {
                    //가감액은 10원 단위만 허용
                    if (mCOST_PLUS.Substring(mCOST_PLUS.Length - 1, 1) != "0")
                    {
                        mCOST_PLUS = (Convert.ToInt32(mCOST_PLUS) / 10 * 10).ToString();
                    }

                    C1FlexGrid mGRID;

                    //현재 그룹만 변경
                    if (iONE_GROUP)
                    {
                        for (int cnt = 1; cnt < this.D_GRID.Rows.Count; cnt++)
                        {
                            if (gBASE_CLASS.gmGET_GRID_CHECK(this.D_GRID, cnt, (int)eLIST_KEYWORD.입찰체크))
                            {
                                D_GRID[cnt, (int)eLIST_KEYWORD.가감액] = mCOST_PLUS;
                            }
                        }
                        pmSAVE_KEYWORD_DATA(D_GRID);
                    }
                    else      //모든그룹 변경
                    {
                        for (int pR = 0; pR < this.D_GRID_LIST.Count; pR++)
                        {
                            mGRID = D_GRID_LIST[pR];
                            for (int cnt = 1; cnt < mGRID.Rows.Count; cnt++)
                            {
                                if (gBASE_CLASS.gmGET_GRID_CHECK(mGRID, cnt, (int)eLIST_KEYWORD.입찰체크))
                                {
                                    mGRID[cnt, (int)eLIST_KEYWORD.가감액] = mCOST_PLUS;
                                }
                            }
                        }

                        pmSAVE_KEYWORD_DATA_ALL();
                    }
                }
                else
                {
                    MessageBox.Show("가감액은 10원 부터 최대 1만원 까지, 10원 단위 입니다.", pAPP_NAME);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }


        #region "입찰모드"

        /// <summary>
        /// 자동입찰 시작
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_BID_Click(object sender, EventArgs e)
        {
            // The caption is the run state shared with the timer and the bidding code: "입찰 시작"
            // means stopped and "입찰 중지" means running. Starting sets the running caption first and
            // then calls pmAUTO_BIDDING directly with iFROM_BUTTON true, so the first group is bid
            // without waiting for a timer tick.
            if (this.B_BID.Text == "입찰 시작")
            {
                if (pBOOL_BIDDING == false)
                {
                    this.B_BID.Text = "입찰 중지";
                    pmAUTO_BIDDING(true);
                    return;
                }
                else
                {
                    // pBOOL_BIDDING is still true while an earlier pass runs, for example one the
                    // user stopped that has not yet reached a caption check.
                    MessageBox.Show("이전 입찰이 종료 되지 않았습니다.");

                }
            }
            else
            {
                // Stopping only disables the timer and resets the caption. A pass already inside
                // pmAUTO_BIDDING ends at its next caption check or at its end, where the stopped
                // caption keeps the timer off.
                this.D_TIMER.Enabled = false;
                this.B_BID.Text = "입찰 시작";
                D_PROGRESS.Visible = false;
                pmSTATUS_MSG("입찰을 중지 하였습니다.", true, true);
            }
        }


        /// <summary>
        /// 입찰간격 타이머
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void D_TIMER_Tick(object sender, EventArgs e)
        {
            // D_TIMER ticks every 1000 ms, so pSECOND counts seconds. With pBID_INTERVAL 3, the
            // ticks show 2, 1 and 0 seconds left, and the fourth tick runs the next group. The
            // timer is disabled before pmAUTO_BIDDING because that method pumps messages with
            // DoEvents, and live ticks could start a second pass inside the running one.
            // pmAUTO_BIDDING or pmAUTO_BIDDING_STOP turns it back on.
            pSECOND++;
            if (pSECOND > pBID_INTERVAL)
            {
                pSECOND = 0;
                this.D_TIMER.Enabled = false;
                pmAUTO_BIDDING(false);
            }
            else
            {
                int mTIMER = pBID_INTERVAL - pSECOND;

                // The progress bar counts down: Maximum is the interval and Value the seconds
                // left.
                this.D_PROGRESS.Maximum = pBID_INTERVAL;
                this.D_PROGRESS.Value = mTIMER;

                pmSTATUS_MSG("[" + pNEXT_GROUP_NAME + "] 그룹의 입찰 남은시간 : " + mTIMER.ToString() + "초 입니다.", false, true);
            }
        }


        /// <summary>
        /// 환경설정 닫기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_SETTING_CLOSE_Click(object sender, EventArgs e)
        {
            this.D_SETTING.Visible = false;
        }


        /// <summary>
        /// 환경설정 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_SETTING_Click(object sender, EventArgs e)
        {
            // Toggles the settings panel; BringToFront is needed because the panel shares the tab
            // page with the group and keyword grids.
            if (this.D_SETTING.Visible == true)
            {
                this.D_SETTING.Visible = false;
            }
            else
            {
                this.D_SETTING.Visible = true;
                this.D_SETTING.BringToFront();
            }
        }


        /// <summary>
        /// 모두 입력
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void D_GRID_AUTO_GROUP_CellButtonClick(object sender, RowColEventArgs e)
        {
            // Copies the current row's 입찰간격 to every group after a Yes. Nothing is written to disk
            // here; pmSAVE_KEYWORD_DATA stores 입찰간격 as BIDTIME when a group's grid is next saved.
            // Non-numeric text makes Convert.ToInt32 throw, and this handler has no catch.
            if (e.Col == (int)eLIST_AUTO_GROUP.입찰간격)
            {
                //입찰간격
                
                int pCURR_VAL = Convert.ToInt32(D_GRID_AUTO_GROUP[D_GRID_AUTO_GROUP.Row, (int)eLIST_AUTO_GROUP.입찰간격].ToString());
                string pMSG = "모든그룹의 입찰 간격을 [" + pCURR_VAL.ToString() + "초] 로 변경 하시겠습니까?";

                DialogResult pQUESTION = MessageBox.Show(pMSG, pAPP_NAME, MessageBoxButtons.YesNo);
                if (pQUESTION == DialogResult.Yes)
                {

                    for (int cnt = 1; cnt < D_GRID_AUTO_GROUP.Rows.Count; cnt++)
                    {
                        D_GRID_AUTO_GROUP[cnt, (int)eLIST_AUTO_GROUP.입찰간격] = pCURR_VAL.ToString();
                    }
                }
            }
            else if (e.Col == (int)eLIST_AUTO_GROUP.표본수)
            {
                //표본수
                
                int pCURR_VAL = Convert.ToInt32(D_GRID_AUTO_GROUP[D_GRID_AUTO_GROUP.Row, (int)eLIST_AUTO_GROUP.표본수].ToString());
                // Same for 표본수, which sample bidding reads as the number of keywords to rank per
                // pass; the copied values are not saved to any file here.
                string pMSG = "모든그룹의 표본수를 [" + pCURR_VAL.ToString() + "개] 로 변경 하시겠습니까?";

                DialogResult pQUESTION = MessageBox.Show(pMSG, pAPP_NAME, MessageBoxButtons.YesNo);
                if (pQUESTION == DialogResult.Yes)
                {

                    for (int cnt = 1; cnt < D_GRID_AUTO_GROUP.Rows.Count; cnt++)
                    {
                        D_GRID_AUTO_GROUP[cnt, (int)eLIST_AUTO_GROUP.표본수] = pCURR_VAL.ToString();
                    }
                }
            }
            
        }


        /// <summary>
        /// 모든키워드에 저장
        /// </summary>
        void pmSAVE_KEYWORD_DATA_ALL()
        {
            // Calls pmSAVE_KEYWORD_DATA for each grid in order; an exception from one grid stops
            // the rest, and each caller in this class wraps the call in a try block.
            for (int pR = 0; pR < this.D_GRID_LIST.Count; pR++)
            {
                pmSAVE_KEYWORD_DATA(D_GRID_LIST[pR]);
            }
        }

        /// <summary>
        /// 키워드 설정 저장
        /// </summary>
        void pmSAVE_KEYWORD_DATA(C1FlexGrid iGRID)
        {
            C1FlexGrid mGRID = iGRID;
            string pTAG = iGRID.Tag.ToString();
            string pFILE_NAME = pAPP_PATH_LOG + pTAG + ".kwm";

            string mDATA = "";
            string col_com1 = "";
            string col_keyword = "";
            string col_big_bidtype = "";
            string col_com2 = "";
            string mBIDTYPE_MOBILE = "";
            string mAUTO_INTERVAL = "";
            string mDATA_COST_PLUS = "";

            // The auto-group row is found by Tag in 그룹코드, ignoring case; when no row matches, both
            // header values are written empty.
            int pAUTO_GROUP_ROW_VAL = D_GRID_AUTO_GROUP.FindRow(pTAG, 1, (int)eLIST_AUTO_GROUP.그룹코드, false);
            if (pAUTO_GROUP_ROW_VAL > 0)
            {
                mAUTO_INTERVAL = D_GRID_AUTO_GROUP[pAUTO_GROUP_ROW_VAL, (int)eLIST_AUTO_GROUP.입찰간격].ToString();

                if (gBASE_CLASS.gmGET_GRID_CHECK(D_GRID_AUTO_GROUP, pAUTO_GROUP_ROW_VAL, (int)eLIST_AUTO_GROUP.모바일)==false)
                {
                    mBIDTYPE_MOBILE = "0";
                }
                else
                {
                    mBIDTYPE_MOBILE = "1";
                }
                
            }

            mDATA = "BIDTIME:" + mAUTO_INTERVAL + "\nMOBILE:" + mBIDTYPE_MOBILE + "\n";
            for (int cnt = 1; cnt < iGRID.Rows.Count; cnt++)
            {
                // A null cell in any of the five columns makes ToString throw, and nothing in this
                // method catches it.
                col_keyword = mGRID[cnt, (int)eLIST_KEYWORD.키워드아이디].ToString();
                col_com1 = mGRID[cnt, (int)eLIST_KEYWORD.입찰체크].ToString();
                col_big_bidtype = mGRID[cnt, (int)eLIST_KEYWORD.희망순위].ToString();
                col_com2 = mGRID[cnt, (int)eLIST_KEYWORD.입찰가한도].ToString();
                mDATA_COST_PLUS = mGRID[cnt, (int)eLIST_KEYWORD.가감액].ToString();

                mDATA = mDATA + col_keyword + "||" + col_com1 + "||" + col_big_bidtype + "||" + col_com2 + "||" + mDATA_COST_PLUS + "\n";
            }

            // This runs after every cell edit through D_GRID_AfterEdit as well as from the
            // bulk-change methods and program exit.
            gBASE_CLASS.gmFILE_TEXT_SAVE(pFILE_NAME, mDATA, false);
        }

        


        /// <summary>
        /// 그룹저장
        /// </summary>
        /// <param name="iGRID"></param>
        void pmSAVE_GROUP_DATA(C1FlexGrid iGRID)
        {
            // Saves which groups are ticked for sync as set\<customer ID>.kwm, one line per site
            // row: group ID||동기화 value. pmGET_CAMPAIGN_AND_GROUP reads it back after each account
            // sync to restore the ticks. It shares the folder and the .kwm extension with the
            // per-group files and is told apart only by the ID in the name.
            C1FlexGrid mGRID = iGRID;

            string mDATA = "";
            string col_com1;
            string col_com2;            
            string pFILE_NAME = pAPP_PATH_LOG + this.pVALUE_CUSTOMER_ID + ".kwm";

            for (int cnt = 1; cnt < iGRID.Rows.Count; cnt++)
            {
                col_com1 = mGRID[cnt, (int)eLIST_SITE.그룹아이디].ToString();
                col_com2 = mGRID[cnt, (int)eLIST_SITE.동기화].ToString();

                mDATA = mDATA + col_com1 + "||" + col_com2 + "\n";
            }

            gBASE_CLASS.gmFILE_TEXT_SAVE(pFILE_NAME, mDATA, false);
        }

        /// <summary>
        /// 그리드 수정 저장 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void D_GRID_AfterEdit(object sender, RowColEventArgs e)
        {
            // mVALUE is read before any correction, so each later test compares the typed value,
            // not the corrected one, and the last matching write wins. Example: 123456 is first
            // rounded to 123450, then the over-limit test sets 100000; 65 becomes 60 and then 70.
            string mVALUE = D_GRID[D_GRID.Row, (int)eLIST_KEYWORD.입찰가한도].ToString();

            //희망순위 범위 넘어가지 않도록
            if (e.Col == (int)eLIST_KEYWORD.희망순위)
            {
                // 희망순위 is clamped to 1 through 15; a non-numeric entry makes Convert.ToInt32
                // throw.
                if (Convert.ToInt32(D_GRID[D_GRID.Row, (int)eLIST_KEYWORD.희망순위]) > 15)
                {
                    D_GRID[D_GRID.Row, (int)eLIST_KEYWORD.희망순위] = 15;
                }

                if (Convert.ToInt32(D_GRID[D_GRID.Row, (int)eLIST_KEYWORD.희망순위]) < 1)
                {
                    D_GRID[D_GRID.Row, (int)eLIST_KEYWORD.희망순위] = 1;
                }
            }

            if (e.Col == (int)eLIST_KEYWORD.입찰가한도)
            {
                //최대입찰가 10원 단위
                if (mVALUE.Substring(mVALUE.Length - 1, 1) != "0")
                {
                    D_GRID[D_GRID.Row, (int)eLIST_KEYWORD.입찰가한도] = Convert.ToInt32(mVALUE) / 10 * 10;
                }

                if (Convert.ToInt32(mVALUE) > 100000)
                {
                    D_GRID[D_GRID.Row, (int)eLIST_KEYWORD.입찰가한도] = 100000;
                }

                if (Convert.ToInt32(mVALUE) < 70)
                {
                    D_GRID[D_GRID.Row, (int)eLIST_KEYWORD.입찰가한도] = 70;
                }
            }
            
            // sender is the edited grid, which is saved whether or not a value was corrected.
            pmSAVE_KEYWORD_DATA((C1FlexGrid)sender);            
        }
        
        #endregion
        


        /// <summary>
        /// 잔액정보 갱신
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void D_LB_AUTO_GROUP_Click(object sender, EventArgs e)
        {
            // The label holds the balance text written by pmGET_BIZMONEY, so clicking it refreshes
            // that text on demand.
            pmGET_BIZMONEY(false);
        }

        /// <summary>
        /// 순위팝업 닫기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_CLOSE_RANK_Click(object sender, EventArgs e)
        {
            this.D_PN_RANK.Visible = false;
        }

        /// <summary>
        /// 가격순 정렬하기 ...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void D_GRID_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A press on the 현재입찰가 header toggles the sort, first descending, then ascending.
            // pVALUE_SORT_DESC_COST is one flag shared by every keyword grid and is reset to false
            // when grids are rebuilt, so the direction follows the last press on any grid.
            if (this.D_GRID.MouseCol == (int)eLIST_KEYWORD.현재입찰가 && this.D_GRID.MouseRow == 0)
            {
                if (pVALUE_SORT_DESC_COST == false)
                {
                    this.D_GRID.Sort(SortFlags.Descending, (int)eLIST_KEYWORD.현재입찰가);
                }
                else
                {
                    this.D_GRID.Sort(SortFlags.Ascending, (int)eLIST_KEYWORD.현재입찰가);
                }

                pVALUE_SORT_DESC_COST = !pVALUE_SORT_DESC_COST;
            }
        }


        /// <summary>
        /// 그룹동기화 ...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_SYNC_GROUP_Click(object sender, EventArgs e)
        {
            // Retries the keyword sync until it completes. After an exception it clears
            // pBOOL_PASING, waits five seconds and starts over, re-checking the guards each time.
            // There is no retry limit, so a lasting failure keeps this loop going. The site grid's
            // sync ticks are saved before each attempt.
            while (true)
            {
                if (pBOOL_PASING)
                {
                    return;
                }
                else if (pBOOL_BIDDING)
                {
                    return;
                }
                else if (B_BID.Text == "입찰 중지")
                {
                    MessageBox.Show("입찰중에는 동기화 할 수 없습니다.", pAPP_NAME, MessageBoxButtons.OK);
                    return;
                }

                //그룹 정보 저장 후 키워드 동기화
                pmSAVE_GROUP_DATA(D_GRID_SITE);
                try
                {
                    pmSYNC_KEYWORD_NAVER();
                    // Resize is rerun so the new keyword grids get the height that matches the
                    // current window.
                    Form1_Resize(null, null);
                    pBOOL_PASING = false;
                }
                catch (Exception)
                {
                    // pmSYNC_KEYWORD_NAVER sets pBOOL_PASING at its start, so the flag must be
                    // cleared here, or the guard at the top of the loop would end the retry at
                    // once.
                    pBOOL_PASING = false;
                    gBASE_CLASS.gmTIMER_DOEVENT(5000);
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// 입찰가 텍스트 변경 ...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void I_TXT_PLUS_TextChanged(object sender, EventArgs e)
        {
            //입찰가 기본 입찰폭 설정
            NORRIZO.Properties.Settings.Default["SET_BIDTYPE_PLUS"] = I_TXT_PLUS.Text;
            // Every change, keystroke by keystroke and including changes made by code, is saved to
            // the user settings, which pmINIT reads back at the next start.
            NORRIZO.Properties.Settings.Default.Save();
        }
        
        /// <summary>
        /// 자동입찰 그리드 체인지...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void D_GRID_AUTO_GROUP_AfterEdit(object sender, RowColEventArgs e)
        {            
            // Raises an edited 입찰간격 below pBID_INTERVAL_MIN to that minimum. The current row's
            // interval is read whichever column was edited, so non-numeric text already in 입찰간격
            // makes Convert.ToInt32 throw after any edit on that row.
            int pBID_TYPE_INTEVAL = Convert.ToInt32(D_GRID_AUTO_GROUP[D_GRID_AUTO_GROUP.Row, (int)eLIST_AUTO_GROUP.입찰간격].ToString());

            //입찰간격 제한
            if (pBID_TYPE_INTEVAL < pBID_INTERVAL_MIN)
            {
                D_GRID_AUTO_GROUP[D_GRID_AUTO_GROUP.Row, (int)eLIST_AUTO_GROUP.입찰간격] = pBID_INTERVAL_MIN.ToString();
            }
        }

        /// <summary>
        /// 잔액정보 갱신
        /// </summary>
        /// <param name="iNEW_ID"></param>
        public void pmGET_BIZMONEY(bool iNEW_ID = true)
        {            
            // Posts uid and cid to budget.php and shows used and remaining balance in the
            // group-list label. The reply is read by position: member 0 must be "1", and member 1
            // is an object with bizmoney (remaining) and TodayBizMoney (spent today), both passed
            // through gmFORMAT_PRICE. A result other than 1, or any exception such as unparsable
            // text or a missing member, shows API ERROR with the time instead.
            string mTIME = DateTime.Now.ToString("MM월dd일 HH시mm분ss초");
            string mURL = "";
            string mPOST_DATA = "";
            string mHTML = "";

            try
            {
                //잔액 가져오기
                mURL = this.pVALUE_API_DOMAIN + "budget.php";
                mPOST_DATA = "uid=" + pVALUE_API_ID + "&cid=" + pVALUE_CUSTOMER_ID;
                mHTML = gBASE_CLASS.gmHTTP_REQUEST_POST(mURL, mPOST_DATA);

                JsonObject jsonObject = null;
                JsonTextParser parser = new JsonTextParser();
                jsonObject = parser.Parse(mHTML);

                //결과
                JsonObjectCollection coll = (JsonObjectCollection)jsonObject;
                string mRESULT = (string)coll[0].GetValue();
                if (mRESULT != "1")
                {
                    this.D_LB_AUTO_GROUP.Text = "[ 계정 : " + pVALUE_API_ID + ", 소진액 : API ERROR, 잔액 : API ERROR] " + mTIME;
                    return;
                }

                //데이터
                JsonObjectCollection mDATA = (JsonObjectCollection)coll[1];
                string mLAST_VALUE = mDATA["bizmoney"].GetValue().ToString();           //잔액
                string mUSE_VALUE = mDATA["TodayBizMoney"].GetValue().ToString();           //사용액

                mLAST_VALUE = gBASE_CLASS.gmFORMAT_PRICE(mLAST_VALUE);
                mUSE_VALUE = gBASE_CLASS.gmFORMAT_PRICE(mUSE_VALUE);

                //결과표시
                this.D_LB_AUTO_GROUP.Text = "[ 계정 : " + pVALUE_API_ID + ", 소진액 : " + mUSE_VALUE + ", 잔액 : " + mLAST_VALUE + "] " + mTIME;                
            }
            catch (Exception)
            {
                this.D_LB_AUTO_GROUP.Text = "[ 계정 : " + pVALUE_API_ID + ", 소진액 : API ERROR, 잔액 : API ERROR] " + mTIME;
            }
        }

        /// <summary>
        /// 그룹 리스트 가져오기
        /// </summary>
        public void pmSET_GROUP_LIST()
        {
            // Appends group rows below the campaign rows already in D_GRID_SITE. For each campaign
            // it posts group_list.php and adds one row per group, with 동기화 "0" and the 사이트주소
            // column taken from PcKey, or from MobileKey when PcKey is empty. A reply ending in an
            // empty array is skipped before parsing. A result other than 1 stops the whole method,
            // keeping the rows added so far.
            try
            {
                JsonObject jsonObject;
                JsonTextParser parser = new JsonTextParser();

                //캠페인 갯수만큼
                int cnt = ((C1FlexGrid)this.D_GRID_SITE).Rows.Count;
                // cnt was captured before the loop, so only the campaign rows are visited; group
                // rows appended below them are not revisited.
                for (int i = 1; i < cnt; i++)
                {
                    string gCAMPAIGN_ID = this.D_GRID_SITE[i, (int)eLIST_SITE.캠페인아이디].ToString();
                    string mSITE_NAME = this.D_GRID_SITE[i, (int)eLIST_SITE.캠페인명].ToString();
                    string mTYPE_NAME = this.D_GRID_SITE[i, (int)eLIST_SITE.캠페인타입].ToString();

                    string mURL = pVALUE_API_DOMAIN + "group_list.php";
                    string mPOST_DATA = "uid=" + pVALUE_API_ID + "&cid=" + pVALUE_CUSTOMER_ID + "&campid=" + gCAMPAIGN_ID;
                    string mHTML = gBASE_CLASS.gmHTTP_REQUEST_POST(mURL, mPOST_DATA);

                    //검색결과가 있을때만
                    if (mHTML.IndexOf(":[]}") < 0)
                    {
                        jsonObject = parser.Parse(mHTML);

                        JsonObjectCollection coll = (JsonObjectCollection)jsonObject;
                        string mRESULT = (string)coll[0].GetValue();
                        if (mRESULT != "1")
                        {
                            pmSTATUS_MSG("API ERROR.", true, true);
                            return;
                        }

                        JsonArrayCollection UserListArray = (JsonArrayCollection)coll[1];
                        for (int j = 0; j < UserListArray.Count; j++)
                        {
                            JsonObjectCollection mData = (JsonObjectCollection)UserListArray[j];

                            string mGROUP_ID = (string)mData["GroupID"].GetValue();
                            string mGROUP_NAME = (string)mData["GroupName"].GetValue();
                            string mKEYWORD_COST = (string)mData["PcKey"].GetValue();

                            if (mKEYWORD_COST == "")
                            {
                                mKEYWORD_COST = (string)mData["MobileKey"].GetValue();
                            }

                            // Positions follow eLIST_SITE; 번호 is left null and filled after the
                            // caller sorts the list.
                            string[] mLIST = new string[] { null, null, mSITE_NAME, mKEYWORD_COST, mGROUP_NAME, "0", gCAMPAIGN_ID, mGROUP_ID, null, mTYPE_NAME };                            
                            this.D_GRID_SITE.AddItem(mLIST);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.ToString(), pAPP_NAME);
            }
        }

        /// <summary>
        /// 캠페인 & 그룹 리스트 불러오기
        /// </summary>
        void pmGET_CAMPAIGN_AND_GROUP()
        {
            // Rebuilds D_GRID_SITE as a sorted list of groups for the logged-in customer. Campaign
            // rows go in first, pmSET_GROUP_LIST appends group rows below them, and the first mCNT
            // rows, the campaigns, are then removed. Example: 2 campaigns with 3 and 1 groups give
            // rows 1–2 for campaigns and 3–6 for groups; removing 2 rows leaves the 4 groups,
            // sorted by name and numbered 1–4. Saved ticks are then restored and the balance
            // refreshed.
            string gCAMPAIGN_ID;
            string mSITE_NAME;
            string mURL = "";
            int mCNT = 0;

            try
            {
                //첫번째 로우 초기화
                this.pBOOL_PASING = true;
                pmSTATUS_MSG("동기화 중입니다. 잠시만 기다려 주세요.", false);

                // Redraw is off during the bulk changes; every exit path below turns it back on
                // and clears pBOOL_PASING.
                this.D_GRID_SITE.Rows.RemoveRange(1, this.D_GRID_SITE.Rows.Count - 1);
                this.D_GRID_SITE.Redraw = false;

                //계정용 도메인 설정
                mURL = pVALUE_API_DOMAIN + "campaign_list.php";
                string mPOST_DATA = "uid=" + pVALUE_API_ID + "&cid=" + pVALUE_CUSTOMER_ID;
                string mJSON = gBASE_CLASS.gmHTTP_REQUEST_POST(mURL, mPOST_DATA);

                JsonObject jsonObject = null;
                JsonTextParser parser = new JsonTextParser();
                jsonObject = parser.Parse(mJSON);


                JsonObjectCollection coll = (JsonObjectCollection)jsonObject;
                string mRESULT = (string)coll[0].GetValue();
                if (mRESULT != "1")
                {
                    pmSTATUS_MSG("API ERROR.", true, true);

                    //네이버 api 호출에 실패
                    if (this.pBOOL_BIDDING == true)
                    {
                        // When the campaign call fails while a bidding pass is active, the bidding
                        // warning is shown as well.
                        MessageBox.Show(this, "입찰중에는 동기화 할 수 없습니다.", pAPP_NAME, MessageBoxButtons.OK);
                    }
                    this.D_GRID_SITE.Redraw = true;
                    this.pBOOL_PASING = false;
                    return;
                }

                JsonArrayCollection UserListArray = (JsonArrayCollection)coll[1];
                for (int i = 0; i < UserListArray.Count; i++)
                {
                    JsonObjectCollection mData = (JsonObjectCollection)UserListArray[i];

                    gCAMPAIGN_ID = (string)mData["campaignID"].GetValue();
                    mSITE_NAME = (string)mData["campaignName"].GetValue();
                    string mTYPE_NAME = (string)mData["campaignType"].GetValue();

                    // Campaign rows carry only name, ID and type; pmSET_GROUP_LIST reads 캠페인아이디,
                    // 캠페인명 and 캠페인타입 from them.
                    string[] mLIST = new string[] { null, null, mSITE_NAME, null, null, null, gCAMPAIGN_ID, null, null, mTYPE_NAME };
                    this.D_GRID_SITE.AddItem(mLIST);
                    mCNT++;
                }

                //캠페인별 그룹 리스트 가져오기
                pmSET_GROUP_LIST();

                //캠페인 로우 제거 후 그룹 리스트 정렬
                this.D_GRID_SITE.Rows.RemoveRange(1, mCNT);
                // Rows 1 through mCNT are exactly the campaign rows, because group rows were only
                // appended after them.
                this.D_GRID_SITE.Sort(SortFlags.Ascending, (int)eLIST_SITE.그룹명);

                for (int i = 1; i < this.D_GRID_SITE.Rows.Count; i++)
                {
                    this.D_GRID_SITE[i, (int)eLIST_SITE.번호] = i.ToString();
                }

                pmSTATUS_MSG("계정 동기화 완료. 입찰할 그룹을 체크 하시고, [그룹 동기화] 버튼을 클릭하세요.", false);
                this.D_GRID_SITE.Redraw = true;
                this.pBOOL_PASING = false;

                //로그인창 닫기
                this.D_PN_LOGIN.Visible = false;

                //저장 경로 있는지 체크하기
                DirectoryInfo mDIRECTORY = new DirectoryInfo(pAPP_PATH_LOG);
                // The set folder is created on first use, before any .kwm file is read or written.
                if (mDIRECTORY.Exists == false)
                {
                    mDIRECTORY.Create();
                }

                //자동 입찰 리스트 가져오기
                string mSAVE_DATA = "";
                gBASE_CLASS.gmFILE_TEXT_OPEN(pAPP_PATH_LOG + pVALUE_CUSTOMER_ID + ".kwm", out mSAVE_DATA);
                // The whitespace split yields one entry per line; Length - 1 skips the empty piece
                // after the final line break.
                string[] mAUTO_LIST = mSAVE_DATA.Split();

                for (int i = 0; i < mAUTO_LIST.Length - 1; i++)
                {
                    string mGROUP_ID = gBASE_CLASS.gmTEXT_PASING(mAUTO_LIST[i].ToString(), "", "||");
                    // The group ID written first on each line by pmSAVE_GROUP_DATA is looked up in
                    // 그룹아이디. Saved groups that no longer exist are skipped, and new groups keep
                    // "0".
                    int mROW = this.D_GRID_SITE.FindRow(mGROUP_ID, 1, (int)eLIST_SITE.그룹아이디, true);

                    if (mROW > 0)
                    {
                        //동기화 체크
                        string mSYNC_CHECK = gBASE_CLASS.gmTEXT_PASING2(mAUTO_LIST[i].ToString(), "||", "||", 1, false);
                        this.D_GRID_SITE[mROW, (int)eLIST_SITE.동기화] = mSYNC_CHECK;
                    }
                }


                pmGET_BIZMONEY(false);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.ToString(), pAPP_NAME);                
                this.D_GRID_SITE.Redraw = true;
                this.pBOOL_PASING = false;
            }
        }

        /// <summary>
        /// 선택한 그룹의 키워드 동기화
        /// </summary>
        void pmSYNC_KEYWORD_NAVER()
        {
            // Builds one keyword grid per ticked group. Old grids are removed and disposed and the
            // auto-group list is cleared. For each ticked row in D_GRID_SITE the keyword list is
            // fetched (shop_list.php for SHOPPING campaigns, keyword_list.php otherwise), copied
            // into a new grid made from the D_GRID_BASE template, merged with the group's saved
            // .kwm settings and listed in D_GRID_AUTO_GROUP. Exceptions are not caught here;
            // B_SYNC_GROUP_Click retries the whole sync.
            string gKEYWORD_ID;
            string gKEYWORD_NAME;
            string gDISPLAY;
            string gBIDPRICE;
            string gMAX_DEPTH;
            string gSITE_URL;
            string gTYPE_NAME;
            string gGROUP_ID;
            string gDATA_GROUP_NAME;
            string gCAMPAIGN_ID;
            string gCAMPAIGN_NAME;
            int mCNT = 0;
            int pROW_NUM = 0;

            JsonObject jsonObject;
            JsonTextParser parser = new JsonTextParser();

            //첫번째 로우 초기화
            this.pBOOL_PASING = true;

            //키워드 그리드 클리어
            for (int pR = 0; pR < this.D_GRID_LIST.Count; pR++)
            {
                this.D_TAB_PAGE2.Controls.Remove(D_GRID_LIST[pR]);
                D_GRID_LIST[pR].Dispose();
            }
            // After clearing, list indexes restart at 0, which is why every 연결그리드 value is rebuilt
            // below.
            D_GRID_LIST.Clear();

            // The header sort toggle starts again at descending for the new grids.
            pVALUE_SORT_DESC_COST = false;

            this.D_GRID_AUTO_GROUP.Rows.RemoveRange(1, this.D_GRID_AUTO_GROUP.Rows.Count - 1);
            
            // Maximum counts the header row too, and the check below keeps Value from passing it.
            D_PROGRESS.Maximum = this.D_GRID_SITE.Rows.Count;
            D_PROGRESS.Value = 0;
            D_PROGRESS.Visible = true;
                        

            for (int i = 1; i < this.D_GRID_SITE.Rows.Count; i++)
            {                
                // DoEvents keeps the window painting between requests; it also lets clicks run,
                // and the pBOOL_PASING guards in the sync buttons turn those away.
                System.Windows.Forms.Application.DoEvents();
                if (D_PROGRESS.Value < D_PROGRESS.Maximum)
                {
                    D_PROGRESS.Value = D_PROGRESS.Value + 1;
                }

                this.D_GRID_SITE[i, (int)eLIST_SITE.연결그리드] = null;

                if (this.gBASE_CLASS.gmGET_GRID_CHECK(D_GRID_SITE, i, (int)eLIST_SITE.동기화))
                {
                    pROW_NUM = 0;
                    gCAMPAIGN_ID = this.D_GRID_SITE[i, (int)eLIST_SITE.캠페인아이디].ToString();
                    gCAMPAIGN_NAME = this.D_GRID_SITE[i, (int)eLIST_SITE.캠페인명].ToString();
                    gSITE_URL = this.D_GRID_SITE[i, (int)eLIST_SITE.사이트주소].ToString();
                    gGROUP_ID = this.D_GRID_SITE[i, (int)eLIST_SITE.그룹아이디].ToString();
                    gDATA_GROUP_NAME = this.D_GRID_SITE[i, (int)eLIST_SITE.그룹명].ToString();
                    gTYPE_NAME = this.D_GRID_SITE[i, (int)eLIST_SITE.캠페인타입].ToString();

                    // pVALUE_SITE_URL ends up as the address of the last ticked group;
                    // D_GRID_MouseClick uses it to mark the site in rank lists for every group.
                    pVALUE_SITE_URL = gSITE_URL;

                    pmSTATUS_MSG("[" + gDATA_GROUP_NAME + "] 그룹 동기화 중입니다.");

                    string mURL;
                    string mPOST_DATA;
                    string mJSON;

                    if (gTYPE_NAME == "SHOPPING")
                    {
                        //쇼핑 키워드 리스트 가져오기
                        mURL = this.pVALUE_API_DOMAIN + "shop_list.php";
                        mPOST_DATA = "uid=" + pVALUE_API_ID + "&cid=" + pVALUE_CUSTOMER_ID + "&gid=" + gGROUP_ID;
                        mJSON = gBASE_CLASS.gmHTTP_REQUEST_POST(mURL, mPOST_DATA);
                    }
                    else
                    {
                        //일반 파워링크
                        mURL = this.pVALUE_API_DOMAIN + "keyword_list.php";
                        mPOST_DATA = "uid=" + pVALUE_API_ID + "&cid=" + pVALUE_CUSTOMER_ID + "&gid=" + gGROUP_ID;
                        mJSON = gBASE_CLASS.gmHTTP_REQUEST_POST(mURL, mPOST_DATA);
                    }   

                    //검색결과가 있을때만
                    if (mJSON.IndexOf(":[]}") < 0)
                    {
                        // Only replies not ending in an empty array reach here. A group without
                        // keywords gets no grid and no auto-group row, so mCNT counts only groups
                        // that have keywords.
                        jsonObject = parser.Parse(mJSON);

                        JsonObjectCollection coll = (JsonObjectCollection)jsonObject;
                        string mRESULT = (string)coll[0].GetValue();
                        if (mRESULT != "1")
                        {
                            pmSTATUS_MSG("API ERROR.", true, true);
                            this.pBOOL_PASING = false;
                            return;
                        }

                        //그룹 건수
                        mCNT++;

                        //그룹별 키워드 그리드 생성
                        D_GRID = new C1FlexGrid();
                        // The new grid's position in D_GRID_LIST is mCNT − 1, stored below as
                        // 연결그리드, so the first group with keywords gets 0.
                        D_GRID_LIST.Add(D_GRID);

                        // Tag is the group ID; it names the group's .kwm file and is matched in
                        // pmSETTING_LOAD_FROM_MASTER.
                        this.D_GRID.Tag = gGROUP_ID;
                        this.D_GRID.Visible = false;

                        // Adding the grid to the tab page's Controls makes the page its parent.
                        this.D_GRID.Parent = this;
                        this.D_TAB_PAGE2.Controls.Add(D_GRID);

                        //숨긴 기본그리드 카피해오기
                        gBASE_CLASS.gmCOPY_FLEXGRID(this.D_GRID_BASE, this.D_GRID);
                               
                        // Handlers are attached per grid because grids are created at run time.
                        // They act on the D_GRID field rather than on sender, except AfterEdit,
                        // which saves sender.
                        this.D_GRID.Click += new System.EventHandler(this.D_GRID_Click);
                        this.D_GRID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.D_GRID_MouseDown);
                        this.D_GRID.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.D_GRID_CellButtonClick);
                        this.D_GRID.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.D_GRID_AfterEdit);
                        this.D_GRID.DoubleClick += new System.EventHandler(this.D_GRID_DoubleClick);
                        this.D_GRID.MouseClick += new System.Windows.Forms.MouseEventHandler(this.D_GRID_MouseClick);

                        // Rows copied from the template are dropped, keeping only the header.
                        this.D_GRID.Rows.RemoveRange(1, this.D_GRID.Rows.Count - 1);

                        JsonArrayCollection UserListArray = (JsonArrayCollection)coll[1];
                        for (int j = 0; j < UserListArray.Count; j++)
                        {
                            JsonObjectCollection mData = (JsonObjectCollection)UserListArray[j];

                            pROW_NUM++;

                            if (gTYPE_NAME == "SHOPPING")
                            {
                                gKEYWORD_NAME = (string)mData["ProductName"].GetValue();
                                gKEYWORD_ID = (string)mData["KeywordID"].GetValue();
                                gDISPLAY = (string)mData["Display"].GetValue();
                                gBIDPRICE = (string)mData["Bid"].GetValue();
                                // Shopping items have no MaxDepth, so 노출가능 gets "0".
                                gMAX_DEPTH = "0";
                            }
                            else
                            {
                                gKEYWORD_NAME = (string)mData["keyword"].GetValue();
                                gKEYWORD_ID = (string)mData["KeywordID"].GetValue();
                                gDISPLAY = (string)mData["Display"].GetValue();
                                gBIDPRICE = (string)mData["Bid"].GetValue();
                                gMAX_DEPTH = (string)mData["MaxDepth"].GetValue();
                            }

                            // Positions follow eLIST_KEYWORD: 입찰체크 "true", 번호, 키워드명, 키워드상태 from
                            // Display, empty 노출수, 현재예상순위 "0", 현재입찰가 from Bid, 노출가능, 희망순위 "1",
                            // 입찰가한도 "10,000", 키워드아이디, 마지막입찰가 "0", 순위입찰여부 "0" and 가감액 "10". 일등횟수
                            // lies past the end of this array and gets nothing.
                            string[] mCOLS = new string[] { null, "true", pROW_NUM.ToString(), gKEYWORD_NAME, gDISPLAY, "", "0", gBIDPRICE.ToString(), gMAX_DEPTH, "1", "10,000", gKEYWORD_ID, "0", "0", "10" };
                            this.D_GRID.AddItem(mCOLS);
                        }

                        this.D_GRID.BringToFront();
                        this.D_GRID.Visible = true;
                        // Sorting by name changes the row order, so 번호 is rewritten 1 to n
                        // afterwards.
                        this.D_GRID.Sort(SortFlags.Ascending, (int)eLIST_KEYWORD.키워드명);

                        for (int j = 1; j < this.D_GRID.Rows.Count; j++)
                        {
                            this.D_GRID[j, (int)eLIST_KEYWORD.번호] = j.ToString();
                        }

                        //저장 경로 있는지 체크하기
                        DirectoryInfo mDIRECTORY = new DirectoryInfo(pAPP_PATH_LOG);
                        if (mDIRECTORY.Exists == false)
                        {
                            mDIRECTORY.Create();
                        }

                        //저장된 키워드 설정 불러오기
                        string mSAVE_DATA = "";
                        // Saved settings overwrite the defaults above for keywords still present;
                        // keywords missing from the file keep the defaults.
                        gBASE_CLASS.gmFILE_TEXT_OPEN(pAPP_PATH_LOG + gGROUP_ID + ".kwm", out mSAVE_DATA);
                        string[] mSAVE_LIST = mSAVE_DATA.Split();

                        // The default interval is the current pBID_INTERVAL: 3 at start, or the
                        // interval of the group bid most recently.
                        string mBID_INTERVAL = pBID_INTERVAL.ToString();
                        string mBIDTYPE_MOBILE = "";

                        for (int j = 0; j < mSAVE_LIST.Length - 1; j++)
                        {
                            //입찰간격
                            if (j == 0)
                            {
                                // The first two lines are read by position as BIDTIME and MOBILE;
                                // an empty BIDTIME falls back to the default.
                                mBID_INTERVAL = gBASE_CLASS.gmTEXT_PASING2(mSAVE_LIST[j].ToString(), "BIDTIME:", "", 1, false);
                                if (mBID_INTERVAL == "")
                                {
                                    mBID_INTERVAL = pBID_INTERVAL.ToString();
                                }
                            }

                            //모바일 여부
                            if (j == 1)
                            {
                                mBIDTYPE_MOBILE = gBASE_CLASS.gmTEXT_PASING2(mSAVE_LIST[j].ToString(), "MOBILE:", "", 1, false);
                            }

                            string mKEYWORD_ID = gBASE_CLASS.gmTEXT_PASING(mSAVE_LIST[j].ToString(), "", "||");
                            // Keyword lines are matched by ID, case-sensitively, so the saved
                            // order does not matter and IDs no longer in the group are ignored.
                            int mROW = this.D_GRID.FindRow(mKEYWORD_ID, 1, (int)eLIST_KEYWORD.키워드아이디, true);
                            if (mROW > 0)
                            {
                                string mCHECK = gBASE_CLASS.gmTEXT_PASING2(mSAVE_LIST[j].ToString(), "||", "||", 1, false);
                                this.D_GRID[mROW, (int)eLIST_KEYWORD.입찰체크] = mCHECK;

                                string mRANK_HOPE = gBASE_CLASS.gmTEXT_PASING2(mSAVE_LIST[j].ToString(), "||", "||", 2, false);
                                this.D_GRID[mROW, (int)eLIST_KEYWORD.희망순위] = mRANK_HOPE;

                                string mCOST_MAX = gBASE_CLASS.gmTEXT_PASING2(mSAVE_LIST[j].ToString(), "||", "||", 3, false);
                                this.D_GRID[mROW, (int)eLIST_KEYWORD.입찰가한도] = mCOST_MAX;

                                string mCOST_PLUS = gBASE_CLASS.gmTEXT_PASING2(mSAVE_LIST[j].ToString(), "||", "", 4, false);
                                this.D_GRID[mROW, (int)eLIST_KEYWORD.가감액] = mCOST_PLUS;
                            }
                        }

                        //자동입찰 그룹 리스트 추가
                        string[] mAUTO_LIST = new string[] { null, mCNT.ToString(), gCAMPAIGN_NAME, gDATA_GROUP_NAME, pROW_NUM.ToString(), true.ToString(), mBID_INTERVAL, gCAMPAIGN_ID, gGROUP_ID, "", (mCNT - 1).ToString(), "", "", gSITE_URL, mBIDTYPE_MOBILE, "0" };
                        // Positions follow eLIST_AUTO_GROUP: 번호 mCNT, 사이트명 the campaign name, 그룹명,
                        // 키워드수 the keyword count, 입찰여부 "True", 입찰간격, 사이트아이디 the campaign ID, 그룹코드
                        // the group ID, an empty 사이트안씀, 연결그리드 mCNT − 1, empty 입찰개수 and 최근입찰시간,
                        // 사이트주소, 모바일 from the file, and 표본수 "0".
                        this.D_GRID_AUTO_GROUP.AddItem(mAUTO_LIST);
                    }
                }
            }

            this.D_TAB_PAGE2.Show();

            pmSTATUS_MSG("선택한 그룹의 동기화를 완료했습니다.");

            D_PROGRESS.Visible = false;

            this.pBOOL_PASING = false;
        }
                

        /// <summary>
        /// 키워드 순위 확인
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void D_GRID_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Right-clicking a keyword name shows its rank history; any other click hides the
            // panel. The reply to the SET_RANK_LOG_URL request is JSON whose member 2 holds ChkDTM
            // and, at its position 1, the ranked entries. Each entry is listed with its 1-based
            // position, and entries contained in pVALUE_SITE_URL are marked with stars. A reply
            // without the text "Rank" leaves the list empty.
            if (e.Button.Equals(System.Windows.Forms.MouseButtons.Right) && this.D_GRID.MouseCol == (int)eLIST_KEYWORD.키워드명)
            {
                string pKEYWORD = this.D_GRID[this.D_GRID.MouseRow, (int)eLIST_KEYWORD.키워드명].ToString();

                this.D_PN_RANK.Visible = true;
                this.D_PN_RANK.BringToFront();
                this.D_RANK_KEYWORD.Text = pKEYWORD;

                string mURL = NORRIZO.Properties.Settings.Default.SET_RANK_LOG_URL + gBASE_CLASS.gmURL_ENCODE(pKEYWORD);
                string mHTML = gBASE_CLASS.gmHTTP_REQUEST_GET(mURL);

                this.D_TEXT_RANK.Text = "";
                if (mHTML.IndexOf("Rank") < 0)
                {
                    //오류발생, 노출 순위를 가져오지 못했습니다.
                    this.D_TEXT_RANK.Text = "";
                    return;
                }

                JsonTextParser parser = new JsonTextParser();
                JsonObject jsonObject = parser.Parse(mHTML);

                JsonObjectCollection coll = (JsonObjectCollection)jsonObject;
                for (int i = 0; i < coll.Count; i++)
                {
                    // Only member 2 of the reply is used; the other members are passed over.
                    if (i == 2)
                    {
                        JsonObjectCollection mRANK = (JsonObjectCollection)coll[i];
                        string pDATE_TIME = (string)mRANK["ChkDTM"].GetValue();

                        this.D_RANK_KEYWORD.Text = this.D_RANK_KEYWORD.Text + "  " + pDATE_TIME;

                        JsonObjectCollection mUSER = (JsonObjectCollection)mRANK[1];
                        for (int cnt = 0; cnt < mUSER.Count; cnt++)
                        {
                            // The test is whether the stored site address contains the entry text,
                            // so an entry "abc" is marked whenever the address includes "abc".
                            if (pVALUE_SITE_URL.IndexOf((string)mUSER[cnt].GetValue()) > -1)
                            {
                                this.D_TEXT_RANK.Text = this.D_TEXT_RANK.Text + (cnt + 1).ToString() + " : ★☆★☆ " + (string)mUSER[cnt].GetValue() + " ★☆★☆\r\n";
                            }
                            else
                            {
                                this.D_TEXT_RANK.Text = this.D_TEXT_RANK.Text + (cnt + 1).ToString() + " : " + (string)mUSER[cnt].GetValue() + "\r\n";
                            }
                        }
                    }
                }
            }
            else
            {
                this.D_PN_RANK.Visible = false;
            }
        }

        /// <summary>
        /// 자동입찰
        /// </summary>
        /// <param name="iFROM_BUTTON"></param>
        void pmAUTO_BIDDING(bool iFROM_BUTTON)
        {
            // Bids one group per call. It finds the next ticked row of D_GRID_AUTO_GROUP after
            // pBID_ROW and refreshes that group's bids and 키워드상태 from keyword_list.php. It then
            // computes new bids by the selected mode (limit, external rank, API rank display or
            // sample), caps them at each keyword's 입찰가한도, posts the changed bids in batches of ten
            // and restarts D_TIMER unless stopped. The while loop only skips unticked rows; each
            // pass ends in return, while break leads to pmAUTO_BIDDING_STOP.
            int LINK_ROW;
            int PCNT = 0;
            int PSAVE_CNT;
            int PCURR_COST;
            int PTARGET_COST;
            int PBID_TYPE_TARGET_COST;
            int PTARGET_RANK;
            int mMAX_GRID_ROW;
            int mMIN_COST = 0;
            int PCURR_NUM;
            int DATA_EXAMPLE_COUNT;
            int jCnt_end = 0;
            int mNDATE = 0;
            string PGID;
            string PGROUP;
            string PKEYWORD_COUNT;
            string PKEYWORD;
            string PKID;
            string PRANK;
            string PBID;
            string PKEYWORD_STATE;
            string pDATA_SITE_ADDRESS;
            string pDATA_BID_TYPE_MOBILE;
            string mRESULT = "";
            string NDATE = "";
            string mERR_NUM = "0";
            string mURL;
            string mPOST_DATA;
            string mJSON;
            string mRESULT_JSON;
            JsonObject jsonObject;
            JsonTextParser parser = new JsonTextParser();
            JsonObjectCollection coll;
            JsonArrayCollection UserListArray;
            C1FlexGrid mGRID;

            //기본 가감액
            int PBID_TYPE_BASE = gBASE_CLASS.gmLONG(I_TXT_PLUS.Text);
            // The shared increment is at least 10. A lower value, including 0 for text gmLONG
            // reads as 0, is replaced and the box rewritten, which also saves the setting.
            if (PBID_TYPE_BASE < 10)
            {
                PBID_TYPE_BASE = 10;
                I_TXT_PLUS.Text = "10";
            }

            //입찰 방식
            bool mAPI_RANK = false;
            // The mode flags are read once per call; 한도입찰 and the API-rank end check are read from
            // the controls later in the pass.
            if (B_API_RANK.Checked)
            {
                mAPI_RANK = true;
            }
            bool mRANK_MODE = false;
            if (B_RANK_MODE.Checked)
            {
                mRANK_MODE = true;
            }
            bool mSAMPLE_BID = false;
            if (B_CK_SAMPLEBID.Checked)
            {
                mSAMPLE_BID = true;
            }

            //셀 스타일
            CellStyle mCELL_STYLE_BASE = D_GRID_BASE.Styles.Add("mCELL_STYLE_BASE");
            // Styles are registered on D_GRID_BASE on every call and assigned to cell ranges of
            // the group grid: white for reset, pink for over the limit, bold pink for bids at the
            // limit, bold white for sent bids, yellow for the row being ranked and aqua for
            // API-rank cells.
            mCELL_STYLE_BASE.BackColor = Color.White;
            CellStyle pCELL_STYLE_LIMIT = D_GRID_BASE.Styles.Add("pCELL_STYLE_LIMIT");
            pCELL_STYLE_LIMIT.BackColor = Color.LightPink;
            CellStyle pCELL_STYLE_LIMIT2 = D_GRID_BASE.Styles.Add("pCELL_STYLE_LIMIT2");
            pCELL_STYLE_LIMIT2.BackColor = Color.LightPink;
            pCELL_STYLE_LIMIT2.Font = new Font(this.Font, FontStyle.Bold);
            CellStyle mCELL_STYLE_BID = D_GRID_BASE.Styles.Add("mCELL_STYLE_BID");
            mCELL_STYLE_BID.BackColor = Color.White;
            mCELL_STYLE_BID.Font = new Font(this.Font, FontStyle.Bold);
            CellStyle mCELL_STYLE_ROW = D_GRID_BASE.Styles.Add("mCELL_STYLE_ROW");
            mCELL_STYLE_ROW.BackColor = Color.Yellow;
            CellStyle mCELL_STYLE_ROW2 = D_GRID_BASE.Styles.Add("mCELL_STYLE_ROW2");
            mCELL_STYLE_ROW2.BackColor = Color.Aqua;

            while (true)
            {
                //자동입찰 여부 확인
                if (this.gBASE_CLASS.gmFLEXGRID_CHECK_TRUE(D_GRID_AUTO_GROUP, (int)eLIST_AUTO_GROUP.입찰여부) == false)
                {
                    // With no ticked group at all, the caption is reset before the break, so
                    // pmAUTO_BIDDING_STOP does not restart the timer.
                    this.B_BID.Text = "입찰 시작";
                    MessageBox.Show(this, "자동 입찰 그룹 리스트에서 입찰할 그룹을 체크 해 주세요.", pAPP_NAME);
                    break;
                }

                //다음 입찰 그룹
                pBID_ROW++;
                // pBID_ROW persists between calls and wraps past the last row to 1: with three
                // groups (Rows.Count 4), row 3 moves to 4 and wraps to 1.
                if (pBID_ROW >= this.D_GRID_AUTO_GROUP.Rows.Count)
                {
                    pBID_ROW = 1;
                }

                //버튼으로 입찰 시작일 경우
                if (this.B_CK_ONCE_BIDDING.Checked)
                {
                    // A button start in once mode restarts from the first group instead of
                    // continuing after the group bid most recently.
                    if (iFROM_BUTTON)
                    {
                        pBID_ROW = 1;
                    }
                }

                try
                {
                    // pBOOL_BIDDING blocks syncs and a new button start until this pass returns.
                    this.pBOOL_BIDDING = true;

                    //입찰 체크가 안된 그룹은 건너뛰기
                    if (gBASE_CLASS.gmGET_GRID_CHECK(this.D_GRID_AUTO_GROUP, pBID_ROW, (int)eLIST_AUTO_GROUP.입찰여부) == false)
                    {
                        // Clearing iFROM_BUTTON before continue stops the once-mode reset above
                        // from sending the loop back to row 1 each time; without it, an unticked
                        // row 1 would repeat forever. The tick check at the top ensures some row
                        // is ticked, so the search ends.
                        iFROM_BUTTON = false;
                        continue;
                    }

                    pDATA_SITE_ADDRESS = this.D_GRID_AUTO_GROUP[pBID_ROW, (int)eLIST_AUTO_GROUP.사이트주소].ToString();
                    PGID = this.D_GRID_AUTO_GROUP[pBID_ROW, (int)eLIST_AUTO_GROUP.그룹코드].ToString();
                    PGROUP = this.D_GRID_AUTO_GROUP[pBID_ROW, (int)eLIST_AUTO_GROUP.그룹명].ToString();
                    // 연결그리드 is the index into D_GRID_LIST assigned during group sync.
                    LINK_ROW = Convert.ToInt32(this.D_GRID_AUTO_GROUP[pBID_ROW, (int)eLIST_AUTO_GROUP.연결그리드]);
                    // The group's own interval becomes pBID_INTERVAL, which D_TIMER_Tick counts
                    // toward before the next group; it is raised to pBID_INTERVAL_MIN when lower.
                    pBID_INTERVAL = Convert.ToInt32(this.D_GRID_AUTO_GROUP[pBID_ROW, (int)eLIST_AUTO_GROUP.입찰간격]);
                    PKEYWORD_COUNT = this.D_GRID_AUTO_GROUP[pBID_ROW, (int)eLIST_AUTO_GROUP.키워드수].ToString();

                    //표본수
                    DATA_EXAMPLE_COUNT = Convert.ToInt32(this.D_GRID_AUTO_GROUP[pBID_ROW, (int)eLIST_AUTO_GROUP.표본수]);

                    //입찰간격 최소값
                    if (pBID_INTERVAL < pBID_INTERVAL_MIN)
                    {
                        pBID_INTERVAL = pBID_INTERVAL_MIN;
                    }

                    //PC, 모바일 구분
                    if (this.gBASE_CLASS.gmGET_GRID_CHECK(D_GRID_AUTO_GROUP, pBID_ROW, (int)eLIST_AUTO_GROUP.모바일) == false)
                    {
                        // The area code sent to the rank server is PL when the group's 모바일 box is
                        // unticked and MPL when it is ticked; sample mode also uses it to choose
                        // 16 or 6 for unranked keywords.
                        pDATA_BID_TYPE_MOBILE = "PL";
                    }
                    else
                    {
                        pDATA_BID_TYPE_MOBILE = "MPL";
                    }

                    pmSTATUS_MSG("[" + PGROUP + "] 그룹 입찰중입니다.", true, true);

                    //자동입찰 그룹 선택하기
                    this.D_GRID_AUTO_GROUP.Row = pBID_ROW;
                    // Selecting the row and calling the click handler makes this group's grid
                    // current and visible, as a user click would.
                    this.D_GRID_AUTO_GROUP_Click("", null);

                    mGRID = D_GRID_LIST[LINK_ROW];
                    mMAX_GRID_ROW = mGRID.Rows.Count;

                    //계산범위 체크 설정
                    D_PROGRESS.Maximum = mMAX_GRID_ROW - 1;
                    // Progress runs over the group's keyword rows, header excluded.
                    D_PROGRESS.Value = 0;
                    D_PROGRESS.Visible = true;

                    //입찰할 키워드가 없으면 종료
                    if (this.gBASE_CLASS.gmFLEXGRID_CHECK_TRUE(mGRID, (int)eLIST_KEYWORD.입찰체크) == false)
                    {
                        // This goes to pmAUTO_BIDDING_STOP. pBID_ROW has already moved on, so the
                        // next timer run takes the following group. In once mode, when no checked
                        // group follows, the caption goes idle so the timer is not restarted.
                        if (B_CK_ONCE_BIDDING.Checked && this.gBASE_CLASS.gmFLEXGRID_CHECK_TRUE(D_GRID_AUTO_GROUP, (int)eLIST_AUTO_GROUP.입찰여부, pBID_ROW + 1) == false)
                        {
                            this.B_BID.Text = "입찰 시작";
                        }
                        break;
                    }

                    // 키워드명 through 노출가능 get the white style back, clearing the colours of the
                    // previous pass.
                    CellRange pRANGE = mGRID.GetCellRange(1, (int)eLIST_KEYWORD.키워드명, mMAX_GRID_ROW - 1, (int)eLIST_KEYWORD.노출가능);
                    pRANGE.Style = mCELL_STYLE_BASE;

                    pRANGE = mGRID.GetCellRange(1, (int)eLIST_KEYWORD.키워드상태, mMAX_GRID_ROW - 1, (int)eLIST_KEYWORD.키워드상태);
                    // 키워드상태 is blanked so that keywords keyword_list.php no longer returns keep an
                    // empty status and are skipped by the On filters below.
                    mGRID.SetData(pRANGE, "");

                    //마지막입찰가, 일등횟수 리셋
                    if (iFROM_BUTTON)
                    {
                        // A button start zeroes 마지막입찰가 and 일등횟수 in every grid. For this group, the
                        // keyword_list step below sets 마지막입찰가 again for matched keywords; in other
                        // groups the zeros stay until their own pass.
                        for (int i = 0; i < this.D_GRID_LIST.Count; i++)
                        {
                            for (int j = 1; j < D_GRID_LIST[i].Rows.Count; j++)
                            {
                                D_GRID_LIST[i][j, (int)eLIST_KEYWORD.마지막입찰가] = 0;
                            }


                            for (int j = 1; j < D_GRID_LIST[i].Rows.Count; j++)
                            {
                                D_GRID_LIST[i][j, (int)eLIST_KEYWORD.일등횟수] = 0;
                            }
                        }
                    }

                    //현재 키워드 정보 가져오기
                    mURL = this.pVALUE_API_DOMAIN + "keyword_list.php";
                    // Current bids are fetched for every mode, with the group ID sent as gid.
                    mPOST_DATA = "uid=" + pVALUE_API_ID + "&cid=" + pVALUE_CUSTOMER_ID + "&gid=" + PGID;
                    mJSON = gBASE_CLASS.gmHTTP_REQUEST_POST(mURL, mPOST_DATA);

                    jsonObject = parser.Parse(mJSON);

                    coll = (JsonObjectCollection)jsonObject;
                    mRESULT_JSON = (string)coll[0].GetValue();
                    // A result other than 1 ends the pass through pmAUTO_BIDDING_STOP, which
                    // restarts the timer while the caption shows running.
                    if (mRESULT_JSON != "1")
                    {
                        pmSTATUS_MSG("API ERROR.", true, true);
                        break;
                    }

                    UserListArray = (JsonArrayCollection)coll[1];
                    for (int i = 0; i < UserListArray.Count; i++)
                    {
                        JsonObjectCollection mData = (JsonObjectCollection)UserListArray[i];

                        PKEYWORD = (string)mData["keyword"].GetValue();
                        PKID = (string)mData["KeywordID"].GetValue();
                        PKEYWORD_STATE = (string)mData["Display"].GetValue();
                        PBID = (string)mData["Bid"].GetValue();

                        // Rows are matched by keyword name, case-sensitively. 마지막입찰가 is set to the
                        // bid the server reports now, so the submission step sends only keywords
                        // whose computed bid differs from it.
                        int p_targetID = mGRID.FindRow(PKEYWORD, 1, (int)eLIST_KEYWORD.키워드명, true);
                        if (p_targetID > 0)
                        {
                            mGRID[p_targetID, (int)eLIST_KEYWORD.현재입찰가] = PBID;
                            mGRID[p_targetID, (int)eLIST_KEYWORD.키워드상태] = PKEYWORD_STATE;
                            mGRID[p_targetID, (int)eLIST_KEYWORD.마지막입찰가] = PBID.ToString();
                        }
                    }

                    // Limit bidding sets each ticked keyword's bid to its 입찰가한도, read through
                    // gmLONG, without any rank lookup.
                    if (B_CK_MAXBID.Checked)
                    {
                        //한도입찰
                        for (int i = 1; i < mMAX_GRID_ROW; i++)
                        {
                            System.Windows.Forms.Application.DoEvents();

                            if (this.gBASE_CLASS.gmGET_GRID_CHECK(mGRID, i, (int)eLIST_KEYWORD.입찰체크))
                            {
                                PBID_TYPE_TARGET_COST = gBASE_CLASS.gmLONG(mGRID[i, (int)eLIST_KEYWORD.입찰가한도].ToString());

                                //계산된 입찰가 입력
                                mGRID[i, (int)eLIST_KEYWORD.현재입찰가] = PBID_TYPE_TARGET_COST;
                            }
                        }
                    }
                    else
                    {
                        //외부순위
                        if (mRANK_MODE)
                        {
                            // External rank: ticked keywords with status On are collected in
                            // batches of up to pVALUE_NV_CNT (60) names. Each batch goes to
                            // job_execute.php on the rank server, which answers with a job ID or
                            // WAIT; WAIT is retried every second. The job is then polled with
                            // job_get_status.php every two seconds until the reply contains END,
                            // when job_get_result.php returns keyword|rank|flag lines, or DEL,
                            // when the batch is dropped.
                            mRESULT = "";
                            PCNT = 0;

                            for (int i = 1; i < mMAX_GRID_ROW; i++)
                            {
                                System.Windows.Forms.Application.DoEvents();

                                // The caption is checked on each row, so a stop from B_BID_Click
                                // ends the pass within one row; pmAUTO_BIDDING_STOP sees the
                                // stopped caption and leaves the timer off.
                                if (B_BID.Text == "입찰 시작")
                                {
                                    pmAUTO_BIDDING_STOP();
                                    return;
                                }

                                PKEYWORD_STATE = mGRID[i, (int)eLIST_KEYWORD.키워드상태].ToString();

                                //키워드 선택 체크 및 온오프 여부
                                if (this.gBASE_CLASS.gmGET_GRID_CHECK(mGRID, i, (int)eLIST_KEYWORD.입찰체크) && PKEYWORD_STATE == "On")
                                {
                                    // mERR_NUM marks progress; the catch writes it to the console
                                    // log to show where a pass failed.
                                    mERR_NUM = "4-1";
                                    PKEYWORD = mGRID[i, (int)eLIST_KEYWORD.키워드명].ToString();
                                    // Each name is URL-encoded and prefixed with CRLF, so the d
                                    // value begins with a line break.
                                    mRESULT = mRESULT + "\r\n" + this.gBASE_CLASS.gmURL_ENCODE(PKEYWORD);

                                    PCNT++;
                                }

                                //최대 건수 달성 또는 마지막 키워드
                                if (PCNT == this.pVALUE_NV_CNT || i == mMAX_GRID_ROW - 1)
                                {
                                    // The body carries id (pVALUE_SMART_ID, the login ID or the
                                    // server variant chosen in I_CB_SVR), the encoded names, the
                                    // encoded site address and the PL or MPL area.
                                    if (PCNT > 0)
                                    {
                                        mRESULT = "id=" + pVALUE_SMART_ID + "&d=" + mRESULT + "&url=" + gBASE_CLASS.gmURL_ENCODE(pDATA_SITE_ADDRESS) + "&area=" + pDATA_BID_TYPE_MOBILE;
                                    }

                                    while (true)
                                    {
                                        //순위가져오기 시작 ...
                                        mERR_NUM = "4-2";
                                        NDATE = gBASE_CLASS.gmHTTP_REQUEST_POST(pVALUE_NV_URL + "job_execute.php", mRESULT);
                                        // gmLONG turns the reply into a job ID; a reply that is
                                        // neither WAIT nor a positive number skips polling for
                                        // this batch.
                                        mNDATE = gBASE_CLASS.gmLONG(NDATE);

                                        if (NDATE != "WAIT")
                                        {
                                            break;
                                        }
                                        gBASE_CLASS.gmTIMER_DOEVENT(1000);
                                    }

                                    if (mNDATE > 0)
                                    {
                                        // mRESULT and PCNT are cleared only after a job has
                                        // started, ready for the next batch.
                                        mRESULT = "";
                                        PCNT = 0;

                                        while (true)
                                        {
                                            System.Windows.Forms.Application.DoEvents();

                                            if (B_BID.Text == "입찰 시작")
                                            {
                                                pmAUTO_BIDDING_STOP();
                                                return;
                                            }

                                            pmSTATUS_MSG("*데이터 서버 전송중...");
                                            NDATE = gBASE_CLASS.gmHTTP_REQUEST_POST(pVALUE_NV_URL + "job_get_status.php", "jobid=" + mNDATE.ToString());
                                            mERR_NUM = "4-3";

                                            //결과값이 END일경우 결과값 로딩 ...  
                                            if (NDATE.IndexOf("END") > -1)
                                            {
                                                NDATE = gBASE_CLASS.gmHTTP_REQUEST_POST(pVALUE_NV_URL + "job_get_result.php", "jobid=" + mNDATE.ToString());

                                                // An empty result leaves this batch's bids
                                                // unchanged.
                                                if (NDATE == "")
                                                {
                                                    break;
                                                }

                                                //순위표시
                                                mERR_NUM = "4-4";
                                                string[] gMAIN_STR = { "\n" };
                                                string[] gVAL_STR = { "|" };
                                                // Each result line is keyword|rank|flag; empty lines
                                                // are skipped.
                                                string[] pRESULT_VALUE = NDATE.Split(gMAIN_STR, StringSplitOptions.None);

                                                for (int k = 0; k < pRESULT_VALUE.Length; k++)
                                                {
                                                    if (B_BID.Text == "입찰 시작")
                                                    {
                                                        pmAUTO_BIDDING_STOP();
                                                        return;
                                                    }

                                                    //순위체크 결과 프로그래스바 표시
                                                    D_PROGRESS.Value = k;

                                                    string mROW = pRESULT_VALUE[k];
                                                    if (mROW != null && mROW != "")
                                                    {
                                                        mERR_NUM = "4-5";

                                                        //키워드명, 순위, 노출여부
                                                        string[] pRESULT_VALUE_DATA = mROW.Split(gVAL_STR, StringSplitOptions.None);

                                                        PKEYWORD = pRESULT_VALUE_DATA[0];
                                                        PRANK = pRESULT_VALUE_DATA[1];
                                                        PCURR_NUM = gBASE_CLASS.gmLONG(PRANK);

                                                        // The keyword is found by name; lines naming a
                                                        // keyword not in the grid are ignored.
                                                        int row = mGRID.FindRow(PKEYWORD, 1, (int)eLIST_KEYWORD.키워드명, true);
                                                        if (row > 0)
                                                        {
                                                            CellRange p_range = mGRID.GetCellRange(row, (int)eLIST_KEYWORD.키워드명, row, (int)eLIST_KEYWORD.현재입찰가);
                                                            // The row is highlighted in yellow while it is
                                                            // processed and reset after a 200 ms pause.
                                                            p_range.Style = mCELL_STYLE_ROW;

                                                            pmSTATUS_MSG("*순위확인중..." + row.ToString() + "/" + (mMAX_GRID_ROW - 1).ToString());
                                                            // The conversions below throw on a non-numeric 희망순위
                                                            // or 현재입찰가, which ends the pass in the catch.
                                                            mERR_NUM = "4-6";

                                                            //예상순위  
                                                            mGRID[row, (int)eLIST_KEYWORD.현재예상순위] = PRANK;

                                                            //희망순위
                                                            PTARGET_RANK = Convert.ToInt32(mGRID[row, (int)eLIST_KEYWORD.희망순위].ToString());

                                                            //현재입찰가
                                                            PCURR_COST = Convert.ToInt32(mGRID[row, (int)eLIST_KEYWORD.현재입찰가].ToString());

                                                            //일반 계정은 키워드별 가감액 사용
                                                            if (pBOOL_BRARAREX == false)
                                                            {
                                                                // Non-special accounts (pBOOL_BRARAREX false after
                                                                // login) use each keyword's own 가감액. Otherwise the
                                                                // I_TXT_PLUS value read at the start applies to
                                                                // every keyword.
                                                                PBID_TYPE_BASE = Convert.ToInt32(mGRID[row, (int)eLIST_KEYWORD.가감액].ToString());
                                                            }

                                                            // Rank-based change: for a ranked keyword the bid
                                                            // moves by (rank − target) × increment. With
                                                            // increment 10, rank 5 and target 2 add 30, rank 1
                                                            // and target 3 subtract 20, and a rank equal to the
                                                            // target leaves the bid unchanged.
                                                            mMIN_COST = 0;
                                                            if (PCURR_NUM > 0)
                                                            {
                                                                //순위 차이값
                                                                mMIN_COST = PCURR_NUM - PTARGET_RANK;

                                                                //1위 유지 횟수
                                                                if (B_CK_DOWNBID.Checked && PCURR_NUM == 1 && PTARGET_RANK == 1)
                                                                {
                                                                    // With 1위최저가입찰 ticked and both rank and target equal
                                                                    // to 1, 일등횟수 counts consecutive passes at first
                                                                    // place; Convert.ToInt32 of a null cell gives 0, so
                                                                    // counting can start from an empty cell. Any other
                                                                    // outcome resets the count to 0.
                                                                    mGRID[row, (int)eLIST_KEYWORD.일등횟수] = Convert.ToInt32(mGRID[row, (int)eLIST_KEYWORD.일등횟수]) + 1;
                                                                }
                                                                else
                                                                {
                                                                    mGRID[row, (int)eLIST_KEYWORD.일등횟수] = 0;
                                                                }

                                                                //1위가 3회 이상 연속되면 가감액만큼 낮추기
                                                                if (Convert.ToInt32(mGRID[row, (int)eLIST_KEYWORD.일등횟수]) >= 3)
                                                                {
                                                                    // From the third consecutive first place on, the bid
                                                                    // drops by one increment per pass: 500 becomes 490
                                                                    // on the third pass and 480 on the fourth while
                                                                    // first place holds. A lost first place resets the
                                                                    // count, and the rank formula takes over again.
                                                                    PCURR_COST = PCURR_COST - PBID_TYPE_BASE;
                                                                }
                                                                else
                                                                {
                                                                    PCURR_COST = PCURR_COST + mMIN_COST * PBID_TYPE_BASE;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                //0순위 입찰
                                                                if (B_CK_0RANK.Checked)
                                                                {
                                                                    // Rank 0 changes nothing unless 0순위 입찰 is ticked;
                                                                    // then a third field that is neither empty nor "0"
                                                                    // raises the bid by one increment. A line without a
                                                                    // third field throws here and ends the pass in the
                                                                    // catch.
                                                                    if (pRESULT_VALUE_DATA[2] == "0" || pRESULT_VALUE_DATA[2] == "")
                                                                    {
                                                                        mMIN_COST = 0;
                                                                    }
                                                                    else
                                                                    {
                                                                        mMIN_COST = 1;
                                                                    }
                                                                }

                                                                PCURR_COST = PCURR_COST + mMIN_COST * PBID_TYPE_BASE;
                                                            }

                                                            //최대입찰액 체크하기 ...
                                                            if (PCURR_COST > 100000)
                                                            {
                                                                // The bid is kept within 70 to 100000 here; the
                                                                // keyword's own 입찰가한도 is applied later, in the
                                                                // submission loop.
                                                                PCURR_COST = 100000;
                                                            }

                                                            //최소입찰가 체크..
                                                            if (PCURR_COST < 70)
                                                            {
                                                                PCURR_COST = 70;
                                                            }

                                                            mGRID[row, (int)eLIST_KEYWORD.현재입찰가] = PCURR_COST;      //계산된 입찰가 입력

                                                            gBASE_CLASS.gmTIMER_DOEVENT(200);
                                                            p_range.Style = mCELL_STYLE_BASE;
                                                        }
                                                    }
                                                }
                                                // After an END result the polling loop ends, and the
                                                // keyword loop goes on to build the next batch.
                                                break;
                                            }
                                            else if (NDATE.IndexOf("DEL") > -1)
                                            {
                                                // DEL ends polling without changing any bid in this
                                                // batch.
                                                break;
                                            }

                                            gBASE_CLASS.gmTIMER_DOEVENT(2000);
                                            pmSTATUS_MSG("*데이터 서버 수신중...");
                                        }
                                    }
                                }
                            }
                        }

                        //API 순위만 보기
                        if (mAPI_RANK)
                        {
                            // API rank display: for each ticked keyword, get_hour_rank.php gives
                            // avgRnk, shown in 현재예상순위; an empty array or 0 shows X. Bids are not
                            // changed, and the pass ends before submission.
                            pmSTATUS_MSG("[" + PGROUP + "] 그룹의 API순위 확인중...", true, true);
                            mERR_NUM = "3-1";

                            for (int i = 1; i < mMAX_GRID_ROW; i++)
                            {
                                System.Windows.Forms.Application.DoEvents();

                                if (B_BID.Text == "입찰 시작")
                                {
                                    pmAUTO_BIDDING_STOP();
                                    return;
                                }

                                CellRange p_range = mGRID.GetCellRange(i, (int)eLIST_KEYWORD.현재예상순위, i, (int)eLIST_KEYWORD.현재예상순위);
                                // Every row, ticked or not, gets the aqua style and a 300 ms
                                // pause.
                                p_range.Style = mCELL_STYLE_ROW2;

                                if (this.gBASE_CLASS.gmGET_GRID_CHECK(mGRID, i, (int)eLIST_KEYWORD.입찰체크))
                                {
                                    mERR_NUM = "3-2";
                                    PKID = mGRID[i, (int)eLIST_KEYWORD.키워드아이디].ToString();

                                    mURL = pVALUE_API_DOMAIN + "get_hour_rank.php";
                                    mPOST_DATA = "uid=" + pVALUE_API_ID + "&cid=" + pVALUE_CUSTOMER_ID + "&data=" + PKID;
                                    mJSON = gBASE_CLASS.gmHTTP_REQUEST_POST(mURL, mPOST_DATA);

                                    // The test looks for "[]" anywhere in the reply.
                                    if (mJSON.IndexOf("[]") > -1)
                                    {
                                        PRANK = "X";
                                    }
                                    else
                                    {
                                        jsonObject = parser.Parse(mJSON);

                                        coll = (JsonObjectCollection)jsonObject;
                                        mRESULT_JSON = (string)coll[0].GetValue();
                                        if (mRESULT_JSON != "1")
                                        {
                                            pmSTATUS_MSG("API ERROR.", true, true);
                                            pmAUTO_BIDDING_STOP();
                                            return;
                                        }

                                        UserListArray = (JsonArrayCollection)coll[1];
                                        // Only the first array element is read.
                                        JsonObjectCollection mData = (JsonObjectCollection)UserListArray[0];
                                        PRANK = mData["avgRnk"].GetValue().ToString();
                                        if (PRANK == "0")
                                        {
                                            PRANK = "X";
                                        }
                                    }

                                    mGRID[i, (int)eLIST_KEYWORD.현재예상순위] = PRANK;
                                }

                                gBASE_CLASS.gmTIMER_DOEVENT(300);
                            }

                            // Once all ranks are in, the grid is sorted by 현재예상순위 ascending.
                            mGRID.Sort(SortFlags.Ascending, (int)eLIST_KEYWORD.현재예상순위);
                        }

                        //표본입찰
                        if (mSAMPLE_BID)
                        {
                            // Sample bidding: impression counts are fetched only where 노출수 is
                            // null, so later passes reuse them. The grid is then sorted by
                            // impressions, and only ticked On keywords with impressions above 0
                            // are ranked, most-viewed first, until 표본수 keywords have been sent or
                            // a batch reaches 200.
                            pmSTATUS_MSG("[" + PGROUP + "] 그룹의 키워드 노출수 확인중...", true, true);
                            mERR_NUM = "4-1";
                            string pDATA_GET_VALUE_BIG = "0";

                            for (int i = 1; i < mMAX_GRID_ROW; i++)
                            {
                                System.Windows.Forms.Application.DoEvents();

                                //키워드 선택 체크
                                if (this.gBASE_CLASS.gmGET_GRID_CHECK(mGRID, i, (int)eLIST_KEYWORD.입찰체크))
                                {
                                    //노출수가 없을때만 가져오기
                                    if (mGRID[i, (int)eLIST_KEYWORD.노출수] == null)
                                    {
                                        pmSTATUS_MSG("[" + PGROUP + "] 그룹의 " + i.ToString() + "번째 키워드 노출수 확인중...", true, true);
                                        mERR_NUM = "4-2";

                                        PKID = mGRID[i, (int)eLIST_KEYWORD.키워드아이디].ToString();

                                        mURL = pVALUE_API_DOMAIN + "get_imp_cnt.php";
                                        mPOST_DATA = "uid=" + pVALUE_API_ID + "&cid=" + pVALUE_CUSTOMER_ID + "&data=" + PKID;
                                        mJSON = gBASE_CLASS.gmHTTP_REQUEST_POST(mURL, mPOST_DATA);

                                        if (mJSON.IndexOf("[]") > -1)
                                        {
                                            // An empty array stores 0, which later keeps the
                                            // keyword out of the ranking batches.
                                            mGRID[i, (int)eLIST_KEYWORD.노출수] = 0;
                                        }
                                        else
                                        {
                                            jsonObject = parser.Parse(mJSON);

                                            coll = (JsonObjectCollection)jsonObject;
                                            mRESULT_JSON = (string)coll[0].GetValue();
                                            if (mRESULT_JSON != "1")
                                            {
                                                pmSTATUS_MSG("API ERROR.", true, true);
                                                pmAUTO_BIDDING_STOP();
                                                return;
                                            }

                                            UserListArray = (JsonArrayCollection)coll[1];
                                            JsonObjectCollection mData = (JsonObjectCollection)UserListArray[0];
                                            pDATA_GET_VALUE_BIG = mData["impCnt"].GetValue().ToString();

                                            mGRID[i, (int)eLIST_KEYWORD.노출수] = pDATA_GET_VALUE_BIG;    //노출
                                        }
                                        // 100 ms pause between impression requests.
                                        gBASE_CLASS.gmTIMER_DOEVENT(100);
                                    }
                                }
                            }

                            //노출수 순으로 정렬
                            mGRID.Sort(SortFlags.Descending, (int)eLIST_KEYWORD.노출수);
                            // 번호 is rewritten to match the order by impressions.
                            for (int j = 1; j < mGRID.Rows.Count; j++)
                            {
                                mGRID[j, (int)eLIST_KEYWORD.번호] = j.ToString();
                            }

                            mRESULT = "";
                            PCNT = 0;

                            for (int i = 1; i < mMAX_GRID_ROW; i++)
                            {
                                System.Windows.Forms.Application.DoEvents();

                                if (B_BID.Text == "입찰 시작")
                                {
                                    pmAUTO_BIDDING_STOP();
                                    return;
                                }

                                //체크박스, 온오프, 노출수 여부
                                PKEYWORD_STATE = mGRID[i, (int)eLIST_KEYWORD.키워드상태].ToString();
                                // jCnt_end counts eligible keywords across batches for the sample
                                // limit, while PCNT counts only the current batch.
                                if (this.gBASE_CLASS.gmGET_GRID_CHECK(mGRID, i, (int)eLIST_KEYWORD.입찰체크) && PKEYWORD_STATE == "On" && this.gBASE_CLASS.gmLONG(mGRID[i, (int)eLIST_KEYWORD.노출수].ToString()) > 0)
                                {
                                    PKEYWORD = mGRID[i, (int)eLIST_KEYWORD.키워드명].ToString();
                                    mRESULT = mRESULT + "\r\n" + this.gBASE_CLASS.gmURL_ENCODE(PKEYWORD);

                                    PCNT++;
                                    jCnt_end++;
                                }

                                //표본건수, 최대건수 또는 마지막 키워드
                                if (jCnt_end == DATA_EXAMPLE_COUNT || PCNT == 200 || i == mMAX_GRID_ROW - 1)
                                {
                                    if (PCNT > 0)
                                    {
                                        mRESULT = "id=" + pVALUE_SMART_ID + "&d=" + mRESULT + "&url=" + gBASE_CLASS.gmURL_ENCODE(pDATA_SITE_ADDRESS) + "&area=" + pDATA_BID_TYPE_MOBILE;
                                    }

                                    while (true)
                                    {
                                        //순위가져오기 시작 ...
                                        mERR_NUM = "4-2";
                                        NDATE = gBASE_CLASS.gmHTTP_REQUEST_POST(pVALUE_NV_URL + "job_execute.php", mRESULT);
                                        mNDATE = gBASE_CLASS.gmLONG(NDATE);

                                        if (NDATE != "WAIT")
                                        {
                                            break;
                                        }
                                        gBASE_CLASS.gmTIMER_DOEVENT(1000);
                                    }

                                    if (mNDATE > 0)
                                    {
                                        mRESULT = "";
                                        PCNT = 0;

                                        while (true)
                                        {
                                            System.Windows.Forms.Application.DoEvents();

                                            if (B_BID.Text == "입찰 시작")
                                            {
                                                pmAUTO_BIDDING_STOP();
                                                return;
                                            }

                                            pmSTATUS_MSG("*데이터 서버 전송중...");
                                            NDATE = gBASE_CLASS.gmHTTP_REQUEST_POST(pVALUE_NV_URL + "job_get_status.php", "jobid=" + mNDATE.ToString());
                                            mERR_NUM = "4-3";

                                            //결과값이 END일경우 결과값 로딩 ...  
                                            if (NDATE.IndexOf("END") > -1)
                                            {
                                                NDATE = gBASE_CLASS.gmHTTP_REQUEST_POST(pVALUE_NV_URL + "job_get_result.php", "jobid=" + mNDATE.ToString());

                                                if (NDATE == "")
                                                {
                                                    break;
                                                }

                                                //순위표시
                                                mERR_NUM = "4-4";
                                                string[] gMAIN_STR = { "\n" };
                                                string[] gVAL_STR = { "|" };
                                                string[] pRESULT_VALUE = NDATE.Split(gMAIN_STR, StringSplitOptions.None);

                                                for (int k = 0; k < pRESULT_VALUE.Length; k++)
                                                {
                                                    if (B_BID.Text == "입찰 시작")
                                                    {
                                                        pmAUTO_BIDDING_STOP();
                                                        return;
                                                    }

                                                    //순위체크 결과 프로그래스바 표시
                                                    D_PROGRESS.Value = k;

                                                    string mROW = pRESULT_VALUE[k];
                                                    if (mROW != null && mROW != "")
                                                    {
                                                        mERR_NUM = "4-5";

                                                        //키워드명, 순위, 노출여부
                                                        string[] pRESULT_VALUE_DATA = mROW.Split(gVAL_STR, StringSplitOptions.None);

                                                        PKEYWORD = pRESULT_VALUE_DATA[0];
                                                        PRANK = pRESULT_VALUE_DATA[1];
                                                        PCURR_NUM = gBASE_CLASS.gmLONG(PRANK);

                                                        int row = mGRID.FindRow(PKEYWORD, 1, (int)eLIST_KEYWORD.키워드명, true);
                                                        if (row > 0)
                                                        {
                                                            CellRange p_range = mGRID.GetCellRange(row, (int)eLIST_KEYWORD.키워드명, row, (int)eLIST_KEYWORD.현재입찰가);
                                                            p_range.Style = mCELL_STYLE_ROW;

                                                            pmSTATUS_MSG("*순위확인중..." + row.ToString() + "/" + (mMAX_GRID_ROW - 1).ToString());
                                                            mERR_NUM = "4-6";

                                                            //예상순위  
                                                            mGRID[row, (int)eLIST_KEYWORD.현재예상순위] = PRANK;

                                                            //희망순위
                                                            PTARGET_RANK = Convert.ToInt32(mGRID[row, (int)eLIST_KEYWORD.희망순위].ToString());

                                                            //현재입찰가
                                                            PCURR_COST = Convert.ToInt32(mGRID[row, (int)eLIST_KEYWORD.현재입찰가].ToString());

                                                            //순위 차이값
                                                            mMIN_COST = 0;
                                                            // Unlike external rank mode, sample mode has no
                                                            // first-place countdown and uses the increment from
                                                            // I_TXT_PLUS rather than the keyword's 가감액.
                                                            if (PCURR_NUM > 0)
                                                            {
                                                                mMIN_COST = PCURR_NUM - PTARGET_RANK;
                                                            }
                                                            else if (B_CK_0RANK.Checked)
                                                            {
                                                                if (pRESULT_VALUE_DATA[2] == "0" || pRESULT_VALUE_DATA[2] == "")
                                                                {
                                                                    mMIN_COST = 0;
                                                                }
                                                                else if (pDATA_BID_TYPE_MOBILE == "PL")
                                                                {
                                                                    // For an unranked keyword with 0순위 ticked and a
                                                                    // non-zero flag, the jump is 16 − target on PL and 6
                                                                    // − target on MPL: target 3 on PL raises the bid by
                                                                    // 13 increments, 130 at increment 10.
                                                                    mMIN_COST = 16 - PTARGET_RANK;
                                                                }
                                                                else
                                                                {
                                                                    mMIN_COST = 6 - PTARGET_RANK;
                                                                }
                                                            }

                                                            PCURR_COST = PCURR_COST + mMIN_COST * PBID_TYPE_BASE;

                                                            //최대입찰액 체크하기 ...
                                                            if (PCURR_COST > 100000)
                                                            {
                                                                PCURR_COST = 100000;
                                                            }

                                                            //최소입찰가 체크..
                                                            if (PCURR_COST < 70)
                                                            {
                                                                PCURR_COST = 70;
                                                            }

                                                            mGRID[row, (int)eLIST_KEYWORD.현재입찰가] = PCURR_COST;      //계산된 입찰가 입력

                                                            gBASE_CLASS.gmTIMER_DOEVENT(200);
                                                            p_range.Style = mCELL_STYLE_BASE;
                                                        }
                                                    }
                                                }
                                                break;
                                            }
                                            else if (NDATE.IndexOf("DEL") > -1)
                                            {
                                                break;
                                            }

                                            gBASE_CLASS.gmTIMER_DOEVENT(2000);
                                            pmSTATUS_MSG("*데이터 서버 수신중...");
                                        }
                                    }

                                    //지정된 표본수 만큼만 수집하고 종료하기
                                    if (DATA_EXAMPLE_COUNT > 0 && jCnt_end >= DATA_EXAMPLE_COUNT)
                                    {
                                        // With 표본수 above 0, the keyword loop ends once that many
                                        // keywords have been ranked; with 0 this stop does not
                                        // apply.
                                        break;
                                    }
                                }
                            }
                        }

                        //api 순위만보기라면 종료하기
                        if (B_API_RANK.Checked)
                        {
                            // API-rank display ends here, before any bid is sent; the break leads
                            // to pmAUTO_BIDDING_STOP.
                            break;
                        }
                    }

                    pmSTATUS_MSG("[" + PGROUP + "] 의 키워드 입찰가 저장중입니다.", true, true);

                    //최종 입찰 실행 ...                      
                    PSAVE_CNT = 0;
                    // Submission: ticked On keywords are capped at 입찰가한도, and those whose bid
                    // differs from 마지막입찰가 are sent in batches of ten changes, plus a final batch
                    // at the last row.
                    mRESULT = "";
                    PCNT = 0;
                    for (int i = 1; i < mMAX_GRID_ROW; i++)
                    {
                        System.Windows.Forms.Application.DoEvents();

                        //상태값 체크하기
                        PKEYWORD_STATE = mGRID[i, (int)eLIST_KEYWORD.키워드상태].ToString();

                        //키워드 선택값
                        if (this.gBASE_CLASS.gmGET_GRID_CHECK(mGRID, i, (int)eLIST_KEYWORD.입찰체크) && PKEYWORD_STATE == "On")
                        {
                            mERR_NUM = "7-1";

                            //마지막 입찰가
                            PTARGET_COST = Convert.ToInt32(mGRID[i, (int)eLIST_KEYWORD.마지막입찰가].ToString());
                            mERR_NUM = "7-1-1";

                            //현재 입찰가
                            PCURR_COST = Convert.ToInt32(mGRID[i, (int)eLIST_KEYWORD.현재입찰가].ToString());
                            mERR_NUM = "7-1-2";

                            //입찰가한도
                            PBID_TYPE_TARGET_COST = Convert.ToInt32(mGRID[i, (int)eLIST_KEYWORD.입찰가한도].ToString());
                            mERR_NUM = "7-1-3";

                            //희망순위
                            PTARGET_RANK = Convert.ToInt32(mGRID[i, (int)eLIST_KEYWORD.희망순위].ToString());
                            mERR_NUM = "7-1-4";

                            mGRID[i, (int)eLIST_KEYWORD.현재입찰가] = PCURR_COST;
                            mERR_NUM = "7-2";

                            //입찰가한도 초과
                            if (PCURR_COST > PBID_TYPE_TARGET_COST)
                            {
                                // Over the limit: the row turns pink, the bid is set to the limit,
                                // and the rank cell shows 최고가 from pLIMIT_MSG.
                                CellRange p_range = mGRID.GetCellRange(i, (int)eLIST_KEYWORD.키워드명, i, (int)eLIST_KEYWORD.현재입찰가);
                                p_range.Style = pCELL_STYLE_LIMIT;

                                PCURR_COST = PBID_TYPE_TARGET_COST;
                                mGRID[i, (int)eLIST_KEYWORD.현재입찰가] = PCURR_COST;

                                //순위를 최고가로 표시해줌.
                                mGRID[i, (int)eLIST_KEYWORD.현재예상순위] = pLIMIT_MSG;
                                mERR_NUM = "7-3";
                            }

                            //마지막 입찰가와 다를때만 입찰
                            if (PCURR_COST != PTARGET_COST)
                            {
                                // Only changed bids are sent. Example: a server bid of 300 and a
                                // computed 330 with limit 1000 sends 330; a computed 300 sends
                                // nothing.
                                mERR_NUM = "7-4";
                                PKEYWORD = mGRID[i, (int)eLIST_KEYWORD.키워드명].ToString();
                                PKID = mGRID[i, (int)eLIST_KEYWORD.키워드아이디].ToString();
                                PRANK = mGRID[i, (int)eLIST_KEYWORD.현재예상순위].ToString();
                                // The 최고가 marker is sent as rank 0.
                                if (PRANK == "최고가")
                                {
                                    PRANK = "0";
                                }
                                mERR_NUM = "7-5";

                                // Each line is keywordID|encoded
                                // name|bid|rank|target|limit|version, ending in CRLF.
                                mRESULT = mRESULT + PKID + "|" + this.gBASE_CLASS.gmURL_ENCODE(PKEYWORD) + "|" + mGRID[i, (int)eLIST_KEYWORD.현재입찰가].ToString() + "|" + PRANK + "|" + PTARGET_RANK.ToString() + "|" + mGRID[i, (int)eLIST_KEYWORD.입찰가한도].ToString() + "|" + pVALUE_VERSION + "\r\n";
                                PSAVE_CNT++;
                                PCNT++;

                                CellRange pBID_RANGE = mGRID.GetCellRange(i, (int)eLIST_KEYWORD.키워드명, i, (int)eLIST_KEYWORD.현재입찰가);
                                // Bold pink marks bids at or above the limit; bold white marks the
                                // other sent bids.
                                if (PCURR_COST >= PBID_TYPE_TARGET_COST)
                                {
                                    pBID_RANGE.Style = pCELL_STYLE_LIMIT2;
                                }
                                else
                                {
                                    //입찰 완료
                                    pBID_RANGE.Style = mCELL_STYLE_BID;
                                }
                            }
                        }
                        mERR_NUM = "7-7";

                        //10개씩 끊어서 입찰진행
                        if (PSAVE_CNT == 10 || i == mMAX_GRID_ROW - 1)
                        {
                            // A batch goes out when ten changes are collected, or at the last row
                            // with changes pending.
                            if (mRESULT != "")
                            {
                                mERR_NUM = "7-8";
                                // The body is uid, cid, gid and data; the data lines are joined as
                                // they are, with only the keyword names encoded, and |최고가| is
                                // replaced by |100| across the whole body.
                                mRESULT = "uid=" + pVALUE_API_ID + "&cid=" + pVALUE_CUSTOMER_ID + "&gid=" + PGID + "&data=" + mRESULT;

                                //최고가 체크시 100으로 변경
                                mRESULT = mRESULT.Replace("|최고가|", "|100|");

                                mURL = pVALUE_API_DOMAIN + "kw_bid_update.php";
                                if (pSPECIAL_USER == false)
                                {
                                    // Non-special accounts post to kw_bid_update_b.php through
                                    // gmHTTP_REQUEST_POST_NOWAIT and do not check the reply.
                                    mURL = pVALUE_API_DOMAIN + "kw_bid_update_b.php";
                                    NDATE = gBASE_CLASS.gmHTTP_REQUEST_POST_NOWAIT(mURL, mRESULT);
                                }
                                else
                                {
                                    // Special accounts retry until the reply contains
                                    // {"Result":"1"}: up to 11 posts one second apart, each
                                    // failure logged with its reply text. After the eleventh the
                                    // batch is given up and the pass continues.
                                    int mRETRY = 0;
                                    while (true)
                                    {
                                        NDATE = gBASE_CLASS.gmHTTP_REQUEST_POST(mURL, mRESULT);

                                        if (NDATE.IndexOf("{\"Result\":\"1\"}") >= 0)
                                        {
                                            break;
                                        }

                                        gBASE_CLASS.gmCONSOLE_WRITE("pmAUTO_BIDDING 입찰실패 : " + mRETRY.ToString() + " 내용 : " + NDATE);

                                        mRETRY++;
                                        if (mRETRY >= 11)
                                        {
                                            break;
                                        }

                                        gBASE_CLASS.gmTIMER_DOEVENT(1000);
                                    }
                                }

                                PSAVE_CNT = 0;
                                mRESULT = "";
                                pmSTATUS_MSG("[" + PGROUP + "] " + i.ToString() + " 번째 키워드 저장중...", true, true);
                            }
                        }
                    }

                    mERR_NUM = "7-10";
                    pmSTATUS_MSG("[" + PGROUP + "] 의 입찰 완료하였습니다.", true, true);

                    //마지막 입찰시간 기록		
                    this.D_GRID_AUTO_GROUP[pBID_ROW, (int)eLIST_AUTO_GROUP.입찰개수] = PCNT.ToString() + "/" + PKEYWORD_COUNT;
                    // 입찰개수 shows sent/total, e.g. 4/25, and 최근입찰시간 the local day, hour and minute.
                    this.D_GRID_AUTO_GROUP[pBID_ROW, (int)eLIST_AUTO_GROUP.최근입찰시간] = System.DateTime.Now.ToString("dd일HH시mm분");

                    //다음입찰그룹명
                    if (pBID_ROW + 1 >= this.D_GRID_AUTO_GROUP.Rows.Count)
                    {
                        // The name shown in the countdown is the next row's group, wrapping to row
                        // 1, whether or not that group is ticked.
                        pNEXT_GROUP_NAME = this.D_GRID_AUTO_GROUP[1, (int)eLIST_AUTO_GROUP.그룹명].ToString();
                    }
                    else
                    {
                        pNEXT_GROUP_NAME = this.D_GRID_AUTO_GROUP[pBID_ROW + 1, (int)eLIST_AUTO_GROUP.그룹명].ToString();
                    }

                    //1회만 입찰하기
                    if (B_CK_ONCE_BIDDING.Checked && this.gBASE_CLASS.gmFLEXGRID_CHECK_TRUE(D_GRID_AUTO_GROUP, (int)eLIST_AUTO_GROUP.입찰여부, pBID_ROW + 1) == false)
                    {
                        // In once mode, bidding ends after the last checked group has been bid.
                        D_TIMER.Enabled = false;
                        this.B_BID.Text = "입찰 시작";
                    }
                    else if (this.B_BID.Text == "입찰 중지")
                    {
                        //다음 그룹 자동입찰
                        D_TIMER.Interval = 1000;
                        // D_TIMER_Tick then counts up to pBID_INTERVAL, the interval of the group
                        // just bid, before running the next group.
                        D_TIMER.Enabled = true;
                    }

                    //완료처리
                    pBOOL_BIDDING = false;

                    //전체 정렬하기 ...
                    if (this.pSPECIAL_USER && mSAMPLE_BID == false)
                    {
                        // Special accounts outside sample mode get every grid sorted by bid,
                        // highest first, after each pass; the B_SORT_ALL_KEYWORD_COST button
                        // itself is hidden in the designer.
                        B_SORT_ALL_KEYWORD_COST_Click(null, null);
                    }
                }
                catch (Exception ex)
                {
                    // A failure ends the pass, logs mERR_NUM with the message and restarts the
                    // timer while running. pBID_ROW has already advanced, so the next tick moves
                    // on to the following group.
                    pBOOL_BIDDING = false;
                    gBASE_CLASS.gmCONSOLE_WRITE("pmAUTO_BIDDING : mERR_NUM : " + mERR_NUM + "\n\r\n\r" + ex.Message);

                    //자동입찰 중이면 계속
                    if (this.B_BID.Text == "입찰 중지")
                    {
                        D_TIMER.Enabled = true;
                    }
                }
                return;
            }

            pmAUTO_BIDDING_STOP();
        }

        /// <summary>
        /// 자동입찰 중단 처리
        /// </summary>
        void pmAUTO_BIDDING_STOP()
        {
            //자동입찰 중이면 타이머 재시작
            if (this.B_BID.Text == "입찰 중지")
            {
                // Ends a pass that stopped early. The timer restarts only while the caption shows
                // running, so a user stop leaves it off; pBOOL_BIDDING is cleared either way so a
                // new start or sync is allowed.
                D_TIMER.Enabled = true;
            }

            //완료처리
            pBOOL_BIDDING = false;
        }

        /// <summary>
        /// 전체 그룹 입찰가순으로 정렬만 하기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_SORT_ALL_KEYWORD_COST_Click(object sender, EventArgs e)
        {
            //전체 리스트 정렬하기
            for (int pR = 0; pR < this.D_GRID_LIST.Count; pR++)
            {
                // Sorts every keyword grid by 현재입찰가, highest first.
                D_GRID_LIST[pR].Sort(SortFlags.Descending, (int)eLIST_KEYWORD.현재입찰가);
            }
        }


        /// <summary>
        /// 더블 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void D_GRID_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Copies the keyword name under the mouse in the current grid; the empty catch
                // swallows failures such as a null cell or a position outside the rows.
                string mKEYWORD = D_GRID[D_GRID.MouseRow, (int)eLIST_KEYWORD.키워드명].ToString();
                Clipboard.SetText(mKEYWORD);
            }
            catch
            {
            }
        }


       

        #region "네이버 API 로그인 및 계정조회"
      
        /// <summary>
        /// 네이버 API로 로그인 하기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_NAVER_LOGIN_Click(object sender, EventArgs e)
        {
            pmNAVER_API_LOGIN();
        }


        /// <summary>
        /// 인풋박스 키보드 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void I_NV_PW_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the password box logs in the same way as the button.
                pmNAVER_API_LOGIN();                
            }
        }

        /// <summary>
        /// 로그인창 닫기 ...
        /// </summary>
        public void pmLOGIN_PN_CLOSE()
        {
            this.D_PN_LOGIN.Visible = false;
        }

        /// <summary>
        /// 네이버 API 로그인 ...
        /// </summary>
        public void pmNAVER_API_LOGIN()
        {
            // Logs in through login.php and branches by account type. The body is l= followed by
            // Base64 of the UTF-8 text "ID|sha1(password)|sha1("1")", with both hashes as
            // lowercase hex from chk_sha1. A ClientUser account gets its CustomerID and syncs
            // campaigns at once; any other type gets a list of managed accounts in D_GRID_LOGIN to
            // pick by double-click. Errors, including unreadable replies, go only to the console
            // log.
            string c_ID = this.I_NV_ID.Text.Trim();
            string c_PW = this.I_NV_PW.Text.Trim();

            if (c_ID == "" || c_PW == "")
            {
                MessageBox.Show("아이디와 패스워드를 입력해 주세요.", pAPP_NAME);
                return;
            }

            try
            {
                // Rows.Count = 1 keeps only the header, clearing accounts listed by a previous
                // login.
                D_GRID_LOGIN.Rows.Count = 1;

                string mURL = pVALUE_API_DOMAIN + "login.php";
                string mJSON = c_ID + "|" + chk_sha1(c_PW) + "|" + chk_sha1("1");

                byte[] encode = System.Text.Encoding.UTF8.GetBytes(mJSON);

                string encoded_text = "l=" + Convert.ToBase64String(encode);
                
                string mPOST_DATA = encoded_text;
                string mPOST_CON = gBASE_CLASS.gmHTTP_REQUEST_POST(mURL, mPOST_DATA);
                gBASE_CLASS.gmTIMER_DOEVENT(100);
                

                JsonObject jsonObject = null;
                JsonTextParser parser = new JsonTextParser();
                jsonObject = parser.Parse(mPOST_CON);


                //결과
                JsonObjectCollection coll = (JsonObjectCollection)jsonObject;
                string mRESULT = (string)coll[0].GetValue();
                // pVALUE_SMART_ID takes the typed ID before the result is checked, so even a
                // failed login changes the id sent to the rank server.
                this.pVALUE_SMART_ID = c_ID;

                //로그인 실패
                if (mRESULT != "1")
                {
                    System.Windows.Forms.MessageBox.Show("아이디와 패스워드를 확인하세요.", pAPP_NAME);                    
                    return;
                }


                //로그인 성공
                string mUSER_TYPE = (string)coll[1].GetValue();
                this.pVALUE_API_ID = c_ID;

                if (mUSER_TYPE == "ClientUser")
                {
                    // The compact panel height hides D_GRID_LOGIN, which sits below the ID and
                    // password rows inside D_PN_LOGIN_2.
                    this.D_PN_LOGIN.Height = 93;
                    this.D_PN_LOGIN_2.Height = 63;

                    //사용자 정보
                    JsonObjectCollection mUSER_DATA = (JsonObjectCollection)coll[2];
                    this.pVALUE_CUSTOMER_ID = (string)mUSER_DATA["CustomerID"].GetValue();

                    //로그인창 닫기
                    this.D_PN_LOGIN.Visible = false;

                    //계정내 그룹 바로 입력
                    pmGET_CAMPAIGN_AND_GROUP();
                }
                else
                {
                    //대리계정일경우 계정선택 창 포커스
                    this.D_PN_LOGIN.Height = 473;
                    // The tall panel, 473 and 443 pixels, uncovers D_GRID_LOGIN for account
                    // selection.
                    this.D_PN_LOGIN_2.Height = 443;

                    JsonArrayCollection UserListArray = (JsonArrayCollection)coll[2];
                    for (int j = 0; j < UserListArray.Count; j++)
                    {
                        JsonObjectCollection mRV_VALUE = (JsonObjectCollection)UserListArray[j];

                        string mCUST_ID = mRV_VALUE["CustomerID"].GetValue().ToString();
                        string mLOGIN_ID = (string)mRV_VALUE["LoginID"].GetValue();

                        // Column 1 holds LoginID and column 2 CustomerID, which
                        // D_GRID_LOGIN_DoubleClick reads.
                        string[] mCOLS = new string[] { null, mLOGIN_ID, mCUST_ID };
                        this.D_GRID_LOGIN.AddItem(mCOLS);
                    }
                }

                //계정 체크용
                if (pVALUE_SMART_ID == "BRARAREX" || pVALUE_SMART_ID == "BRARAREX_2" || pVALUE_SMART_ID == "user_special")
                {
                    // The flag is set from the login ID for either account type; for ClientUser
                    // accounts this happens after the campaign sync above.
                    pSPECIAL_USER = true;
                }
                else
                {
                    pSPECIAL_USER = false;
                }

                pmACCOUNT_FUNCTION();
            }
            catch (Exception ex)
            {
                gBASE_CLASS.gmCONSOLE_WRITE("pmNAVER_API_LOGIN ERR : " + ex.Message);
            }
        }

        /// <summary>
        /// 계정 더블클릭 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void D_GRID_LOGIN_DoubleClick(object sender, EventArgs e)
        {
            //사용자ID
            this.pVALUE_CUSTOMER_ID = this.D_GRID_LOGIN[this.D_GRID_LOGIN.MouseRow, 2].ToString();

            //계정내 그룹 바로 입력            
            if (this.pVALUE_CUSTOMER_ID != "" && this.pVALUE_API_ID != "")
            {
                // pVALUE_CUSTOMER_ID was just taken from column 2 of the row under the mouse; a
                // sync runs only when it and the login ID are both non-empty.
                pmGET_CAMPAIGN_AND_GROUP();
            }
        }

        /// <summary>
        /// SHA1 해시
        /// </summary>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public string chk_sha1(string pwd)
        {
            // Returns the SHA-1 of the text as 40 lowercase hex characters. ASCIIEncoding turns
            // each non-ASCII character into '?', so such characters hash as question marks.
            SHA1 sha1 = SHA1.Create();
            ASCIIEncoding objEncoder = new ASCIIEncoding();

            Byte[] arrSourceText = objEncoder.GetBytes(pwd);
            // ComputeHash also stores the digest in sha1.Hash, which is read below instead of the
            // return value.
            sha1.ComputeHash(arrSourceText);

            StringBuilder hashValue = new StringBuilder();
            Array.ForEach(sha1.Hash, (b) => hashValue.Append(b.ToString("X2")));

            return Convert.ToString(hashValue).ToLower();
        }
                
        #endregion

        /// <summary>
        /// 다른계정 로그인 버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_LOGIN_VIEW_Click(object sender, EventArgs e)
        {
            // Reopens the login panel at whatever height the last login left it.
            this.D_PN_LOGIN.Visible = true;
        }

        /// <summary>
        /// 잔액정보 자동 갱신
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void D_TIMER_BIZMONEY_Tick(object sender, EventArgs e)
        {
            pmGET_BIZMONEY(false);
        }

        /// <summary>
        /// 오늘자 평균순위 보기 마우스이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_API_RANK_MouseHover(object sender, EventArgs e)
        {
            // The balloon text is set again on every hover; SetToolTip attaches it to the radio
            // button.
            string msg = "오늘자 평균 노출순위를 볼수 있습니다.\r";
            msg += "입찰가 변동 및 저장하지 않습니다.";            
                        
            D_TT.ToolTipTitle = "API순위만보기?";            
            D_TT.ToolTipIcon = ToolTipIcon.Info;            
            D_TT.IsBalloon = true;
            D_TT.ShowAlways = true;
            D_TT.SetToolTip(this.B_API_RANK, msg);
        }

        /// <summary>
        /// 로그인창 닫기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_CLOSE_LOGIN_Click(object sender, EventArgs e)
        {
            this.D_PN_LOGIN.Visible = false;
        }

        /// <summary>
        /// 특수 계정일 경우
        /// 서버 구분 적용 ...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void I_CB_SVR_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only an ID equal to the first special name is switched, to itself for index 0 or to
            // its _2 variant otherwise. Once it holds the variant, the outer test fails and later
            // selections leave it unchanged. pVALUE_SMART_ID is sent as id to the rank server.
            if (this.pVALUE_SMART_ID == "BRARAREX")
            {
                if (this.I_CB_SVR.SelectedIndex==0)
                {
                    this.pVALUE_SMART_ID = "BRARAREX";
                }
                else
                {
                    this.pVALUE_SMART_ID = "BRARAREX_2";
                }
            }
        }

        /// <summary>
        /// 한도입찰 설명 마우스이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_CK_MAXBID_MouseHover(object sender, EventArgs e)
        {
            string msg = "모든키워드의 입찰가를, 입찰가한도로 한번에 변경합니다.\r";
            msg += "입찰가한도를 먼저 확인하세요.";
            
            D_TT.ToolTipTitle = "한도입찰?";
            D_TT.ToolTipIcon = ToolTipIcon.Info;
            D_TT.IsBalloon = true;
            D_TT.ShowAlways = true;
            D_TT.SetToolTip(this.B_CK_MAXBID, msg);
        }

        //자동입찰 그룹 그리드 컬럼
        private enum eLIST_AUTO_GROUP : int
        {
            /// <summary>
            /// Column indexes of D_GRID_AUTO_GROUP; column 0 is the fixed row header. They must
            /// match the designer's column layout and the row array built in pmSYNC_KEYWORD_NAVER.
            /// </summary>
            번호 = 1,
            사이트명 = 2,
            그룹명 = 3,
            키워드수 = 4,
            입찰여부 = 5,
            입찰간격 = 6,
            사이트아이디 = 7,
            그룹코드 = 8,
            사이트안씀 = 9,
            연결그리드 = 10,
            입찰개수 = 11,
            최근입찰시간 = 12,
            사이트주소 = 13,
            모바일 = 14,
            표본수 = 15,
            /// <summary>
            /// Within this class, 캠페인타입 serves only as the base of the 17, 18 and 19 field indexes
            /// in pmSETTING_LOAD_FROM_MASTER.
            /// </summary>
            캠페인타입 = 16,
        }

        //키워드 그리드 컬럼
        private enum eLIST_KEYWORD : int
        {
            /// <summary>
            /// Column indexes of each keyword grid copied from D_GRID_BASE. They must match the row
            /// array in pmSYNC_KEYWORD_NAVER and the ranges pmAUTO_BIDDING styles as a block, from
            /// 키워드명 to 노출가능 or 현재입찰가.
            /// </summary>
            입찰체크 = 1,
            번호 = 2,
            키워드명 = 3,
            키워드상태 = 4,
            노출수 = 5,
            현재예상순위 = 6,
            현재입찰가 = 7,
            노출가능 = 8,
            희망순위 = 9,
            입찰가한도 = 10,
            키워드아이디 = 11,
            마지막입찰가 = 12,
            순위입찰여부 = 13,
            가감액 = 14,
            /// <summary>
            /// 일등횟수 lies past the 15-element row array, so it starts empty and is counted up from 0
            /// by Convert.ToInt32.
            /// </summary>
            일등횟수 = 15,
        }

        //사이트 그리드 컬럼
        private enum eLIST_SITE : int
        {
            /// <summary>
            /// Column indexes of D_GRID_SITE, matching the row arrays in pmAUTO_SETTING,
            /// pmGET_CAMPAIGN_AND_GROUP and pmSET_GROUP_LIST.
            /// </summary>
            번호 = 1,
            캠페인명 = 2,
            사이트주소 = 3,
            그룹명 = 4,
            동기화 = 5,
            캠페인아이디 = 6,
            그룹아이디 = 7,
            연결그리드 = 8,
            캠페인타입 = 9,
        }
    }
}
