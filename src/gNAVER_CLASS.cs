/*
 * Wraps four HTTP calls to a search-ad REST service whose base URL comes from application
 * settings. Three GETs fetch campaigns, the keywords of one ad group, and a keyword preview used
 * for rank; one PUT changes keyword bids. Each call sends the caller's token as the Authorization
 * header, reads the whole response as text, and parses it with JsonTextParser into a JsonObject
 * handed back through an out parameter. Outcomes are eRESULT_NAVER codes picked by searching the
 * response or exception text for fixed substrings, and exceptions inside the try blocks are logged
 * through the shared gBASE_CLASS instance instead of being rethrown.
 */
using System;
using System.IO;
using System.Web;
using System.Net;
using System.Net.Json;

namespace NORRIZO
{
    ///=========================================================================
    /// <summary>
    ///   네이버 검색광고 API 호출 클래스
    /// </summary>
    ///-------------------------------------------------------------------------
    public class gNAVER_CLASS
	{
        /// <summary>
        /// The only field: one helper instance per object, used for console logging, keyword URL
        /// encoding and the timed wait before a rank retry.
        /// </summary>
        private gBASE_CLASS pmBASE_CLASS = new gBASE_CLASS();        //기본 클래스를 선언.

        ///=========================================================================
        /// <summary>
        ///   네이버 캠페인 목록을 호출
        /// </summary>
        ///-------------------------------------------------------------------------
        public eRESULT_NAVER gmGET_NAVER_CAMPAIGN(string iTOKEN, out JsonObject oJSON_OBJ)
        {
            // Starts as 성공 and changes only when the error-page check finds its text, so the catch
            // can tell whether that check already set 로그아웃.
            eRESULT_NAVER cmRET = eRESULT_NAVER.성공;
            JsonObject cmJSON_OBJ = null;
            JsonTextParser cmPARSER = new JsonTextParser();

            try
            {
                string cmHTML;
                // recordSize=1001 goes out in a single request; the method does no paging.
                string cmURL = Properties.Settings.Default.SET_SEARCHAD_URL + "/api/ncc/campaigns?recordSize=1001";
                string cmPOST_DATA = "";

                System.Text.ASCIIEncoding cmENCODING = new System.Text.ASCIIEncoding();
                cmENCODING.GetBytes(cmPOST_DATA);

                HttpWebRequest cmHTTP_REQ = (HttpWebRequest)HttpWebRequest.Create(string.Format(cmURL));
                cmHTTP_REQ.Method = "GET";
                cmHTTP_REQ.ContentType = "application/json";
                cmHTTP_REQ.Referer = "https://demo.searchad.naver.com/front";
                // The token is sent verbatim as the whole Authorization value, with no scheme
                // prefix added here.
                cmHTTP_REQ.Headers.Add("Authorization", iTOKEN);
                cmHTTP_REQ.Credentials = CredentialCache.DefaultCredentials;

                // GetResponse throws a WebException for error status codes, so those responses
                // never reach the text checks below and are classified only in the catch.
                HttpWebResponse cmHTTP_RES = (HttpWebResponse)cmHTTP_REQ.GetResponse();
                Stream cmS = cmHTTP_RES.GetResponseStream();
                StreamReader cmSRD = new StreamReader(cmS);
                cmHTML = cmSRD.ReadToEnd();

                cmSRD.Close(); cmHTTP_RES.Close();

                // An error page that contains this text still gets parsed below. The method
                // returns 로그아웃 whether or not that parse throws, unless the exception text
                // contains "권한이".
                if (cmHTML.IndexOf("HTTP 500 내부 서버 오류") > -1) { cmRET = eRESULT_NAVER.로그아웃; }

                // If parsing succeeds after the error-page check, the caller gets both 로그아웃 and a
                // non-null object.
                cmJSON_OBJ = cmPARSER.Parse(cmHTML);

                oJSON_OBJ = cmJSON_OBJ;

                return cmRET;
            }
            catch (Exception cmER)
            {
                // Any other exception returns 패스 with a null oJSON_OBJ, as a failed bid change
                // does.
                if (cmER.ToString().IndexOf("권한이") > -1) { cmRET = eRESULT_NAVER.인증만료; }
                else if (cmRET == eRESULT_NAVER.성공) { cmRET = eRESULT_NAVER.패스; }

                // Only Message is logged, while the code was chosen from ToString, which also
                // holds the exception type, inner exceptions and stack trace.
                pmBASE_CLASS.gmCONSOLE_WRITE("gmGET_NAVER_CAMPAIGN ERR : " + cmER.Message);

                oJSON_OBJ = null;

                return cmRET;
            }
        }

