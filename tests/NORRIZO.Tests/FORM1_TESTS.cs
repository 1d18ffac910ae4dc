/*
 * Drives Form1 the way a user would, one xUnit fact per feature. Most tests run their body through
 * pmUI, build a form with pmNEW_FORM, pmLOGIN or pmCLIENT_SYNCED, and reach its private handlers
 * and fields by name through pmCALL, pmFIELD and pmSET_FIELD. They then check grid cells, control
 * state, the dialog texts collected by pmDIALOGS, the files under pRUN_PATH/set and the requests
 * listed by pmRECEIVED. Keyword grids are found with pmKEYWORD_GRID by group id, and their columns
 * with pmKW and pmAUTO by header name. pmSEND wraps a text command in a WM_COPYDATA message and
 * passes it straight to WndProc.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Json;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1Ribbon;
using Xunit;

namespace NORRIZO.Tests
{
    ///=========================================================================
    /// <summary>
    ///   사용자가 하는 일마다 짧은 시험 하나 : 프로그램이 연결한 대로 Form1 을 움직이고 결과를 본다
    /// </summary>
    ///-------------------------------------------------------------------------
    public class FORM1_TESTS : gTEST_BASE
    {
        [Fact]
        public void START()
        {
            pmUI(delegate ()
            {
                // 사용자가 하듯 프로그램을 실행하면 작업 폴더의 Updater.exe 가 실행된다
                pmSTART_SERVICE();
                // The run folder needs its own Updater.exe for the launched program to find. The
                // copy taken from cBASE only prints its working directory, which the assertion
                // below matches against pRUN_PATH.
                File.Copy(Path.Combine(cBASE, "Updater.exe"), Path.Combine(pRUN_PATH, "Updater.exe"));
                // pmINIT 의 기본 가감액 10 은 곧바로 사용자 설정으로 저장된다
                Func<string> cmUSER_CONFIG = delegate ()
                {
                    // The search covers every folder under pRUN_PATH/home. Carriage returns are
                    // removed, and the text is returned only once the closing configuration tag is
                    // there, so a user.config that is missing or not yet complete gives null.
                    string cmHOME = Path.Combine(pRUN_PATH, "home");
                    string cmFILE = Directory.Exists(cmHOME) ? Directory.GetFiles(cmHOME, "user.config", SearchOption.AllDirectories).FirstOrDefault() : null;
                    string cmTEXT = cmFILE == null ? "" : File.ReadAllText(cmFILE).Replace("\r", "");
                    return cmTEXT.Contains("</configuration>") ? cmTEXT : null;
                };
                // With no argument, this is a plain start. The condition given on the collected
                // output needs both the updater's line and a complete user.config.
                string cmOUTPUT = pmRUN_PROGRAM(null, o => o.Contains("Updater.exe") && cmUSER_CONFIG() != null);
                Assert.Contains("Updater.exe 실행됨 : " + pRUN_PATH, cmOUTPUT);
                // Carriage returns were stripped above, so the expected text joins the setting and
                // its four-space-indented value with a bare newline.
                Assert.Contains("<setting name=\"SET_BIDTYPE_PLUS\" serializeAs=\"String\">\n    <value>10</value>", cmUSER_CONFIG());

                Form1 cmFORM = pmNEW_FORM();
                // The window title is fixed text followed by the assembly's ProductVersion.
                Assert.Equal("네이버자동입찰_API VER : " + cmFORM.ProductVersion, cmFORM.Text);
                Assert.Equal(new[] { "[기본 화면]", "[자동 입찰]" }, pmFIELD<C1DockingTab>(cmFORM, "D_TAB").TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.StartsWith("프로그램 준비 완료.", pmFIELD<RibbonLabel>(cmFORM, "D_LB_STATUS").Text);
                // The plus-amount box shows the same 10 that was just written to the user
                // settings.
                Assert.Equal("10", pmFIELD<TextBox>(cmFORM, "I_TXT_PLUS").Text);
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void LOGIN()
        {
            pmUI(delegate ()
            {
                Form1 cmFORM = pmNEW_FORM();
                Panel cmLOGIN = pmFIELD<Panel>(cmFORM, "D_PN_LOGIN");

                // An empty password and a wrong password give two different messages, and each is
                // dismissed with OK.
                Assert.Equal(new[] { "아이디와 패스워드를 입력해 주세요." }, pmDIALOGS(() => pmLOGIN(cmFORM, "client1", ""), "OK"));
                Assert.Equal(new[] { "아이디와 패스워드를 확인하세요." }, pmDIALOGS(() => pmLOGIN(cmFORM, "client1", "wrong"), "OK"));

                // 대행사 계정 : 창이 커지고 계정 목록
                pmLOGIN(cmFORM, "agency1", "agency1pw");
                // An agency login enlarges the login panel to 473 and fills D_GRID_LOGIN. Three
                // rows means the header plus two accounts; column 1 holds the account name and
                // column 2 its customer id.
                C1FlexGrid cmACCOUNTS = pmGRID(cmFORM, "D_GRID_LOGIN");
                Assert.Equal(473, cmLOGIN.Height);
                Assert.Equal(3, cmACCOUNTS.Rows.Count);
                Assert.Equal(new object[] { "flower-shop", "1002", "moving-co", "1003" }, new[] { cmACCOUNTS[1, 1], cmACCOUNTS[1, 2], cmACCOUNTS[2, 1], cmACCOUNTS[2, 2] });

                // 광고주 계정 : 패스워드 칸에서 Enter, 창이 닫히고 그룹 목록
                pmFIELD<TextBox>(cmFORM, "I_NV_ID").Text = "client1";
                pmFIELD<TextBox>(cmFORM, "I_NV_PW").Text = "client1pw";
                // Enter in the password box starts the same login as the button.
                pmCALL(cmFORM, "I_NV_PW_KeyDown", null, new KeyEventArgs(Keys.Enter));
                Assert.False(cmLOGIN.Visible);
                C1FlexGrid cmSITE = pmGRID(cmFORM, "D_GRID_SITE");
                // Data rows start at 1 because row 0 is the header; the three group names are
                // expected in this order.
                Assert.Equal(new object[] { "거치대 상품", "부품", "수리" }, Enumerable.Range(1, cmSITE.Rows.Count - 1).Select(r => cmSITE[r, pmCOL("eLIST_SITE", "그룹명")]));

                // 특수 계정이 아니면 표본입찰, 서버 선택, 가감액 숨김
                Assert.False(pmFIELD<RadioButton>(cmFORM, "B_CK_SAMPLEBID").Visible);
                Assert.False(pmFIELD<ComboBox>(cmFORM, "I_CB_SVR").Visible);
                // The sample-count column of the auto-group grid is also hidden for an ordinary
                // account.
                Assert.False(pmGRID(cmFORM, "D_GRID_AUTO_GROUP").Cols[pmAUTO("표본수")].Visible);
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void PICK_AGENCY_ACCOUNT()
        {
            pmUI(delegate ()
            {
                Form1 cmFORM = pmNEW_FORM();
                pmLOGIN(cmFORM, "agency1", "agency1pw");
                C1FlexGrid cmACCOUNTS = pmGRID(cmFORM, "D_GRID_LOGIN");

                // The mouse rests on the second account, moving-co (1003), so the double-click
                // handler picks that account and loads its single group.
                pmMOUSE_TO(cmACCOUNTS, 2, 1);
                pmCALL(cmFORM, "D_GRID_LOGIN_DoubleClick", cmACCOUNTS, EventArgs.Empty);

                C1FlexGrid cmSITE = pmGRID(cmFORM, "D_GRID_SITE");
                // Two rows are the header plus that account's one group.
                Assert.Equal(2, cmSITE.Rows.Count);
                Assert.Equal("포장이사", cmSITE[1, pmCOL("eLIST_SITE", "그룹명")]);
                Assert.Equal("grp-301", cmSITE[1, pmCOL("eLIST_SITE", "그룹아이디")]);
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void ACCOUNT_SYNC()
        {
            pmUI(delegate ()
            {
                Form1 cmFORM = pmNEW_FORM();
                pmLOGIN(cmFORM, "client1", "client1pw");
                // The group name is changed in the service data before syncing, so the grid can
                // only show 가방 if the sync really reread the groups.
                pSERVICE.DATA.SelectToken("$..GROUPS[?(@.GroupID=='grp-102')]")["GroupName"] = "가방";
                // The account's group file checks grp-101 and unchecks grp-102. After the sync,
                // the sync column reads true only for 수리 (grp-101); 가방 (grp-102) stays false, and
                // 거치대 상품, which is not in the file, is false as well.
                File.WriteAllText(Path.Combine(pRUN_PATH, "set", "1001.kwm"), "grp-101||True\ngrp-102||False\n");
                Label cmBALANCE = pmFIELD<Label>(cmFORM, "D_LB_AUTO_GROUP");
                // The balance label is emptied so the check below proves that the sync refreshed
                // it.
                cmBALANCE.Text = "";

                Assert.Equal(new[] { "사이트, 그룹 동기화를 하시겠습니까?" }, pmDIALOGS(() => pmCALL(cmFORM, "B_SYNC_SITE_Click", null, EventArgs.Empty), "Yes"));

                C1FlexGrid cmSITE = pmGRID(cmFORM, "D_GRID_SITE");
                int[] cmROWS = Enumerable.Range(1, cmSITE.Rows.Count - 1).ToArray();
                // With the rename, 가방 now sorts first, and the rows are renumbered 1 to 3 as
                // strings.
                Assert.Equal(new object[] { "가방", "거치대 상품", "수리" }, cmROWS.Select(r => cmSITE[r, pmCOL("eLIST_SITE", "그룹명")]));
                Assert.Equal(new object[] { "1", "2", "3" }, cmROWS.Select(r => cmSITE[r, pmCOL("eLIST_SITE", "번호")]));
                Assert.Equal(new object[] { false, false, true }, cmROWS.Select(r => cmSITE[r, pmCOL("eLIST_SITE", "동기화")]));
                Assert.Contains("소진액 : 7,890, 잔액 : 123,456", cmBALANCE.Text);

                // 입찰 중에는 거절
                pmFIELD<C1Button>(cmFORM, "B_BID").Text = "입찰 중지";
                // Setting the button text to 입찰 중지 alone is enough for the sync handler to refuse.
                Assert.Equal(new[] { "입찰중에는 동기화 할 수 없습니다." }, pmDIALOGS(() => pmCALL(cmFORM, "B_SYNC_SITE_Click", null, EventArgs.Empty), "OK"));
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void GROUP_SYNC()
        {
            pmUI(delegate ()
            {
                Form1 cmFORM = pmCLIENT_SYNCED("수리", "거치대 상품");

                // One keyword grid is kept per synced group, two here.
                Assert.Equal(2, cmFORM.D_GRID_LIST.Count);
                C1FlexGrid cmSHOP = pmKEYWORD_GRID(cmFORM, "grp-103");
                Assert.Equal(new object[] { "노트북 거치대", "모니터 받침대" }, new[] { cmSHOP[1, pmKW("키워드명")], cmSHOP[2, pmKW("키워드명")] });
                C1FlexGrid cmGRID = pmKEYWORD_GRID(cmFORM, "grp-101");
                // The grp-101 keywords are numbered 1 to 3 in name order.
                Assert.Equal(new object[] { "1|노트북수리", "2|데이터복구", "3|컴퓨터수리" }, Enumerable.Range(1, 3).Select(r => cmGRID[r, pmKW("번호")] + "|" + cmGRID[r, pmKW("키워드명")]));
                C1FlexGrid cmAUTO = pmGRID(cmFORM, "D_GRID_AUTO_GROUP");
                // The auto-group grid lists the groups by name, not in the order they were passed
                // to pmCLIENT_SYNCED, so 수리 is row 2.
                Assert.Equal(new object[] { "거치대 상품", "수리" }, new[] { cmAUTO[1, pmAUTO("그룹명")], cmAUTO[2, pmAUTO("그룹명")] });

                // 설정을 바꿔 저장하면 다음 그룹 동기화에서 되살아난다
                int cmROW = pmROW(cmGRID, "컴퓨터수리");
                // The changes go to one keyword's check, target rank, bid limit and step, and to
                // the 수리 row's interval and mobile flag. They are saved before the second sync so
                // that the sync has something to restore.
                cmGRID[cmROW, pmKW("입찰체크")] = false;
                cmGRID[cmROW, pmKW("희망순위")] = 3;
                cmGRID[cmROW, pmKW("입찰가한도")] = 5000;
                cmGRID[cmROW, pmKW("가감액")] = 20;
                cmAUTO[2, pmAUTO("입찰간격")] = 7;
                cmAUTO[2, pmAUTO("모바일")] = true;
                pmCALL(cmFORM, "pmSAVE_KEYWORD_DATA_ALL");
                pmSYNC(cmFORM, "수리", "거치대 상품");

                cmGRID = pmKEYWORD_GRID(cmFORM, "grp-101");
                cmROW = pmROW(cmGRID, "컴퓨터수리");
                Assert.Equal(new object[] { false, 3, 5000, 20 }, new[] { cmGRID[cmROW, pmKW("입찰체크")], cmGRID[cmROW, pmKW("희망순위")], cmGRID[cmROW, pmKW("입찰가한도")], cmGRID[cmROW, pmKW("가감액")] });
                cmROW = pmROW(cmGRID, "노트북수리");
                // 노트북수리 was not touched and keeps the defaults: checked, rank 1, limit 10000, step
                // 10.
                Assert.Equal(new object[] { true, 1, 10000, 10 }, new[] { cmGRID[cmROW, pmKW("입찰체크")], cmGRID[cmROW, pmKW("희망순위")], cmGRID[cmROW, pmKW("입찰가한도")], cmGRID[cmROW, pmKW("가감액")] });
                Assert.Equal(new object[] { 7, true }, new[] { cmAUTO[2, pmAUTO("입찰간격")], cmAUTO[2, pmAUTO("모바일")] });
                // The account file still marks grp-101 as checked after the resync.
                Assert.Contains("grp-101||True", pmSET_FILE("1001.kwm"));
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void BALANCE()
        {
            pmUI(delegate ()
            {
                Form1 cmFORM = pmNEW_FORM();
                pmLOGIN(cmFORM, "client1", "client1pw");
                Label cmBALANCE = pmFIELD<Label>(cmFORM, "D_LB_AUTO_GROUP");
                cmBALANCE.Text = "";

                // Clicking the label fetches the balance again; the service's spent and remaining
                // amounts appear with thousands separators.
                pmCALL(cmFORM, "D_LB_AUTO_GROUP_Click", cmBALANCE, EventArgs.Empty);
                Assert.StartsWith("[ 계정 : client1, 소진액 : 7,890, 잔액 : 123,456] ", cmBALANCE.Text);

                // 10분마다 갱신, 실패는 API ERROR
                Timer cmTIMER = pmFIELD<Timer>(cmFORM, "D_TIMER_BIZMONEY");
                Assert.True(cmTIMER.Enabled);
                // 600000 ms is the ten-minute refresh period.
                Assert.Equal(600000, cmTIMER.Interval);
                // With the stored customer id switched to 1003, the timer tick's request fails and
                // both amounts read API ERROR. The account shown in the label stays client1.
                pmSET_FIELD(cmFORM, "pVALUE_CUSTOMER_ID", "1003");
                pmCALL(cmFORM, "D_TIMER_BIZMONEY_Tick", cmTIMER, EventArgs.Empty);
                Assert.StartsWith("[ 계정 : client1, 소진액 : API ERROR, 잔액 : API ERROR] ", cmBALANCE.Text);
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void AUTO_BID()
        {
            pmUI(delegate ()
            {
                Form1 cmFORM = pmCLIENT_SYNCED("수리", "부품");
                C1FlexGrid cmAUTO = pmGRID(cmFORM, "D_GRID_AUTO_GROUP");
                // One-second intervals keep the wait for the second group short.
                cmAUTO[1, pmAUTO("입찰간격")] = 1;
                cmAUTO[2, pmAUTO("입찰간격")] = 1;
                C1FlexGrid cmGRID = pmKEYWORD_GRID(cmFORM, "grp-101");
                int cmROW = pmROW(cmGRID, "컴퓨터수리");
                // A limit of 510 is below what a rank-4 step would give (500 + 3 × 10 = 530), so
                // the bid is capped at 510.
                cmGRID[cmROW, pmKW("입찰가한도")] = 510;
                // With once-only bidding, the run stops after the last group and the button
                // returns to 입찰 시작.
                pmFIELD<CheckBox>(cmFORM, "B_CK_ONCE_BIDDING").Checked = true;
                C1Button cmBID = pmFIELD<C1Button>(cmFORM, "B_BID");

                // 첫 그룹은 바로, 다음 그룹은 입찰간격 뒤에, 마지막 그룹 뒤 멈춤
                pmCALL(cmFORM, "B_BID_Click", cmBID, EventArgs.Empty);
                // Row 1 is 부품 (grp-102, two keywords), and it starts at once. Row 2 (수리) stays
                // empty until its interval has passed.
                Assert.Equal("0/2", cmAUTO[1, pmAUTO("입찰개수")]);
                Assert.Equal("", cmAUTO[2, pmAUTO("입찰개수")]);
                // pmWAIT keeps checking the condition, here for up to 20000 ms.
                Assert.True(pmWAIT(() => cmBID.Text == "입찰 시작", 20000));
                // 2/3 matches the two 수리 keywords whose bids change below, while kw-1013 keeps
                // 700.
                Assert.Equal("2/3", cmAUTO[2, pmAUTO("입찰개수")]);
                Assert.NotEmpty((string)cmAUTO[2, pmAUTO("최근입찰시간")]);

                // 한도를 넘은 입찰가는 한도로, 분홍색, 최고가
                Assert.Equal(new object[] { 510, "최고가" }, new[] { cmGRID[cmROW, pmKW("현재입찰가")], cmGRID[cmROW, pmKW("현재예상순위")] });
                // DataGridView rows start at 0, while grid row 1 is the first keyword, hence cmROW
                // - 1.
                Assert.Equal(System.Drawing.Color.LightPink, ((DataGridView)cmGRID.Controls[0]).Rows[cmROW - 1].Cells[pmKW("키워드명")].Style.BackColor);

                // 바뀐 입찰가만, 일반 계정은 kw_bid_update_b.php 로
                Assert.True(pmWAIT(() => pmSERVICE_BID("kw-1011") == 510 && pmSERVICE_BID("kw-1012") == 360));
                // grp-102 had no changed bid, so nothing is sent for it. The kw-1011 line carries
                // the id, the name, the capped bid 510 and the program version.
                Assert.Empty(pmRECEIVED("gid=grp-102&data"));
                Assert.Contains(pmRECEIVED("kw_bid_update_b.php"), l => l.Contains("kw-1011|컴퓨터수리|510|0|1|510|" + cmFORM.ProductVersion));
                // 700 is unchanged, the same value kw-1013 keeps in the other bid tests.
                Assert.Equal(700, pmSERVICE_BID("kw-1013"));

                // 1회만 입찰 : 마지막 그룹이 입찰 체크 안 됨, 또는 그 그룹에 입찰할 키워드가 없어도 멈춤
                cmAUTO[2, pmAUTO("입찰여부")] = false;
                // With the last group unchecked, the click leaves the button at 입찰 시작 at once.
                pmCALL(cmFORM, "B_BID_Click", cmBID, EventArgs.Empty);
                Assert.Equal("입찰 시작", cmBID.Text);
                cmAUTO[2, pmAUTO("입찰여부")] = true;
                // With every 수리 keyword unchecked, the last group has nothing to bid, so the run
                // also ends and D_TIMER is off.
                for (int cmKEYWORD = 1; cmKEYWORD < cmGRID.Rows.Count; cmKEYWORD++)
                {
                    cmGRID[cmKEYWORD, pmKW("입찰체크")] = false;
                }
                pmCALL(cmFORM, "B_BID_Click", cmBID, EventArgs.Empty);
                Assert.True(pmWAIT(() => cmBID.Text == "입찰 시작", 20000));
                Assert.False(pmFIELD<Timer>(cmFORM, "D_TIMER").Enabled);
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void AUTO_BID_RANK_MODE()
        {
            pmUI(delegate ()
            {
                Form1 cmFORM = pmCLIENT_SYNCED("수리");
                // pVALUE_NV_CNT is set to 1 for this run.
                pmSET_FIELD(cmFORM, "pVALUE_NV_CNT", 1);

                pmBID_RUN(cmFORM);

                // 순위 한 자리마다 가감액 10 : 4위 → 1위는 +30, 7위 → 1위는 +60, 꺼진 키워드는 그대로
                C1FlexGrid cmGRID = pmKEYWORD_GRID(cmFORM, "grp-101");
                // Two rank requests are expected for this one pass.
                Assert.Equal(2, pmRECEIVED("/kw/job_execute.php").Count);
                Assert.Equal(new object[] { "4", 530 }, new[] { cmGRID[pmROW(cmGRID, "컴퓨터수리"), pmKW("현재예상순위")], cmGRID[pmROW(cmGRID, "컴퓨터수리"), pmKW("현재입찰가")] });
                // Worked numbers: 컴퓨터수리 goes from 500 to 530 (rank 4, three places × 10), and
                // 노트북수리 from 300 to 360 (rank 7, six places × 10).
                Assert.Equal(new object[] { "7", 360 }, new[] { cmGRID[pmROW(cmGRID, "노트북수리"), pmKW("현재예상순위")], cmGRID[pmROW(cmGRID, "노트북수리"), pmKW("현재입찰가")] });
                Assert.True(pmWAIT(() => pmSERVICE_BID("kw-1011") == 530 && pmSERVICE_BID("kw-1012") == 360));
                Assert.Equal(700, pmSERVICE_BID("kw-1013"));
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void AUTO_BID_LIMIT_MODE()
        {
            pmUI(delegate ()
            {
                Form1 cmFORM = pmCLIENT_SYNCED("수리");
                C1FlexGrid cmGRID = pmKEYWORD_GRID(cmFORM, "grp-101");
                // In limit mode, each checked keyword's bid becomes its limit: the default 10000
                // for kw-1011 and 800 here for kw-1012.
                cmGRID[pmROW(cmGRID, "노트북수리"), pmKW("입찰가한도")] = 800;
                pmFIELD<RadioButton>(cmFORM, "B_CK_MAXBID").Checked = true;

                pmBID_RUN(cmFORM);

                Assert.True(pmWAIT(() => pmSERVICE_BID("kw-1011") == 10000 && pmSERVICE_BID("kw-1012") == 800));
                Assert.Equal(700, pmSERVICE_BID("kw-1013"));
                // Limit mode needs no rank lookups.
                Assert.Empty(pmRECEIVED("/kw/job_execute.php"));
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void AUTO_BID_SAMPLE_MODE()
        {
            pmUI(delegate ()
            {
                Form1 cmFORM = pmNEW_FORM();
                pmLOGIN(cmFORM, "user_special", "special1pw");
                pmSYNC(cmFORM, "캠핑용품");
                // A sample count of 2 means only the top two keywords by impressions have their
                // rank checked.
                pmGRID(cmFORM, "D_GRID_AUTO_GROUP")[1, pmAUTO("표본수")] = 2;
                pmFIELD<RadioButton>(cmFORM, "B_CK_SAMPLEBID").Checked = true;

                pmBID_RUN(cmFORM);

                // 노출수 순으로 정렬, 위의 2 개만 순위 확인 : 캠핑의자 3위 → +20
                C1FlexGrid cmGRID = pmKEYWORD_GRID(cmFORM, "grp-401");
                // The keywords are renumbered by impressions, highest first: 5000, 3000, 100, 0.
                Assert.Equal(new object[] { "1|텐트|5000", "2|캠핑의자|3000", "3|랜턴|100", "4|버너|0" }, Enumerable.Range(1, 4).Select(r => cmGRID[r, pmKW("번호")] + "|" + cmGRID[r, pmKW("키워드명")] + "|" + cmGRID[r, pmKW("노출수")]));
                // One impression request is sent per keyword, four in all.
                Assert.Equal(4, pmRECEIVED("get_imp_cnt.php").Count);
                // The single rank request names only the top two keywords, 텐트 and 캠핑의자.
                Assert.Contains("d= / 텐트 / 캠핑의자&", pmRECEIVED("/kw/job_execute.php").Single());
                Assert.Equal(350, pmSERVICE_BID("kw-4011"));
                // Only one bid update is sent, for the single keyword that moved.
                Assert.Single(pmRECEIVED("/bid2/kw_bid_update.php"));
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void AUTO_BID_API_RANK_MODE()
        {
            pmUI(delegate ()
            {
                Form1 cmFORM = pmCLIENT_SYNCED("수리");
                // API rank mode only shows ranks.
                pmFIELD<RadioButton>(cmFORM, "B_API_RANK").Checked = true;

                pmBID_RUN(cmFORM);

                C1FlexGrid cmGRID = pmKEYWORD_GRID(cmFORM, "grp-101");
                Assert.Equal(new object[] { "컴퓨터수리|4", "노트북수리|7", "데이터복구|X" }, Enumerable.Range(1, 3).Select(r => cmGRID[r, pmKW("키워드명")] + "|" + cmGRID[r, pmKW("현재예상순위")]));
                // The ranks are filled in (X for the keyword that is switched off), but no bid
                // update is sent and kw-1011 keeps 500.
                Assert.Empty(pmRECEIVED("kw_bid_update"));
                Assert.Equal(500, pmSERVICE_BID("kw-1011"));
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void CHANGE_TARGET_RANK()
        {
            pmUI(delegate ()
            {
                Form1 cmFORM = pmCLIENT_SYNCED("수리", "부품");
                C1FlexGrid cmGRID = pmKEYWORD_GRID(cmFORM, "grp-101");
                C1FlexGrid cmOTHER = pmKEYWORD_GRID(cmFORM, "grp-102");
                // A keyword that is not checked keeps its target rank when all ranks are changed.
                cmGRID[pmROW(cmGRID, "노트북수리"), pmKW("입찰체크")] = false;

                // The answer string names the button pressed and the text typed, here 5.
                Assert.Contains("변경할 희망순위를 입력해 주세요.", pmDIALOGS(() => pmCALL(cmFORM, "B_CHANGE_RANK_ALL_Click", null, EventArgs.Empty), "확인=5").Single());
                // 5 reaches every checked keyword in both groups, while the unchecked 노트북수리 stays
                // at 1.
                Assert.Equal(new object[] { 5, 1, 5 }, new[] { "컴퓨터수리", "노트북수리", "데이터복구" }.Select(k => cmGRID[pmROW(cmGRID, k), pmKW("희망순위")]));
                Assert.Equal(5, cmOTHER[1, pmKW("희망순위")]);
                // A keyword line in a group's .kwm file reads id, check, target rank, limit and
                // step, joined by ||.
                Assert.Contains("kw-1011||True||5||10000||10", pmSET_FILE("grp-101.kwm"));

                // 현재그룹만
                pmSET_FIELD(cmFORM, "D_GRID", cmOTHER);
                // With grp-102 made the current grid, the current-group change sets 2 there only
                // and leaves grp-101 at 5.
                pmDIALOGS(() => pmCALL(cmFORM, "B_CHANGE_RANK_ONE_Click", null, EventArgs.Empty), "확인=2");
                Assert.Equal(new object[] { 2, 5 }, new[] { cmOTHER[1, pmKW("희망순위")], cmGRID[pmROW(cmGRID, "컴퓨터수리"), pmKW("희망순위")] });
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void CHANGE_MAXCOST()
        {
            pmUI(delegate ()
            {
                Form1 cmFORM = pmCLIENT_SYNCED("수리", "부품");

                // 1234 is entered for every group.
                pmDIALOGS(() => pmCALL(cmFORM, "B_CHANGE_MAXCOST_ALL_Click", null, EventArgs.Empty), "확인=1234");

                C1FlexGrid cmGRID = pmKEYWORD_GRID(cmFORM, "grp-101");
                // The limit is rounded down to tens: 1234 becomes 1230.
                Assert.Equal(1230, cmGRID[1, pmKW("입찰가한도")]);
                Assert.Equal(1230, pmKEYWORD_GRID(cmFORM, "grp-102")[2, pmKW("입찰가한도")]);
                // The rounded limit is saved to the group file at once.
                Assert.Contains("||1||1230||10", pmSET_FILE("grp-102.kwm"));
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void CELL_BUTTONS()
        {
            pmUI(delegate ()
            {
                Form1 cmFORM = pmCLIENT_SYNCED("수리", "부품");
                C1FlexGrid cmGRID = pmKEYWORD_GRID(cmFORM, "grp-101");
                C1FlexGrid cmOTHER = pmKEYWORD_GRID(cmFORM, "grp-102");
                pmSET_FIELD(cmFORM, "D_GRID", cmGRID);
                // The current row and its value of 6 are what the cell button's input dialog opens
                // with, so the seen text ends in |6.
                cmGRID.Row = 2;
                cmGRID[2, pmKW("희망순위")] = 6;

                // 값이 채워진 입력창, 전체그룹 = 모든 그룹
                string cmSEEN = pmDIALOGS(() => pmCALL(cmFORM, "D_GRID_CellButtonClick", cmGRID, new RowColEventArgs(2, pmKW("희망순위"))), "전체그룹=4").Single();
                Assert.EndsWith("|6", cmSEEN);
                // 전체그룹 writes 4 to row 1 of both groups.
                Assert.Equal(new object[] { 4, 4 }, new[] { cmGRID[1, pmKW("희망순위")], cmOTHER[1, pmKW("희망순위")] });

                // 현재그룹 = 이 그룹만, 가감액은 10원 단위
                pmDIALOGS(() => pmCALL(cmFORM, "D_GRID_CellButtonClick", cmGRID, new RowColEventArgs(2, pmKW("가감액"))), "현재그룹=25");
                // 현재그룹 with 25 gives 20, a multiple of ten, in this group only; the other group
                // keeps 10.
                Assert.Equal(new object[] { 20, 10 }, new[] { cmGRID[1, pmKW("가감액")], cmOTHER[1, pmKW("가감액")] });
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void EDIT_KEYWORD_CELL()
        {
            pmUI(delegate ()
            {
                Form1 cmFORM = pmCLIENT_SYNCED("수리");
                C1FlexGrid cmGRID = pmKEYWORD_GRID(cmFORM, "grp-101");
                DataGridView cmVIEW = (DataGridView)cmGRID.Controls[0];
                int cmROW = pmROW(cmGRID, "컴퓨터수리");

                // 그리드에서 직접 편집
                cmVIEW.CurrentCell = cmVIEW.Rows[cmROW - 1].Cells[pmKW("입찰가한도")];
                // The edits go through the grid's own editing control, as typing would, so the
                // form's edit handling runs.
                cmVIEW.BeginEdit(true);
                cmVIEW.EditingControl.Text = "1234";
                cmVIEW.EndEdit();
                cmVIEW.CurrentCell = cmVIEW.Rows[cmROW - 1].Cells[pmKW("희망순위")];
                cmVIEW.BeginEdit(true);
                cmVIEW.EditingControl.Text = "20";
                cmVIEW.EndEdit();

                // The typed values are corrected: 1234 is rounded down to 1230, and a target rank
                // of 20 is lowered to 15.
                Assert.Equal(new object[] { 1230, 15 }, new[] { cmGRID[cmROW, pmKW("입찰가한도")], cmGRID[cmROW, pmKW("희망순위")] });
                // The corrected values are saved to grp-101.kwm right after the edit.
                Assert.Contains("kw-1011||True||15||1230||10", pmSET_FILE("grp-101.kwm"));
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void AUTO_GROUP_LIST()
        {
            pmUI(delegate ()
            {
                Form1 cmFORM = pmCLIENT_SYNCED("수리", "부품");
                C1FlexGrid cmAUTO = pmGRID(cmFORM, "D_GRID_AUTO_GROUP");

                // Row 1 is 부품 (grp-102).
                cmAUTO.Row = 1;
                pmCALL(cmFORM, "D_GRID_AUTO_GROUP_Click", cmAUTO, EventArgs.Empty);
                Assert.Equal("[ 부품 그룹의 키워드 리스트]", pmFIELD<Label>(cmFORM, "D_LB_AUTO_KEY").Text);
                // The click names the group in the label and makes its keyword grid the current
                // D_GRID.
                Assert.Same(pmKEYWORD_GRID(cmFORM, "grp-102"), cmFORM.D_GRID);

                cmAUTO.Row = 2;
                cmAUTO[2, pmAUTO("입찰간격")] = 9;
                // The cell button on the interval offers to copy this row's 9 seconds to every
                // group; Yes sets row 1 to 9 too.
                Assert.Equal(new[] { "모든그룹의 입찰 간격을 [9초] 로 변경 하시겠습니까?" }, pmDIALOGS(() => pmCALL(cmFORM, "D_GRID_AUTO_GROUP_CellButtonClick", cmAUTO, new RowColEventArgs(2, pmAUTO("입찰간격"))), "Yes"));
                Assert.Equal(9, cmAUTO[1, pmAUTO("입찰간격")]);

                cmAUTO[2, pmAUTO("입찰간격")] = -5;
                // After the edit, a negative interval is raised to 0.
                pmCALL(cmFORM, "D_GRID_AUTO_GROUP_AfterEdit", cmAUTO, new RowColEventArgs(2, pmAUTO("입찰간격")));
                Assert.Equal(0, cmAUTO[2, pmAUTO("입찰간격")]);
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void SORT_BY_BID()
        {
            pmUI(delegate ()
            {
                Form1 cmFORM = pmCLIENT_SYNCED("부품", "수리");
                C1FlexGrid cmGRID = pmKEYWORD_GRID(cmFORM, "grp-101");
                // After syncing 부품 and 수리, the current grid is grp-101.
                Assert.Same(cmGRID, cmFORM.D_GRID);
                Func<C1FlexGrid, object[]> cmBIDS = g => Enumerable.Range(1, g.Rows.Count - 1).Select(r => g[r, pmKW("현재입찰가")]).ToArray();

                // Row 0 is the header, so the mouse rests on the bid column title.
                pmMOUSE_TO(cmGRID, 0, pmKW("현재입찰가"));
                pmCALL(cmFORM, "D_GRID_MouseDown", cmGRID, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // The first header press sorts the bids high to low.
                Assert.Equal(new object[] { 700, 500, 300 }, cmBIDS(cmGRID));
                pmCALL(cmFORM, "D_GRID_MouseDown", cmGRID, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // The second press on the same header reverses the order.
                Assert.Equal(new object[] { 300, 500, 700 }, cmBIDS(cmGRID));

                // Sort-all puts every keyword grid high to low, even grp-101, which was just left
                // low to high; grp-102 gives 1500, 200.
                pmCALL(cmFORM, "B_SORT_ALL_KEYWORD_COST_Click", null, EventArgs.Empty);
                Assert.Equal(new object[] { 700, 500, 300 }, cmBIDS(cmGRID));
                Assert.Equal(new object[] { 1500, 200 }, cmBIDS(pmKEYWORD_GRID(cmFORM, "grp-102")));
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void RANK_POPUP()
        {
            pmUI(delegate ()
            {
                Form1 cmFORM = pmCLIENT_SYNCED("수리");
                C1FlexGrid cmGRID = cmFORM.D_GRID;
                Panel cmPOPUP = pmFIELD<Panel>(cmFORM, "D_PN_RANK");

                // The right-click is read at the keyword-name cell of 컴퓨터수리.
                pmMOUSE_TO(cmGRID, pmROW(cmGRID, "컴퓨터수리"), pmKW("키워드명"));
                pmCALL(cmFORM, "D_GRID_MouseClick", cmGRID, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                Assert.True(cmPOPUP.Visible);
                // The popup title is the keyword, two spaces, then a yyyy-MM-dd HH:mm:ss time.
                Assert.Matches("^컴퓨터수리  \\d{4}-\\d\\d-\\d\\d \\d\\d:\\d\\d:\\d\\d$", pmFIELD<Label>(cmFORM, "D_RANK_KEYWORD").Text);
                // One line per ranked site, each as rank : address. Only the fourth is wrapped in
                // ★☆★☆, and 4 is also the rank the other tests expect for 컴퓨터수리.
                Assert.Equal("1 : http://www.fix-a.example\r\n2 : http://www.fix-b.example\r\n3 : http://www.fix-c.example\r\n4 : ★☆★☆ http://www.pc-repair.example ★☆★☆\r\n5 : http://www.fix-d.example\r\n6 : http://www.fix-e.example\r\n",
                    pmFIELD<TextBox>(cmFORM, "D_TEXT_RANK").Text);

                pmCALL(cmFORM, "D_GRID_MouseClick", cmGRID, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // A left click anywhere on the grid hides the popup again.
                Assert.False(cmPOPUP.Visible);
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void COPY_KEYWORD()
        {
            pmUI(delegate ()
            {
                Form1 cmFORM = pmCLIENT_SYNCED("수리");
                C1FlexGrid cmGRID = cmFORM.D_GRID;
                // The clipboard is set to "-" first, so finding the keyword there proves the
                // double-click wrote it.
                Clipboard.SetText("-");

                pmMOUSE_TO(cmGRID, pmROW(cmGRID, "노트북수리"), pmKW("키워드명"));
                pmCALL(cmFORM, "D_GRID_DoubleClick", cmGRID, EventArgs.Empty);
                Assert.Equal("노트북수리", Clipboard.GetText());
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void SETTINGS_PANEL()
        {
            pmUI(delegate ()
            {
                Form1 cmFORM = pmNEW_FORM();
                Panel cmPANEL = pmFIELD<Panel>(cmFORM, "D_SETTING");
                // The settings button is pressed with the second tab page showing.
                pmFIELD<C1DockingTabPage>(cmFORM, "D_TAB_PAGE2").Show();

                pmCALL(cmFORM, "B_SETTING_Click", null, EventArgs.Empty);
                Assert.True(cmPANEL.Visible);
                pmCALL(cmFORM, "B_SETTING_CLOSE_Click", null, EventArgs.Empty);
                Assert.False(cmPANEL.Visible);

                // 가감액은 바로 사용자 설정으로 저장
                pmFIELD<TextBox>(cmFORM, "I_TXT_PLUS").Text = "30";
                // Reload reads the stored user settings back, so the check sees what was saved,
                // not only the value in memory.
                Properties.Settings.Default.Reload();
                Assert.Equal("30", Properties.Settings.Default.SET_BIDTYPE_PLUS);

                // 서버2 는 특수 아이디를 "_2" 로
                pmLOGIN(cmFORM, "BRARAREX", "brararex1pw");
                // Choosing the second server appends _2 to the special id.
                pmFIELD<ComboBox>(cmFORM, "I_CB_SVR").SelectedIndex = 1;
                Assert.Equal("BRARAREX_2", pmFIELD<string>(cmFORM, "pVALUE_SMART_ID"));

                // The hover handlers set the tooltip text for the radio button and the tooltip
                // title.
                pmCALL(cmFORM, "B_CK_MAXBID_MouseHover", null, EventArgs.Empty);
                ToolTip cmTIP = pmFIELD<ToolTip>(cmFORM, "D_TT");
                Assert.StartsWith("모든키워드의 입찰가를, 입찰가한도로", cmTIP.GetToolTip(pmFIELD<RadioButton>(cmFORM, "B_CK_MAXBID")));
                pmCALL(cmFORM, "B_API_RANK_MouseHover", null, EventArgs.Empty);
                Assert.Equal("API순위만보기?", cmTIP.ToolTipTitle);
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void OTHER_ACCOUNT()
        {
            pmUI(delegate ()
            {
                Form1 cmFORM = pmNEW_FORM();
                Panel cmLOGIN = pmFIELD<Panel>(cmFORM, "D_PN_LOGIN");

                // Closing the login panel only hides it; the login view button shows the same
                // panel again.
                pmCALL(cmFORM, "B_CLOSE_LOGIN_Click", null, EventArgs.Empty);
                Assert.False(cmLOGIN.Visible);
                pmCALL(cmFORM, "B_LOGIN_VIEW_Click", null, EventArgs.Empty);
                Assert.True(cmLOGIN.Visible);
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void START_WITH_ARGUMENT()
        {
            pmUI(delegate ()
            {
                // 사용자가 하듯 인자를 주고 프로그램 실행
                pmSTART_SERVICE();
                // The CRLF-separated argument gives the api id, a ||-joined line (ad name, site,
                // group name, campaign id, group id) and the customer id. The condition holds once
                // the keyword list has been requested.
                pmRUN_PROGRAM("pVALUE_API_ID:client1\r\n컴퓨터 파워링크||http://www.pc-repair.example||수리||cmp-101||grp-101\r\npVALUE_CUSTOMER_ID:1001", o => pmRECEIVED("keyword_list.php").Count > 0);

                // Each recorded request reads as path, two spaces, then the posted fields.
                Assert.Single(pmRECEIVED("/bid2/budget.php  uid=client1&cid=1001 "));
                Assert.Single(pmRECEIVED("/bid2/keyword_list.php  uid=client1&cid=1001&gid=grp-101 "));
                // The start from the argument leaves a group file that checks only grp-101.
                Assert.Equal("grp-101||True\n", pmSET_FILE("1001.kwm"));
            });
        }

        [Fact]
        public void MANAGER_COMMANDS()
        {
            pmUI(delegate ()
            {
                Form1 cmFORM = pmCLIENT_SYNCED("수리", "부품");

                // GROUP_LIST.set : "||" 칸 11 방식, 12 가감액, 17 희망순위, 18 입찰가한도, 19 입찰간격, 20 서버, 21 표본수
                string[] cmFIELDS = Enumerable.Repeat("-", 22).ToArray();
                // The other fields stay "-"; field 0 is the group id the line applies to.
                cmFIELDS[0] = "grp-101";
                cmFIELDS[11] = "한도입찰";
                cmFIELDS[12] = "30";
                cmFIELDS[17] = "5";
                cmFIELDS[18] = "2500";
                cmFIELDS[19] = "9";
                cmFIELDS[20] = "2";
                cmFIELDS[21] = "7";
                File.WriteAllText(Path.Combine(pRUN_PATH, "set", "GROUP_LIST.set"), string.Join("||", cmFIELDS) + "\n");
                // SETTING_LOAD applies the line: 한도입찰 turns on limit mode, step 30 goes to the
                // plus box, server 2 selects index 1, and grp-101 gets rank 5, limit 2500,
                // interval 9 and sample count 7.
                pmSEND(cmFORM, "SETTING_LOAD");

                C1FlexGrid cmGRID = pmKEYWORD_GRID(cmFORM, "grp-101");
                C1FlexGrid cmAUTO = pmGRID(cmFORM, "D_GRID_AUTO_GROUP");
                int cmAUTO_ROW = cmAUTO.FindRow("grp-101", 1, pmAUTO("그룹코드"), true);
                // Every grp-101 keyword takes the loaded rank and limit, while grp-102 keeps rank
                // 1.
                Assert.All(Enumerable.Range(1, 3), r => Assert.Equal(new object[] { 5, 2500 }, new[] { cmGRID[r, pmKW("희망순위")], cmGRID[r, pmKW("입찰가한도")] }));
                Assert.Equal(1, pmKEYWORD_GRID(cmFORM, "grp-102")[1, pmKW("희망순위")]);
                Assert.Equal(new object[] { 9, 7 }, new[] { cmAUTO[cmAUTO_ROW, pmAUTO("입찰간격")], cmAUTO[cmAUTO_ROW, pmAUTO("표본수")] });
                Assert.True(pmFIELD<RadioButton>(cmFORM, "B_CK_MAXBID").Checked);
                Assert.Equal("30", pmFIELD<TextBox>(cmFORM, "I_TXT_PLUS").Text);
                // Server 2 corresponds to combo index 1.
                Assert.Equal(1, pmFIELD<ComboBox>(cmFORM, "I_CB_SVR").SelectedIndex);
                Assert.Contains("||5||2500||", pmSET_FILE("grp-101.kwm"));

                CheckBox cmONCE = pmFIELD<CheckBox>(cmFORM, "B_CK_ONCE_BIDDING");
                CheckBox cmZERO = pmFIELD<CheckBox>(cmFORM, "B_CK_0RANK");
                // BID_ONCE and BID_0RANK check their boxes, and BID_NORMAL clears limit mode.
                pmSEND(cmFORM, "BID_ONCE");
                pmSEND(cmFORM, "BID_0RANK");
                pmSEND(cmFORM, "BID_NORMAL");
                Assert.Equal(new[] { true, true, false }, new[] { cmONCE.Checked, cmZERO.Checked, pmFIELD<RadioButton>(cmFORM, "B_CK_MAXBID").Checked });
                // The opposite commands undo each of the three settings.
                pmSEND(cmFORM, "BID_REPEAT");
                pmSEND(cmFORM, "BID_0RANK_OUT");
                pmSEND(cmFORM, "BID_LIMIT");
                Assert.Equal(new[] { false, false, true }, new[] { cmONCE.Checked, cmZERO.Checked, pmFIELD<RadioButton>(cmFORM, "B_CK_MAXBID").Checked });

                Timer cmTIMER = pmFIELD<Timer>(cmFORM, "D_TIMER");
                // BID_START and BID_STOP flip both the button text and D_TIMER.
                pmSEND(cmFORM, "BID_START");
                Assert.Equal("입찰 중지|True", pmFIELD<C1Button>(cmFORM, "B_BID").Text + "|" + cmTIMER.Enabled);
                pmSEND(cmFORM, "BID_STOP");
                Assert.Equal("입찰 시작|False", pmFIELD<C1Button>(cmFORM, "B_BID").Text + "|" + cmTIMER.Enabled);
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void CLOSE()
        {
            pmUI(delegate ()
            {
                Form1 cmFORM = pmCLIENT_SYNCED("수리");
                string cmFILE = Path.Combine(pRUN_PATH, "set", "grp-101.kwm");
                // The group file is deleted so the content checked at the end must come from
                // saving during close.
                File.Delete(cmFILE);

                FormClosingEventArgs cmNO = new FormClosingEventArgs(CloseReason.UserClosing, false);
                Assert.Equal(new[] { "네이버자동입찰_API 을 종료 하시겠습니까?" }, pmDIALOGS(() => pmCALL(cmFORM, "Form1_FormClosing", cmFORM, cmNO), "No"));
                // Answering No sets Cancel and keeps the form alive.
                Assert.True(cmNO.Cancel);
                Assert.False(cmFORM.IsDisposed);

                // Yes lets the handler dispose the form.
                pmDIALOGS(() => pmCALL(cmFORM, "Form1_FormClosing", cmFORM, new FormClosingEventArgs(CloseReason.UserClosing, false)), "Yes");
                Assert.True(cmFORM.IsDisposed);
                // The rewritten file starts with interval 3 and mobile 0.
                Assert.StartsWith("BIDTIME:3\nMOBILE:0\n", File.ReadAllText(cmFILE));
            });
        }

        [Fact]
        public void RESIZE()
        {
            pmUI(delegate ()
            {
                Form1 cmFORM = pmCLIENT_SYNCED("수리");

                // DoEvents lets the resize handlers run before the sizes are read.
                cmFORM.Size = new System.Drawing.Size(900, 500);
                Application.DoEvents();
                // The requested width of 900 ends at 647, while the heights follow the form: the
                // tab is 60 less, the site grid 120 less and the keyword grid 295 less.
                Assert.Equal(647, cmFORM.Width);
                Assert.Equal(cmFORM.Height - 60, pmFIELD<C1DockingTab>(cmFORM, "D_TAB").Height);
                Assert.Equal(cmFORM.Height - 120, pmGRID(cmFORM, "D_GRID_SITE").Height);
                Assert.Equal(cmFORM.Height - 295, cmFORM.D_GRID.Height);
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void SEARCHAD_API()
        {
            // This test calls the API class directly, without pmUI or a form.
            pmSTART_SERVICE();
            gNAVER_CLASS cmNAVER = new gNAVER_CLASS();
            JsonObject cmREPLY;

            // The campaign list holds three entries.
            Assert.Equal(eRESULT_NAVER.성공, cmNAVER.gmGET_NAVER_CAMPAIGN("token-1001", out cmREPLY));
            Assert.Equal(3, ((JsonArrayCollection)cmREPLY).Count);

            Assert.Equal(eRESULT_NAVER.성공, cmNAVER.gmGET_NAVER_KEYWORD("1001", "token-1001", "cmp-101", "grp-101", out cmREPLY));
            Assert.Equal("컴퓨터수리", ((JsonObjectCollection)((JsonArrayCollection)cmREPLY)[0])["keyword"].GetValue());

            // PL gives six ads, with the account's site fourth; MPL gives five.
            Assert.Equal(eRESULT_NAVER.성공, cmNAVER.gmGET_NAVER_RANK("1001", "token-1001", "grp-101", "컴퓨터수리", "", "PL", out cmREPLY));
            JsonArrayCollection cmADS = (JsonArrayCollection)cmREPLY;
            Assert.Equal(6, cmADS.Count);
            Assert.Equal("http://www.pc-repair.example", ((JsonObjectCollection)cmADS[3])["site"].GetValue());
            cmNAVER.gmGET_NAVER_RANK("1001", "token-1001", "grp-101", "컴퓨터수리", "", "MPL", out cmREPLY);
            Assert.Equal(5, ((JsonArrayCollection)cmREPLY).Count);

            // JSON 이 아닌 화면만 오면 몇 번 다시 묻고 돌아온다 (여섯 번째부터는 JSON)
            int cmPAGES = 0;
            // The listener counts requests in cmPAGES. It answers the first five with an HTML page
            // and only then with "[]".
            System.Net.HttpListener cmPAGE = new System.Net.HttpListener();
            cmPAGE.Prefixes.Add("http://127.0.0.1:" + pmFREE_PORT() + "/");
            cmPAGE.Start();
            new System.Threading.Thread(delegate ()
            {
                while (cmPAGE.IsListening)
                {
                    System.Net.HttpListenerContext cmCTX = cmPAGE.GetContext();
                    // ++cmPAGES runs on the listener thread, and the test reads it afterwards.
                    byte[] cmBUF = System.Text.Encoding.UTF8.GetBytes(++cmPAGES > 5 ? "[]" : "<html>다시 로그인 해 주세요.</html>");
                    cmCTX.Response.OutputStream.Write(cmBUF, 0, cmBUF.Length);
                    cmCTX.Response.Close();
                }
            }) { IsBackground = true }.Start();
            // Prefixes keep their trailing slash, so it is trimmed to match the URL form stored in
            // SET_SEARCHAD_URL.
            Properties.Settings.Default["SET_SEARCHAD_URL"] = cmPAGE.Prefixes.First().TrimEnd('/');
            cmNAVER.gmGET_NAVER_RANK("1001", "token-1001", "grp-101", "컴퓨터수리", "", "PL", out cmREPLY);
            // The rank call gives up with a null reply after four HTML answers, before the sixth
            // request that would get "[]"; cmPAGES is 4.
            Assert.Null(cmREPLY);
            Assert.Equal(4, cmPAGES);
            // Restoring pURL sends the following calls to the service again.
            Properties.Settings.Default["SET_SEARCHAD_URL"] = pURL;

            // 입찰가 변경은 입찰 서비스에서도 보인다
            Assert.Equal(eRESULT_NAVER.성공, cmNAVER.gmSET_NAVER_KEYWORD_COST("1001", "token-1001", "cmp-101", "grp-101", "kw-1011", "[{\"nccKeywordId\":\"kw-1011\",\"bidAmt\":620}]", out cmREPLY));
            // The bid set through the search API (620) is visible in the bid service's keyword
            // list for the same group.
            Assert.Contains("\"Bid\":\"620\"", new gBASE_CLASS().gmHTTP_REQUEST_POST(pURL + "/bid2/keyword_list.php", "uid=client1&cid=1001&gid=grp-101"));
        }

        /// <summary>
        ///   관리 프로그램이 보내는 WM_COPYDATA 글자 명령
        /// </summary>
        private static void pmSEND(Form1 iFORM, string iCOMMAND)
        {
            // Form1.COPYDATASTRUCT carries the command text in lpData and its length plus one in
            // cbData.
            Form1.COPYDATASTRUCT cmDATA = new Form1.COPYDATASTRUCT();
            cmDATA.cbData = iCOMMAND.Length + 1;
            cmDATA.lpData = iCOMMAND;
            // The struct is copied into a freshly allocated unmanaged block, so StructureToPtr has
            // nothing old to free (false).
            IntPtr cmPOINTER = Marshal.AllocHGlobal(Marshal.SizeOf(cmDATA));
            Marshal.StructureToPtr(cmDATA, cmPOINTER, false);
            // 0x004A is WM_COPYDATA. The block's address goes in LParam and zero in WParam, and
            // WndProc is invoked directly instead of through the message queue.
            pmCALL(iFORM, "WndProc", Message.Create(iFORM.Handle, 0x004A, IntPtr.Zero, cmPOINTER));
            // DestroyStructure releases the string the marshaller allocated for lpData; it must
            // come before FreeHGlobal, since the pointer to that string lives inside the block.
            Marshal.DestroyStructure(cmPOINTER, typeof(Form1.COPYDATASTRUCT));
            Marshal.FreeHGlobal(cmPOINTER);
        }
    }
}
