using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SERVICES;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NORRIZO.Tests
{
    ///=========================================================================
    /// <summary>
    ///   시험 공통 : 시험마다 대체 서비스를 새 포트로 띄우고, 설정 주소를 그쪽으로 돌리고,
    ///   새 작업 폴더에서 Program 처럼 Form1 을 만든다. 화면 작업은 시험마다 새 UI 스레드에서 한다.
    /// </summary>
    ///-------------------------------------------------------------------------
    public abstract class gTEST_BASE
    {
        /// <summary>
        /// The test build folder, where DATA.json, Updater.exe, NORRIZO.exe.config and the built
        /// assemblies are read from.
        /// </summary>
        protected static readonly string cBASE = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// pSERVICE, pURL and pRUN_PATH are replaced on each pmSTART_SERVICE call, so each one
        /// holds the latest service and folder.
        /// </summary>
        protected gSERVICE_CLASS pSERVICE;
        protected string pURL;
        protected string pRUN_PATH;

        ///=========================================================================
        /// <summary>
        ///   새 STA 스레드에서 시험 본문 실행
        /// </summary>
        ///-------------------------------------------------------------------------
        protected void pmUI(Action iBODY)
        {
            // Written on the worker thread and read after Join, so it needs no lock.
            Exception cmERROR = null;
            Thread cmTHREAD = new Thread(delegate ()
            {
                try
                {
                    iBODY();
                }
                catch (Exception cmER)
                {
                    // Reflection calls wrap the real failure. Unwrapping here makes the test
                    // report the exception from Form1 itself.
                    cmERROR = cmER is TargetInvocationException ? cmER.InnerException : cmER;
                }
            });
            // WinForms controls, dialogs and the clipboard need a single-threaded apartment.
            cmTHREAD.SetApartmentState(ApartmentState.STA);
            cmTHREAD.Start();
            cmTHREAD.Join();
            if (cmERROR != null)
            {
                // Rethrown on the test thread with its original stack trace kept.
                ExceptionDispatchInfo.Capture(cmERROR).Throw();
            }
        }

        ///=========================================================================
        /// <summary>
        ///   대체 서비스를 띄우고 설정 주소를 돌린 뒤 새 작업 폴더에서 Form1 생성
        /// </summary>
        ///-------------------------------------------------------------------------
        protected Form1 pmNEW_FORM(bool iUPDATER = false)
        {
            // This must come first, because it creates pRUN_PATH, the folder made current on the
            // next line.
            pmSTART_SERVICE();
            Directory.SetCurrentDirectory(pRUN_PATH);
            if (iUPDATER)
            {
                File.Copy(Path.Combine(cBASE, "Updater.exe"), Path.Combine(pRUN_PATH, "Updater.exe"));
            }

            Form1 cmFORM = new Form1();
            cmFORM.Show();
            // Lets the Load and Shown work queued by Show run before the test goes on.
            Application.DoEvents();

            // 시험 호스트 자신의 인자가 명령줄 인자로 Form1 에 전달되어 pmAUTO_SETTING 이 로그인 창을 숨긴다
            pmFIELD<Panel>(cmFORM, "D_PN_LOGIN").Visible = true;
            return cmFORM;
        }

        protected void pmSTART_SERVICE()
        {
            // The port is read and released at once, then bound by the service, so each test gets
            // its own port.
            int cmPORT = pmFREE_PORT();

            pSERVICE = new gSERVICE_CLASS(Path.Combine(cBASE, "DATA.json"));
            pSERVICE.gmSTART(cmPORT);
            pURL = "http://127.0.0.1:" + cmPORT;

            Properties.Settings.Default["SET_API_DOMAIN"] = pURL + "/bid2/";
            Properties.Settings.Default["SET_NV_URL"] = pURL + "/kw/";
            Properties.Settings.Default["SET_RANK_LOG_URL"] = pURL + "/log/show_rank_json.php?kw=";
            Properties.Settings.Default["SET_SEARCHAD_URL"] = pURL;
            Properties.Settings.Default["SET_BIDTYPE_PLUS"] = "";

            pRUN_PATH = Path.Combine(Path.GetTempPath(), "NORRIZO_TEST_" + Guid.NewGuid().ToString("N"));
            // The "set" subfolder is created ahead of time. pmSET_FILE reads from it.
            Directory.CreateDirectory(Path.Combine(pRUN_PATH, "set"));
        }

        /// <summary>
        ///   127.0.0.1 의 빈 포트
        /// </summary>
        protected static int pmFREE_PORT()
        {
            // Binding port 0 lets the system choose a free port, which is then read back from the
            // endpoint.
            TcpListener cmFREE = new TcpListener(IPAddress.Loopback, 0);
            cmFREE.Start();
            int cmPORT = ((IPEndPoint)cmFREE.LocalEndpoint).Port;
            cmFREE.Stop();
            return cmPORT;
        }

        ///=========================================================================
        /// <summary>
        ///   빌드된 NORRIZO.exe 를 작업 폴더에 펼쳐 Mono 로 실행하고, 조건이 될 때까지 출력을 모은 뒤 끝낸다
        /// </summary>
        ///-------------------------------------------------------------------------
        protected string pmRUN_PROGRAM(string iARGUMENT, Func<string, bool> iUNTIL)
        {
            // Only .dll and .exe files are copied, overwriting any already in the folder. The
            // config file is written separately below.
            foreach (string cmFILE in Directory.GetFiles(cBASE).Where(f => f.EndsWith(".dll") || f.EndsWith(".exe")))
            {
                File.Copy(cmFILE, Path.Combine(pRUN_PATH, Path.GetFileName(cmFILE)), true);
            }
            // 빌드된 설정 파일의 서비스 주소를 대체 서비스로 바꾼다
            File.WriteAllText(Path.Combine(pRUN_PATH, "NORRIZO.exe.config"), File.ReadAllText(Path.Combine(cBASE, "NORRIZO.exe.config"))
                .Replace("https://api.bidservice.example", pURL).Replace("http://rank2.rankcheck.example", pURL).Replace("https://demo.searchad.naver.com", pURL));

            // The argument is wrapped in quotes, so text with spaces arrives as one argument. A
            // null argument adds nothing.
            ProcessStartInfo cmINFO = new ProcessStartInfo("mono", "NORRIZO.exe" + (iARGUMENT == null ? "" : " \"" + iARGUMENT + "\""));
            cmINFO.WorkingDirectory = pRUN_PATH;
            cmINFO.UseShellExecute = false;
            cmINFO.RedirectStandardOutput = true;
            // Lets Mono match file paths without regard to case on case-sensitive file systems.
            cmINFO.EnvironmentVariables["MONO_IOMAP"] = "all";
            // 사용자 설정(user.config)은 작업 폴더 안의 HOME 에 쓰인다
            cmINFO.EnvironmentVariables["HOME"] = Path.Combine(pRUN_PATH, "home");

            List<string> cmOUTPUT = new List<string>();
            using (Process cmPROCESS = Process.Start(cmINFO))
            {
                // Output lines arrive on a thread-pool thread, so the list is locked both here and
                // where it is read.
                cmPROCESS.OutputDataReceived += delegate (object sender, DataReceivedEventArgs e)
                {
                    lock (cmOUTPUT)
                    {
                        cmOUTPUT.Add(e.Data);
                    }
                };
                cmPROCESS.BeginOutputReadLine();
                // Waits up to 60 seconds for iUNTIL to accept the output so far, joined with
                // newlines. The result is not checked, so a timeout just falls through.
                pmWAIT(delegate ()
                {
                    lock (cmOUTPUT)
                    {
                        return iUNTIL(string.Join("\n", cmOUTPUT));
                    }
                }, 60000);
                // The process is killed whether or not the condition was met, then waited for so
                // that its output is fully flushed.
                cmPROCESS.Kill();
                cmPROCESS.WaitForExit();
            }
            return string.Join("\n", cmOUTPUT);
        }

        ///=========================================================================
        /// <summary>
        ///   대화상자가 뜰 때마다 차례로 답한다 ("버튼" 또는 "버튼=입력값"). 본 대화상자의 글을 돌려준다.
        /// </summary>
        ///-------------------------------------------------------------------------
        protected List<string> pmDIALOGS(Action iACTION, params string[] iANSWERS)
        {
            // The action usually blocks inside a modal dialog. The WinForms timer still ticks
            // because the dialog runs its own message loop on this thread.
            List<string> cmSEEN = new List<string>();
            Queue<string> cmQUEUE = new Queue<string>(iANSWERS);
            System.Windows.Forms.Timer cmTIMER = new System.Windows.Forms.Timer();
            cmTIMER.Interval = 50;
            cmTIMER.Tick += delegate (object sender, EventArgs e)
            {
                foreach (Form cmDIALOG in Application.OpenForms.Cast<Form>().ToList())
                {
                    List<Button> cmBUTTONS = cmDIALOG.Controls.OfType<Button>().ToList();
                    // Skips the main form, hidden forms and forms with no buttons, so only open
                    // dialogs are answered.
                    if (cmDIALOG is Form1 || cmDIALOG.Visible == false || cmBUTTONS.Count == 0)
                    {
                        continue;
                    }
                    FieldInfo cmMESSAGE = cmDIALOG.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    // When the form has a private msgbox_text field, its value is recorded.
                    // Otherwise the texts of all non-button controls are joined with "|".
                    cmSEEN.Add(cmMESSAGE != null ? (string)cmMESSAGE.GetValue(cmDIALOG) : string.Join("|", cmDIALOG.Controls.Cast<Control>().Where(c => (c is Button) == false).Select(c => c.Text)));

                    // Answers are taken in order. An unplanned dialog gets "UNEXPECTED", which
                    // matches no button, so the last button is pressed.
                    string[] cmANSWER = (cmQUEUE.Count > 0 ? cmQUEUE.Dequeue() : "UNEXPECTED").Split('=');
                    if (cmANSWER.Length > 1)
                    {
                        // An answer such as "OK=abc" puts "abc" into the dialog's first TextBox
                        // before the click.
                        cmDIALOG.Controls.OfType<TextBox>().First().Text = cmANSWER[1];
                    }
                    Button cmBUTTON = cmBUTTONS.FirstOrDefault(b => b.Text == cmANSWER[0]) ?? cmBUTTONS.Last();
                    // OnClick is called through reflection to fire the button's Click handlers
                    // directly.
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cmBUTTON, new object[] { EventArgs.Empty });
                }
            };
            cmTIMER.Start();
            try
            {
                iACTION();
            }
            finally
            {
                cmTIMER.Stop();
                cmTIMER.Dispose();
            }
            // Every planned answer must have been used, so fewer dialogs than answers fails the
            // test.
            Assert.Empty(cmQUEUE);
            return cmSEEN;
        }

        /// <summary>
        ///   조건이 될 때까지 이벤트를 처리하며 기다림
        /// </summary>
        /// <summary>
        ///   작업 폴더 set 의 파일 글자
        /// </summary>
        protected string pmSET_FILE(string iNAME)
        {
            // Reads the named file in the working folder's "set" subfolder. The folder is the one
            // from the latest pmSTART_SERVICE call.
            return File.ReadAllText(Path.Combine(pRUN_PATH, "set", iNAME));
        }

        protected static bool pmWAIT(Func<bool> iCONDITION, int iTIMEOUT = 10000)
        {
            Stopwatch cmWATCH = Stopwatch.StartNew();
            // The condition is checked once before any timeout test, so a condition that is
            // already true returns at once. Between checks, events are pumped and the loop sleeps
            // 20 ms; after more than iTIMEOUT ms (10 s by default) it returns false.
            while (iCONDITION() == false)
            {
                if (cmWATCH.ElapsedMilliseconds > iTIMEOUT)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        protected static T pmFIELD<T>(object iOBJECT, string iNAME)
        {
            // Reads a public or private instance field by its exact name.
            return (T)iOBJECT.GetType().GetField(iNAME, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(iOBJECT);
        }

        protected static void pmSET_FIELD(object iOBJECT, string iNAME, object iVALUE)
        {
            iOBJECT.GetType().GetField(iNAME, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(iOBJECT, iVALUE);
        }

        protected static object pmCALL(object iOBJECT, string iNAME, params object[] iARGS)
        {
            try
            {
                return iOBJECT.GetType().GetMethod(iNAME, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(iOBJECT, iARGS);
            }
            catch (TargetInvocationException cmER)
            {
                // Rethrows the handler's own exception with its stack trace kept. The throw after
                // it is never reached but lets the catch block end.
                ExceptionDispatchInfo.Capture(cmER.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        ///   Form1 의 열 번호 열거형 값 (eLIST_KEYWORD, eLIST_SITE, eLIST_AUTO_GROUP)
        /// </summary>
        protected static int pmCOL(string iENUM, string iNAME)
        {
            // The column enums are private types nested in Form1. Parsing a member name gives its
            // int value, which is used as the grid column index.
            return (int)Enum.Parse(typeof(Form1).GetNestedType(iENUM, BindingFlags.NonPublic), iNAME);
        }

        protected static int pmKW(string iNAME)
        {
            return pmCOL("eLIST_KEYWORD", iNAME);
        }

        protected static int pmAUTO(string iNAME)
        {
            return pmCOL("eLIST_AUTO_GROUP", iNAME);
        }

        protected static C1FlexGrid pmGRID(Form1 iFORM, string iNAME)
        {
            return pmFIELD<C1FlexGrid>(iFORM, iNAME);
        }

        ///=========================================================================
        /// <summary>
        ///   로그인 창에 아이디, 패스워드를 넣고 로그인
        /// </summary>
        ///-------------------------------------------------------------------------
        protected static void pmLOGIN(Form1 iFORM, string iID, string iPW)
        {
            pmFIELD<TextBox>(iFORM, "I_NV_ID").Text = iID;
            pmFIELD<TextBox>(iFORM, "I_NV_PW").Text = iPW;
            pmCALL(iFORM, "B_NAVER_LOGIN_Click", null, EventArgs.Empty);
        }

        ///=========================================================================
        /// <summary>
        ///   사이트 그리드에서 그룹을 체크하고 그룹 동기화
        /// </summary>
        ///-------------------------------------------------------------------------
        protected static void pmSYNC(Form1 iFORM, params string[] iGROUPS)
        {
            C1FlexGrid cmSITE = pmGRID(iFORM, "D_GRID_SITE");
            for (int cmROW = 1; cmROW < cmSITE.Rows.Count; cmROW++)
            {
                // The sync cell of each site row is set true only when its group name is in
                // iGROUPS, and false otherwise.
                cmSITE[cmROW, pmCOL("eLIST_SITE", "동기화")] = iGROUPS.Contains(cmSITE[cmROW, pmCOL("eLIST_SITE", "그룹명")]);
            }
            pmCALL(iFORM, "B_SYNC_GROUP_Click", null, EventArgs.Empty);
        }

        /// <summary>
        ///   광고주 client1 로 로그인하고 그룹 동기화한 Form1
        /// </summary>
        protected Form1 pmCLIENT_SYNCED(params string[] iGROUPS)
        {
            Form1 cmFORM = pmNEW_FORM();
            pmLOGIN(cmFORM, "client1", "client1pw");
            pmSYNC(cmFORM, iGROUPS);
            return cmFORM;
        }

        /// <summary>
        ///   그룹 아이디의 키워드 그리드
        /// </summary>
        protected static C1FlexGrid pmKEYWORD_GRID(Form1 iFORM, string iGROUP_ID)
        {
            // Matches the group id stored in each keyword grid's Tag. Throws when no grid has that
            // id.
            return iFORM.D_GRID_LIST.First(g => (string)g.Tag == iGROUP_ID);
        }

        /// <summary>
        ///   키워드 그리드에서 키워드의 행
        /// </summary>
        protected static int pmROW(C1FlexGrid iGRID, string iKEYWORD)
        {
            // The search starts at row 1, so the header row is never matched.
            return iGRID.FindRow(iKEYWORD, 1, pmKW("키워드명"), true);
        }

        ///=========================================================================
        /// <summary>
        ///   타이머가 하듯 자동입찰 한 번 (다음 그룹 하나)
        /// </summary>
        ///-------------------------------------------------------------------------
        protected static void pmBID_RUN(Form1 iFORM)
        {
            // The bid button shows "입찰 중지" while pmAUTO_BIDDING runs. Afterwards D_TIMER is turned
            // off and the text set back to "입찰 시작", so no further pass fires on its own.
            pmFIELD<C1.Win.C1Input.C1Button>(iFORM, "B_BID").Text = "입찰 중지";
            pmCALL(iFORM, "pmAUTO_BIDDING", false);
            pmFIELD<System.Windows.Forms.Timer>(iFORM, "D_TIMER").Enabled = false;
            pmFIELD<C1.Win.C1Input.C1Button>(iFORM, "B_BID").Text = "입찰 시작";
        }

        /// <summary>
        ///   대체 서비스에 있는 키워드의 입찰가
        /// </summary>
        protected int pmSERVICE_BID(string iKEYWORD_ID)
        {
            lock (pSERVICE.LOG)
            {
                // A JSONPath search over the whole data for the keyword's Bid, read under the same
                // lock that guards every data change.
                return (int)pSERVICE.DATA.SelectToken("$..KEYWORDS[?(@.KeywordID=='" + iKEYWORD_ID + "')].Bid");
            }
        }

        /// <summary>
        ///   대체 서비스가 받은 요청 중 글자를 포함한 줄
        /// </summary>
        protected List<string> pmRECEIVED(string iTEXT)
        {
            lock (pSERVICE.LOG)
            {
                // The matching lines are copied into a new list while the lock is held, so the
                // caller never iterates the live log.
                return pSERVICE.LOG.Where(l => l.Contains(iTEXT)).ToList();
            }
        }

        ///=========================================================================
        /// <summary>
        ///   마우스를 그리드의 셀 위로 옮긴다 (행 0 은 머리글)
        /// </summary>
        ///-------------------------------------------------------------------------
        protected static void pmMOUSE_TO(C1FlexGrid iGRID, int iROW, int iCOL)
        {
            // The grid's first child control is taken as a DataGridView, and the cursor is placed
            // with its rectangles.
            DataGridView cmVIEW = (DataGridView)iGRID.Controls[0];
            Rectangle cmCELL = cmVIEW.GetColumnDisplayRectangle(iCOL, false);
            // Grid row 0 maps to the middle of the header band. Grid row r maps to DataGridView
            // row r-1, 5 px below its top, with the point set 10 px in from the column's left
            // edge.
            int cmY = iROW == 0 ? cmVIEW.ColumnHeadersHeight / 2 : cmVIEW.GetRowDisplayRectangle(iROW - 1, false).Top + 5;
            Cursor.Position = cmVIEW.PointToScreen(new Point(cmCELL.Left + 10, cmY));
            Application.DoEvents();
        }
    }
}