        ///=========================================================================
        /// <summary>
        ///   네이버 키워드 목록을 호출
        /// </summary>
        ///-------------------------------------------------------------------------
        public eRESULT_NAVER gmGET_NAVER_KEYWORD(string iCUSTOMERID, string iTOKEN, string iSITE_CODE, string iGROUP_CODE, out JsonObject oJSON_OBJ)
        {
            eRESULT_NAVER cmRET = eRESULT_NAVER.성공;
            JsonObject cmJSON_OBJ = null;
            JsonTextParser cmPARSER = new JsonTextParser();

            try
            {
                string cmHTML;
                string cmURL = Properties.Settings.Default.SET_SEARCHAD_URL + "/api/ncc/keywords?nccAdgroupId=" + iGROUP_CODE
                             + "&recordSize=1001";

                string cmPOST_DATA = "";

                System.Text.ASCIIEncoding cmENCODING = new System.Text.ASCIIEncoding();
                cmENCODING.GetBytes(cmPOST_DATA);

                HttpWebRequest cmHTTP_REQ = (HttpWebRequest)HttpWebRequest.Create(string.Format(cmURL));
                cmHTTP_REQ.Method = "GET";
                cmHTTP_REQ.ContentType = "application/json";
                // The Referer is built from the customer and ad-group ids.
                cmHTTP_REQ.Referer = "https://demo.searchad.naver.com/customers/" + iCUSTOMERID + "/adgroups/" + iGROUP_CODE;
                cmHTTP_REQ.Headers.Add("Authorization", iTOKEN);
                cmHTTP_REQ.Credentials = CredentialCache.DefaultCredentials;

                HttpWebResponse cmHTTP_RES = (HttpWebResponse)cmHTTP_REQ.GetResponse();
                Stream cmS = cmHTTP_RES.GetResponseStream();
                StreamReader cmSRD = new StreamReader(cmS);
                cmHTML = cmSRD.ReadToEnd();

                cmSRD.Close(); cmHTTP_RES.Close();

                if (cmHTML.IndexOf("HTTP 500 내부 서버 오류") > -1) { cmRET = eRESULT_NAVER.로그아웃; }

                cmJSON_OBJ = cmPARSER.Parse(cmHTML);

                oJSON_OBJ = cmJSON_OBJ;

                return cmRET;
            }
            catch (Exception cmER)
            {
                // Example: a WebException whose text contains 권한이 gives 인증만료; a timeout gives 패스;
                // if 로그아웃 was set and Parse then threw, 로그아웃 is kept.
                if (cmER.ToString().IndexOf("권한이") > -1) { cmRET = eRESULT_NAVER.인증만료; }
                else if (cmRET == eRESULT_NAVER.성공) { cmRET = eRESULT_NAVER.패스; }

                pmBASE_CLASS.gmCONSOLE_WRITE("gmGET_NAVER_KEYWORD ERR : " + cmER.Message);

                oJSON_OBJ = null;

                return cmRET;
            }
        }

        ///=========================================================================
        /// <summary>
        ///   네이버 키워드 순위을 호출
        /// </summary>
        ///-------------------------------------------------------------------------
        public eRESULT_NAVER gmGET_NAVER_RANK(string iCUSTOMERID, string iTOKEN, string iGROUP_CODE, string iKEYWORD_NAME, string iREG, string iPC_MOBILE, out JsonObject oJSON_OBJ)
        {
            eRESULT_NAVER cmRET = eRESULT_NAVER.성공;
            JsonObject cmJSON_OBJ = null;
            JsonTextParser cmPARSER = new JsonTextParser();
            // Declared outside the loop so the count survives each continue. The post-increment
            // tests 0, 1 and 2 against 3 and pass, so at most four requests are sent; a fourth
            // format failure tests 3 and falls through.
            int cmRETRY = 0;

            // The loop ends only through a return. cmRET is not reset between passes, so 로그아웃 set
            // on one pass is still returned by a later pass.
            while (true)
            {
                try
                {
                    string cmHTML;

                    string cmURL;
                    // "PL" picks the PC channel with iREG as the regional code; any other value
                    // picks the mobile channel with an empty regional code and ignores iREG. Only
                    // the keyword is URL-encoded.
                    if (iPC_MOBILE == "PL")
                    { cmURL = Properties.Settings.Default.SET_SEARCHAD_URL + "/api/ncc/keywords/preview?keyword=" + pmBASE_CLASS.gmURL_ENCODE(iKEYWORD_NAME) + "&regionalCode=" + iREG + "&channelAlias=naver.search.pc.pl"; }
                    else
                    { cmURL = Properties.Settings.Default.SET_SEARCHAD_URL + "/api/ncc/keywords/preview?keyword=" + pmBASE_CLASS.gmURL_ENCODE(iKEYWORD_NAME) + "&regionalCode=&channelAlias=mnaver.tab.m.all"; }

                    // A new request is built on every pass because an HttpWebRequest can't be sent
                    // again after GetResponse.
                    HttpWebRequest cmHTTP_REQ = (HttpWebRequest)HttpWebRequest.Create(string.Format(cmURL));
                    cmHTTP_REQ.Method = "GET";
                    cmHTTP_REQ.ContentType = "application/json";
                    cmHTTP_REQ.Referer = "https://demo.searchad.naver.com/customers/" + iCUSTOMERID + "/adgroups/" + iGROUP_CODE;
                    cmHTTP_REQ.Headers.Add("Authorization", iTOKEN);
                    cmHTTP_REQ.Credentials = CredentialCache.DefaultCredentials;

                    HttpWebResponse cmHTTP_RES = (HttpWebResponse)cmHTTP_REQ.GetResponse();
                    Stream cmS = cmHTTP_RES.GetResponseStream();
                    StreamReader cmSRD = new StreamReader(cmS);
                    cmHTML = cmSRD.ReadToEnd();

                    cmSRD.Close(); cmHTTP_RES.Close();

                    if (cmHTML.IndexOf("HTTP 500 내부 서버 오류") > -1) { cmRET = eRESULT_NAVER.로그아웃; }

                    cmJSON_OBJ = cmPARSER.Parse(cmHTML);

                    oJSON_OBJ = cmJSON_OBJ;

                    return cmRET;
                }
                catch (Exception cmER)
                {
                    // Only this method retries. A parse-style failure ("형식이 잘못되었습니다") waits 3
                    // seconds through gmTIMER_DOEVENT, then repeats the same request, at most 3
                    // times; after that it reaches the return below like any other exception.
                    if (cmER.ToString().IndexOf("형식이 잘못되었습니다") > -1 && cmRETRY++ < 3)
                    { pmBASE_CLASS.gmTIMER_DOEVENT(3000); continue; }

                    // Only the first matching test applies: "권한이" gives 인증만료, "Too Many" gives 패스,
                    // and anything else gives 패스 with a null result unless 로그아웃 was already found.
                    if (cmER.ToString().IndexOf("권한이") > -1) { cmRET = eRESULT_NAVER.인증만료; }
                    else if (cmER.ToString().IndexOf("Too Many") > -1) { cmRET = eRESULT_NAVER.패스; }
                    else if (cmRET == eRESULT_NAVER.성공) { cmRET = eRESULT_NAVER.패스; }

                    pmBASE_CLASS.gmCONSOLE_WRITE("gmGET_NAVER_RANK ERR : " + cmER.Message);

                    oJSON_OBJ = null;

                    return cmRET;
                }
            }
        }

