using System;
using System.Linq;
using System.Net.Json;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Ribbon;
using Newtonsoft.Json.Linq;
using Xunit;

namespace NORRIZO.Tests
{
    ///=========================================================================
    /// <summary>
    ///   사용자가 하는 일이 기대는 규칙, 갈래, 오류 처리
    /// </summary>
    ///-------------------------------------------------------------------------
    public class RULE_TESTS : gTEST_BASE
    {
        [Fact]
        public void RULE_RANK_BID_ARITHMETIC()
        {
            pmUI(delegate ()
            {
                // Syncs both groups, so the automatic-group grid has two rows. Row 1 is switched
                // per group below to choose which group a bid pass touches.
                Form1 cmFORM = pmCLIENT_SYNCED("부품", "수리");
                C1FlexGrid cmAUTO = pmGRID(cmFORM, "D_GRID_AUTO_GROUP");
                // The keyword grids are found by the group id stored in each grid's Tag, not by
                // the group name.
                C1FlexGrid cmREPAIR = pmKEYWORD_GRID(cmFORM, "grp-101");
                int cmPC = pmROW(cmREPAIR, "컴퓨터수리");
                int cmNOTEBOOK = pmROW(cmREPAIR, "노트북수리");

                // 수리 그룹만 : 4위 → 1위 +30 은 한도 520 에 걸려 최고가, 7위 → 9위 -20
                cmAUTO[1, pmAUTO("입찰여부")] = false;
                // Setting the PC keyword's limit to 520 is what caps the raised bid. The assertion
                // below expects exactly 520 with the rank text "최고가".
                cmREPAIR[cmPC, pmKW("입찰가한도")] = 520;
                cmREPAIR[cmNOTEBOOK, pmKW("희망순위")] = 9;
                pmBID_RUN(cmFORM);
                // Cells are compared as boxed objects, so the expected types matter: the bids are
                // ints, while the notebook rank "7" is a string.
                Assert.Equal(new object[] { 520, "최고가", 280, "7" }, new[] { cmREPAIR[cmPC, pmKW("현재입찰가")], cmREPAIR[cmPC, pmKW("현재예상순위")], cmREPAIR[cmNOTEBOOK, pmKW("현재입찰가")], cmREPAIR[cmNOTEBOOK, pmKW("현재예상순위")] });
                // The grid can change before the service does, so this polls until the service
                // holds the new bids (kw-1011 at 520, kw-1012 at 280).
                Assert.True(pmWAIT(() => pmSERVICE_BID("kw-1011") == 520 && pmSERVICE_BID("kw-1012") == 280));

                // 100,000 위로, 70 아래로는 가지 않는다 (99,990 + 50 → 100,000, 145 - 80 → 70)
                lock (pSERVICE.LOG)
                {
                    // Changes to the service data are made under the LOG lock, the same lock
                    // pmSERVICE_BID takes, so the service never reads a half-edited state.
                    pSERVICE.DATA.SelectToken("$..KEYWORDS[?(@.KeywordID=='kw-1011')]")["Bid"] = 99990;
                    ((JObject)pSERVICE.DATA["OTHERS"]["컴퓨터수리"]).Add("http://www.top.example", 100000);
                    pSERVICE.DATA.SelectToken("$..KEYWORDS[?(@.KeywordID=='kw-1012')]")["Bid"] = 145;
                }
                cmREPAIR[cmPC, pmKW("입찰가한도")] = 100000;
                // A step of 50 on top of 99,990 gives 100,040, and the next assertion expects
                // 100,000.
                cmREPAIR[cmPC, pmKW("가감액")] = 50;
                // Asks for rank 15 on the notebook keyword, whose service bid was just lowered to
                // 145. The pass is expected to bring it down to 70.
                cmREPAIR[cmNOTEBOOK, pmKW("희망순위")] = 15;
                pmBID_RUN(cmFORM);
                Assert.Equal(new object[] { 100000, 70 }, new[] { cmREPAIR[cmPC, pmKW("현재입찰가")], cmREPAIR[cmNOTEBOOK, pmKW("현재입찰가")] });

                // 부품 그룹만 : 0순위 입찰은 순위 밖(16위) 노출 키워드를 +10, 1위최저가입찰은 1위 3회째에 -10
                cmAUTO[1, pmAUTO("입찰여부")] = true;
                // Switches the pass to the other group: row 1 on and row 2 off, the reverse of the
                // first part.
                cmAUTO[2, pmAUTO("입찰여부")] = false;
                pmFIELD<CheckBox>(cmFORM, "B_CK_0RANK").Checked = true;
                pmFIELD<CheckBox>(cmFORM, "B_CK_DOWNBID").Checked = true;
                C1FlexGrid cmPARTS = pmKEYWORD_GRID(cmFORM, "grp-102");
                // Three passes in a row. On pass n, kw-1022 is expected at 1500 + n·10 (1510,
                // 1520, 1530), and the "일등횟수" cell of "메모리" is expected to equal n.
                for (int cmRUN = 1; cmRUN <= 3; cmRUN++)
                {
                    pmBID_RUN(cmFORM);
                    Assert.True(pmWAIT(() => pmSERVICE_BID("kw-1022") == 1500 + cmRUN * 10));
                    Assert.Equal(cmRUN, Convert.ToInt32(cmPARTS[pmROW(cmPARTS, "메모리"), pmKW("일등횟수")]));
                    // The "메모리" bid stays at 200 on passes 1 and 2 and is expected at 190 only on
                    // pass 3.
                    Assert.Equal(cmRUN < 3 ? 200 : 190, cmPARTS[pmROW(cmPARTS, "메모리"), pmKW("현재입찰가")]);
                }
                Assert.True(pmWAIT(() => pmSERVICE_BID("kw-1021") == 190));
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void RULE_RANGE_CHECKS_AND_ROUNDING()
        {
            pmUI(delegate ()
            {
                // Only one group is synced, so row 1 of D_GRID is the keyword every call below
                // changes.
                Form1 cmFORM = pmCLIENT_SYNCED("수리");
                C1FlexGrid cmGRID = cmFORM.D_GRID;

                string cmRANK_MSG = "희망순위를 1부터 15 사이 숫자로 입력해 주세요.";
                string cmCOST_MSG = "입찰가한도는 70원 부터 최대 10만원 까지, 10원 단위 입니다.";
                string cmPLUS_MSG = "가감액은 10원 부터 최대 1만원 까지, 10원 단위 입니다.";
                // Six out-of-range inputs, two per handler, each with a different second argument.
                // Each must raise exactly one dialog with the matching text, and each dialog is
                // answered "OK".
                Assert.Equal(new[] { cmRANK_MSG, cmRANK_MSG, cmCOST_MSG, cmCOST_MSG, cmPLUS_MSG, cmPLUS_MSG }, pmDIALOGS(delegate ()
                {
                    pmCALL(cmFORM, "pmCHANGE_TARGET_RANK", false, "0");
                    pmCALL(cmFORM, "pmCHANGE_TARGET_RANK", true, "16");
                    pmCALL(cmFORM, "pmCHANGE_MAXCOST", false, "69");
                    pmCALL(cmFORM, "pmCHANGE_MAXCOST", true, "100001");
                    pmCALL(cmFORM, "pmCHANGE_COSTPLUS", false, "9");
                    pmCALL(cmFORM, "pmCHANGE_COSTPLUS", true, "10001");
                }, "OK", "OK", "OK", "OK", "OK", "OK"));
                // Shows what the cells hold after the rejected inputs: 1, 10000 and 10.
                Assert.Equal(new object[] { 1, 10000, 10 }, new[] { cmGRID[1, pmKW("희망순위")], cmGRID[1, pmKW("입찰가한도")], cmGRID[1, pmKW("가감액")] });

                // 숫자가 아니면 오류 글만 보이고 값은 그대로
                Assert.Single(pmDIALOGS(() => pmCALL(cmFORM, "pmCHANGE_TARGET_RANK", false, "abc"), "OK"));
                Assert.Equal(1, cmGRID[1, pmKW("희망순위")]);

                // 경계 안쪽은 10원 단위로 내림
                pmCALL(cmFORM, "pmCHANGE_MAXCOST", false, "75");
                pmCALL(cmFORM, "pmCHANGE_COSTPLUS", true, "9995");
                // Traced: 75 becomes 70 and 9995 becomes 9990.
                Assert.Equal(new object[] { 70, 9990 }, new[] { cmGRID[1, pmKW("입찰가한도")], cmGRID[1, pmKW("가감액")] });

                // 셀 편집 : 희망순위 1 ~ 15, 입찰가한도 70 ~ 100,000
                cmGRID.Row = 1;
                // Writes a value straight into the cell, then invokes the AfterEdit handler by
                // reflection as a finished edit would. It returns what the cell holds once the
                // handler has run.
                Func<string, object, object> cmEDIT = delegate (string iCOLUMN, object iVALUE)
                {
                    cmGRID[1, pmKW(iCOLUMN)] = iVALUE;
                    pmCALL(cmFORM, "D_GRID_AfterEdit", cmGRID, new RowColEventArgs(1, pmKW(iCOLUMN)));
                    return cmGRID[1, pmKW(iCOLUMN)];
                };
                // Expected: 0→1, 20→15, 65→70, 100005→100000.
                Assert.Equal(new object[] { 1, 15, 70, 100000 }, new[] { cmEDIT("희망순위", 0), cmEDIT("희망순위", 20), cmEDIT("입찰가한도", 65), cmEDIT("입찰가한도", 100005) });
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void RULE_API_ERROR_REPLY()
        {
            pmUI(delegate ()
            {
                Form1 cmFORM = pmCLIENT_SYNCED("수리");
                RibbonLabel cmSTATUS = pmFIELD<RibbonLabel>(cmFORM, "D_LB_STATUS");

                // 이 로그인으로 볼 수 없는 광고주 : 첫 멤버가 "1" 이 아닌 답
                pmSET_FIELD(cmFORM, "pVALUE_CUSTOMER_ID", "1003");

                pmBID_RUN(cmFORM);
                Assert.StartsWith("API ERROR.", cmSTATUS.Text);
                Assert.False(pmFIELD<bool>(cmFORM, "pBOOL_BIDDING"));
                // An error reply must stop the pass before any job_execute request reaches the
                // service.
                Assert.Empty(pmRECEIVED("/kw/job_execute.php"));

                pmCALL(cmFORM, "B_SYNC_GROUP_Click", null, EventArgs.Empty);
                Assert.StartsWith("API ERROR.", cmSTATUS.Text);
                Assert.Empty(cmFORM.D_GRID_LIST);
                // Both the sync and the campaign fetch must leave pBOOL_PASING false after an
                // error reply, so a later call is not blocked.
                Assert.False(pmFIELD<bool>(cmFORM, "pBOOL_PASING"));

                pmCALL(cmFORM, "pmGET_CAMPAIGN_AND_GROUP");
                Assert.StartsWith("API ERROR.", cmSTATUS.Text);
                // Only one row is left in the site grid, the header at row 0.
                Assert.Equal(1, pmGRID(cmFORM, "D_GRID_SITE").Rows.Count);
                Assert.False(pmFIELD<bool>(cmFORM, "pBOOL_PASING"));
                cmFORM.Dispose();
            });
        }

        [Fact]
        public void RULE_SEARCHAD_UNKNOWN_TOKEN()
        {
            // No form is used here. Only the service is started, so the settings already point at
            // it.
            pmSTART_SERVICE();
            gNAVER_CLASS cmNAVER = new gNAVER_CLASS();
            JsonObject cmREPLY;

            // An unknown token must not be reported as 로그아웃, and no reply object is handed back.
            Assert.NotEqual(eRESULT_NAVER.로그아웃, cmNAVER.gmGET_NAVER_CAMPAIGN("token-unknown", out cmREPLY));
            Assert.Null(cmREPLY);
            // A cost change sent with the unknown token must come back as 패스. The service bid must
            // stay at its starting 500 rather than the 620 sent.
            Assert.Equal(eRESULT_NAVER.패스, cmNAVER.gmSET_NAVER_KEYWORD_COST("1001", "token-unknown", "cmp-101", "grp-101", "kw-1011", "[{\"nccKeywordId\":\"kw-1011\",\"bidAmt\":620}]", out cmREPLY));
            Assert.Equal(500, pmSERVICE_BID("kw-1011"));
        }
    }
}
