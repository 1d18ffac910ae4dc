/*
 * Supplies the helpers the rest of the program shares: timestamped logging, a wait that keeps the
 * window responsive, UTF-8 HTTP POST and GET calls, UTF-8 file reads and writes, marker-based text
 * extraction, number parsing and formatting, checkbox reads from C1FlexGrid cells and a small
 * modal input dialog. Logging always reaches the console, and it reaches a daily file only when a
 * handler attached to pEVENT1 supplies the folder. The HTTP helpers differ on errors: POST lets
 * exceptions reach the caller, GET logs them and returns "", and the no-wait POST logs failures
 * from a background thread. Both input boxes share one private form builder that maps button
 * captions to dialog results by position.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace NORRIZO
{
    ///=========================================================================
    /// <summary>
    ///   저장 경로 질의 대리자 : 이벤트를 받는 쪽이 로그를 쓸 폴더를 알려준다
    /// </summary>
    ///-------------------------------------------------------------------------
    public delegate void pDELEGATE(out string mPATH);

    ///=========================================================================
    /// <summary>
    ///   네이버 API 호출 결과
    /// </summary>
    ///-------------------------------------------------------------------------
    public enum eRESULT_NAVER
    {
        성공,
        로그아웃,
        인증만료,
        패스,
    }

    ///=========================================================================
    /// <summary>
    ///   기본 클래스 : HTTP 호출, 파일, 글자 해석, 그리드, 입력창, 대기
    /// </summary>
    ///-------------------------------------------------------------------------
    public class gBASE_CLASS
    {
        //저장 경로 질의 이벤트
        public event pDELEGATE pEVENT1;

        ///=========================================================================
        /// <summary>
        ///   로그 출력 : 콘솔, 그리고 저장 경로가 연결되어 있으면 그 폴더의 날짜별 로그 파일
        /// </summary>
        ///-------------------------------------------------------------------------
        public void gmCONSOLE_WRITE(string iTEXT)
        {
            // The same timestamped line goes to the console and to the file, so both records
            // match.
            string cmLINE = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + iTEXT;
            Console.WriteLine(cmLINE);

            // With no subscriber the line stays on the console only. The handler is asked again on
            // every call, so the folder it returns can change between calls.
            if (pEVENT1 == null)
            {
                return;
            }

            // Any exception here is swallowed, including one thrown by the handler itself.
            try
            {
                string cmPATH;
                // With several subscribers the out value comes from the last handler invoked,
                // because each invocation overwrites it.
                pEVENT1(out cmPATH);
                // The folder text is joined directly to the eight-digit year-month-day and ".log",
                // so the handler must return a path ending in a separator, or the date merges into
                // the last folder name. A new file starts each day.
                File.AppendAllText(cmPATH + DateTime.Now.ToString("yyyyMMdd") + ".log", cmLINE + "\r\n", Encoding.UTF8);
            }
            catch (Exception)
            {
                // 로그 폴더가 아직 없으면 콘솔에만 남는다
            }
        }

        ///=========================================================================
        /// <summary>
        ///   지정한 시간 동안 화면이 멈추지 않도록 이벤트를 처리하며 대기
        /// </summary>
        ///-------------------------------------------------------------------------
        public void gmTIMER_DOEVENT(int iMILLISECOND)
        {
            // Waits on the wall clock, so zero or a negative value returns at once. During the
            // wait, DoEvents can run other UI event handlers, which means code that calls this may
            // be re-entered.
            DateTime cmEND = DateTime.Now.AddMilliseconds(iMILLISECOND);
            while (DateTime.Now < cmEND)
            {
                Application.DoEvents();
                // The 10 ms sleep keeps the loop from spinning a CPU core, and it also makes the
                // wait overshoot by up to roughly that much.
                Thread.Sleep(10);
            }
        }

        ///=========================================================================
        /// <summary>
        ///   폼 POST (UTF-8) 후 응답 글자
        /// </summary>
        ///-------------------------------------------------------------------------
        public string gmHTTP_REQUEST_POST(string iURL, string iPOST_DATA)
        {
            // ContentLength must be the byte count, not the character count. For example, "가=1" is
            // 3 characters but 5 UTF-8 bytes. The text is sent as-is, so values in it must already
            // be URL-encoded, for instance with gmURL_ENCODE.
            byte[] cmPOST_BUF = Encoding.UTF8.GetBytes(iPOST_DATA);

            HttpWebRequest cmHTTP_REQ = (HttpWebRequest)WebRequest.Create(iURL);
            cmHTTP_REQ.Method = "POST";
            cmHTTP_REQ.ContentType = "application/x-www-form-urlencoded";
            cmHTTP_REQ.ContentLength = cmPOST_BUF.Length;
            using (Stream cmHTTP_STREAM = cmHTTP_REQ.GetRequestStream())
            {
                cmHTTP_STREAM.Write(cmPOST_BUF, 0, cmPOST_BUF.Length);
            }
            // HttpWebRequest throws WebException for error status codes and network failures.
            // Nothing here catches it, so unlike gmHTTP_REQUEST_GET the caller must handle it.
            using (HttpWebResponse cmHTTP_RES = (HttpWebResponse)cmHTTP_REQ.GetResponse())
            using (StreamReader cmSRD = new StreamReader(cmHTTP_RES.GetResponseStream(), Encoding.UTF8))
            {
                return cmSRD.ReadToEnd();
            }
        }

        ///=========================================================================
        /// <summary>
        ///   폼 POST (UTF-8) 를 따로 스레드에서 보내고 응답을 기다리지 않음
        /// </summary>
        ///-------------------------------------------------------------------------
        public string gmHTTP_REQUEST_POST_NOWAIT(string iURL, string iPOST_DATA)
        {
            // The worker thread calls gmCONSOLE_WRITE on failure, so a pEVENT1 handler can run off
            // the UI thread.
            Thread cmTHREAD = new Thread(delegate ()
            {
                try
                {
                    gmHTTP_REQUEST_POST(iURL, iPOST_DATA);
                }
                catch (Exception cmER)
                {
                    gmCONSOLE_WRITE("gmHTTP_REQUEST_POST_NOWAIT ERR : " + cmER.Message);
                }
            });
            // A background thread does not keep the process alive, so a request still in flight is
            // abandoned when the program exits.
            cmTHREAD.IsBackground = true;
            cmTHREAD.Start();
            // Always returns "" at once. The server's reply is never seen and success cannot be
            // detected.
            return "";
        }

        ///=========================================================================
        /// <summary>
        ///   GET 후 응답 글자, 실패하면 ""
        /// </summary>
        ///-------------------------------------------------------------------------
        public string gmHTTP_REQUEST_GET(string iURL)
        {
            try
            {
                HttpWebRequest cmHTTP_REQ = (HttpWebRequest)WebRequest.Create(iURL);
                cmHTTP_REQ.Method = "GET";
                using (HttpWebResponse cmHTTP_RES = (HttpWebResponse)cmHTTP_REQ.GetResponse())
                using (StreamReader cmSRD = new StreamReader(cmHTTP_RES.GetResponseStream(), Encoding.UTF8))
                {
                    return cmSRD.ReadToEnd();
                }
            }
            catch (Exception cmER)
            {
                // Every failure becomes "", so a caller cannot tell an error from an empty
                // response body.
                gmCONSOLE_WRITE("gmHTTP_REQUEST_GET ERR : " + cmER.Message);
                return "";
            }
        }

        ///=========================================================================
        /// <summary>
        ///   파일 읽기 (UTF-8), 파일이 없으면 ""
        /// </summary>
        ///-------------------------------------------------------------------------
        public void gmFILE_TEXT_OPEN(string iPATH, out string oTEXT)
        {
            // Only a missing file gives "". Other errors, such as a locked file or a bad path,
            // still throw.
            oTEXT = File.Exists(iPATH) ? File.ReadAllText(iPATH, Encoding.UTF8) : "";
        }

        ///=========================================================================
        /// <summary>
        ///   파일 쓰기 (UTF-8) : iAPPEND 가 false 면 덮어쓰기
        /// </summary>
        ///-------------------------------------------------------------------------
        public void gmFILE_TEXT_SAVE(string iPATH, string iTEXT, bool iAPPEND)
        {
            // UTF8Encoding(false) writes no byte-order mark. The file is created if it does not
            // exist, whether appending or overwriting.
            using (StreamWriter cmSWR = new StreamWriter(iPATH, iAPPEND, new UTF8Encoding(false)))
            {
                cmSWR.Write(iTEXT);
            }
        }

        ///=========================================================================
        /// <summary>
        ///   iSTART 와 iEND 사이의 글자 (iSTART 가 "" 이면 처음부터)
        /// </summary>
        ///-------------------------------------------------------------------------
        public string gmTEXT_PASING(string iTEXT, string iSTART, string iEND)
        {
            // Takes the first occurrence of iSTART and compares case-sensitively.
            return gmTEXT_PASING2(iTEXT, iSTART, iEND, 1, false);
        }

        ///=========================================================================
        /// <summary>
        ///   iCOUNT 번째 iSTART 뒤부터 다음 iEND 앞까지의 글자.
        ///   iEND 가 "" 이거나 없으면 끝까지, iSTART 가 iCOUNT 번 나오지 않으면 "".
        /// </summary>
        ///-------------------------------------------------------------------------
        public string gmTEXT_PASING2(string iTEXT, string iSTART, string iEND, int iCOUNT, bool iIGNORE_CASE)
        {
            StringComparison cmCOMPARE = iIGNORE_CASE ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            int cmPOS = 0;
            // An empty iSTART or an iCOUNT of zero or less skips the search, so the result starts
            // at position 0. Each search begins just after the previous match, so the matches
            // counted never overlap.
            for (int i = 0; i < iCOUNT && iSTART != ""; i++)
            {
                int cmFOUND = iTEXT.IndexOf(iSTART, cmPOS, cmCOMPARE);
                if (cmFOUND < 0)
                {
                    return "";
                }
                // Example: in "a[1]b[2]c" with "[" and "]" and count 2, the first "[" at index 1
                // moves the position to 2. The second "[" at index 5 moves it to 6, and the "]" at
                // index 7 gives Substring(6, 1), which is "2".
                cmPOS = cmFOUND + iSTART.Length;
            }

            // The end marker is searched only after the start position. If iEND is empty or not
            // found, the rest of the text is returned.
            int cmEND = iEND == "" ? -1 : iTEXT.IndexOf(iEND, cmPOS, cmCOMPARE);
            return cmEND < 0 ? iTEXT.Substring(cmPOS) : iTEXT.Substring(cmPOS, cmEND - cmPOS);
        }

        ///=========================================================================
        /// <summary>
        ///   글자의 숫자, 숫자가 아니면 0
        /// </summary>
        ///-------------------------------------------------------------------------
        public int gmLONG(string iTEXT)
        {
            int cmNUMBER;
            // Accepts surrounding spaces, a sign and thousand commas, so "1,234" gives 1234.
            // Decimals such as "1.5", values outside the int range, null and "" all give 0, so 0
            // cannot be told apart from bad input.
            return int.TryParse(iTEXT, NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out cmNUMBER) ? cmNUMBER : 0;
        }

        ///=========================================================================
        /// <summary>
        ///   금액에 천 단위 쉼표 ("123456" → "123,456")
        /// </summary>
        ///-------------------------------------------------------------------------
        public string gmFORMAT_PRICE(string iPRICE)
        {
            decimal cmPRICE;
            if (decimal.TryParse(iPRICE, NumberStyles.Number, CultureInfo.InvariantCulture, out cmPRICE))
            {
                // Keeps at most two decimals, rounding: "1234.567" gives "1,234.57", "-1000" gives
                // "-1,000" and "5.00" gives "5". Text that does not parse is returned unchanged.
                return cmPRICE.ToString("#,0.##", CultureInfo.InvariantCulture);
            }
            return iPRICE;
        }

        ///=========================================================================
        /// <summary>
        ///   URL 인코딩 (UTF-8)
        /// </summary>
        ///-------------------------------------------------------------------------
        public string gmURL_ENCODE(string iTEXT)
        {
            // HttpUtility turns spaces into "+", which suits form bodies and query strings.
            return HttpUtility.UrlEncode(iTEXT, Encoding.UTF8);
        }

        ///=========================================================================
        /// <summary>
        ///   셀 체크 여부 (true, "True", "1"), 빈 셀은 체크 아님
        /// </summary>
        ///-------------------------------------------------------------------------
        public bool gmGET_GRID_CHECK(C1FlexGrid iGRID, int iROW, int iCOL)
        {
            // A null cell counts as unchecked.
            object cmVALUE = iGRID[iROW, iCOL];
            if (cmVALUE == null)
            {
                return false;
            }
            string cmTEXT = cmVALUE.ToString();
            // A bool true shows as "True" through ToString. Other spellings such as "TRUE" or
            // "yes" count as unchecked.
            return cmTEXT == "True" || cmTEXT == "true" || cmTEXT == "1";
        }

        ///=========================================================================
        /// <summary>
        ///   열에 체크된 데이터 행이 하나라도 있는지 (iSTART_ROW 행부터)
        /// </summary>
        ///-------------------------------------------------------------------------
        public bool gmFLEXGRID_CHECK_TRUE(C1FlexGrid iGRID, int iCOL, int iSTART_ROW = 1)
        {
            // Starts at row 1 by default to skip header row 0, and returns at the first checked
            // row.
            for (int cmROW = iSTART_ROW; cmROW < iGRID.Rows.Count; cmROW++)
            {
                if (gmGET_GRID_CHECK(iGRID, cmROW, iCOL))
                {
                    return true;
                }
            }
            return false;
        }

        ///=========================================================================
        /// <summary>
        ///   원본 그리드의 배치(열, 스타일, 위치, 크기, 글꼴, 행 높이)를 대상 그리드에 복사
        /// </summary>
        ///-------------------------------------------------------------------------
        public void gmCOPY_FLEXGRID(C1FlexGrid iSOURCE, C1FlexGrid iTARGET)
        {
            // Only layout and appearance are copied. No row values are copied by this method.
            iTARGET.ColumnInfo = iSOURCE.ColumnInfo;
            iTARGET.StyleInfo = iSOURCE.StyleInfo;
            iTARGET.Location = iSOURCE.Location;
            iTARGET.Size = iSOURCE.Size;
            iTARGET.Font = iSOURCE.Font;
            iTARGET.Rows.DefaultSize = iSOURCE.Rows.DefaultSize;
        }

        ///=========================================================================
        /// <summary>
        ///   입력창 (확인, 취소)
        /// </summary>
        ///-------------------------------------------------------------------------
        public DialogResult gmINPUT_BOX(string iTITLE, string iPROMPT, out string oVALUE)
        {
            // Opens with an empty box. On return, oVALUE holds whatever text was typed, even when
            // the result is Cancel.
            oVALUE = "";
            return pmINPUT_FORM(iTITLE, iPROMPT, ref oVALUE, new string[] { "확인", "취소" }, new DialogResult[] { DialogResult.OK, DialogResult.Cancel });
        }

        ///=========================================================================
        /// <summary>
        ///   셀 버튼 입력창 : 값이 채워져 열리고, 현재그룹 = OK, 전체그룹 = Yes, 취소 = Cancel
        /// </summary>
        ///-------------------------------------------------------------------------
        public DialogResult gmINPUT_BOX_CELLBUTTON(string iTITLE, string iPROMPT, ref string oVALUE)
        {
            // The box opens with the caller's value, which is replaced by the edited text
            // whichever button closes the dialog.
            return pmINPUT_FORM(iTITLE, iPROMPT, ref oVALUE, new string[] { "현재그룹", "전체그룹", "취소" }, new DialogResult[] { DialogResult.OK, DialogResult.Yes, DialogResult.Cancel });
        }

        /// <summary>
        ///   안내 글, 입력칸, 버튼들로 된 작은 입력창
        /// </summary>
        private DialogResult pmINPUT_FORM(string iTITLE, string iPROMPT, ref string oVALUE, string[] iBUTTON_TEXT, DialogResult[] iBUTTON_RESULT)
        {
            // The form is disposed at the end of the using block, which is why the text is read
            // before leaving it.
            using (Form cmFORM = new Form())
            {
                cmFORM.Text = iTITLE;
                cmFORM.FormBorderStyle = FormBorderStyle.FixedDialog;
                cmFORM.StartPosition = FormStartPosition.CenterScreen;
                cmFORM.MinimizeBox = false;
                cmFORM.MaximizeBox = false;
                cmFORM.ClientSize = new Size(300, 120);

                Label cmLABEL = new Label();
                cmLABEL.Text = iPROMPT;
                cmLABEL.SetBounds(10, 10, 280, 40);
                cmFORM.Controls.Add(cmLABEL);

                TextBox cmTEXT = new TextBox();
                cmTEXT.Text = oVALUE;
                cmTEXT.SetBounds(10, 55, 280, 21);
                cmFORM.Controls.Add(cmTEXT);

                for (int i = 0; i < iBUTTON_TEXT.Length; i++)
                {
                    Button cmBUTTON = new Button();
                    cmBUTTON.Text = iBUTTON_TEXT[i];
                    cmBUTTON.DialogResult = iBUTTON_RESULT[i];
                    // Buttons are right-aligned 80 pixels apart. Two buttons sit at x 130 and 210,
                    // and three at 50, 130 and 210, so the last one always ends at x 285.
                    cmBUTTON.SetBounds(290 - (iBUTTON_TEXT.Length - i) * 80, 85, 75, 25);
                    cmFORM.Controls.Add(cmBUTTON);
                }
                // Index 2 is the first button only because the label and text box are added before
                // the buttons. Adding another control first would break this cast. Enter gives the
                // first button's result.
                cmFORM.AcceptButton = (Button)cmFORM.Controls[2];
                // The last button added becomes the Escape button, which is Cancel for both
                // callers.
                cmFORM.CancelButton = (Button)cmFORM.Controls[cmFORM.Controls.Count - 1];

                DialogResult cmRESULT = cmFORM.ShowDialog();
                // Read after the dialog closes, whatever the result.
                oVALUE = cmTEXT.Text;
                return cmRESULT;
            }
        }
    }
}