        ///=========================================================================
        /// <summary>
        ///   키워드 입찰가 변경 신청
        /// </summary>
        ///-------------------------------------------------------------------------
        public eRESULT_NAVER gmSET_NAVER_KEYWORD_COST(string iCUSTOMERID, string iTOKEN, string iSITE_CODE, string iGROUP_CODE, string iKEYWORD_CODE, string iPOST_DATA, out JsonObject oJSON_OBJ)
        {
            // No initial value is needed because both the success and catch paths assign it before
            // returning.
            eRESULT_NAVER cmRET;
            JsonObject cmJSON_OBJ = null;
            JsonTextParser cmPARSER = new JsonTextParser();

            string cmURL;
            string cmPOST_DATA;

            cmURL = Properties.Settings.Default.SET_SEARCHAD_URL + "/api/ncc/keywords?fields=bidAmt";

            cmPOST_DATA = iPOST_DATA;

            System.Text.ASCIIEncoding cmENCODING = new System.Text.ASCIIEncoding();
            // ASCIIEncoding turns each non-ASCII character into '?', so any other text in
            // iPOST_DATA must already be escaped. A null iPOST_DATA throws here, before the try,
            // so that exception reaches the caller.
            byte[] cmPOST_BUF = cmENCODING.GetBytes(cmPOST_DATA);

            HttpWebRequest cmHTTP_REQ = (HttpWebRequest)HttpWebRequest.Create(string.Format(cmURL));
            cmHTTP_REQ.Method = "PUT";
            cmHTTP_REQ.ContentType = "application/json";
            cmHTTP_REQ.Headers.Add("Authorization", iTOKEN);

            try
            {
                // The body is written and its stream closed before GetResponse, which sends the
                // request and waits for the reply.
                using (Stream cmHTTP_STREAM = cmHTTP_REQ.GetRequestStream())
                { cmHTTP_STREAM.Write(cmPOST_BUF, 0, cmPOST_BUF.Length); }

                // The response body is never read; success means only that GetResponse returned
                // without throwing.
                HttpWebResponse cmHTTP_RES = (HttpWebResponse)cmHTTP_REQ.GetResponse();
                cmHTTP_RES.Close();

                cmRET = eRESULT_NAVER.성공;

                // cmJSON_OBJ is never assigned in this method, so oJSON_OBJ is null on success as
                // well as on failure.
                oJSON_OBJ = cmJSON_OBJ;

                return cmRET;
            }
            catch (Exception cmER)
            {
                pmBASE_CLASS.gmCONSOLE_WRITE("gmSET_NAVER_KEYWORD_COST ERR : " + cmER.Message);

                // Every failure, authorization errors included, gives 패스, because this method
                // checks no exception text.
                cmRET = eRESULT_NAVER.패스;

                oJSON_OBJ = null;

                return cmRET;
            }
        }
    }
}
