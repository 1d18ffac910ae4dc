// 입찰 서비스(login.php 등), 순위체크 서비스(kw/, log/), 검색광고 API(/api/ncc/)의 대체 구현.
// 광고 서비스와 로그인 서비스를 다시 만들지 않는다 : DATA.json 의 계정, 캠페인, 그룹, 키워드, 경쟁 사이트 입찰가에서
// 답을 계산하고, 보내온 입찰가는 메모리에 둔다. 순위는 1 + 더 높은 입찰가 수이며, 영역의 자리 수(PC 15, 모바일 5)를
// 넘거나 꺼진 키워드는 0 이다. 요청마다 한 줄을 출력한다.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SERVICES
{
    ///=========================================================================
    /// <summary>
    ///   대체 서비스
    /// </summary>
    ///-------------------------------------------------------------------------
    public class gSERVICE_CLASS
    {
        //광고주 아래 키워드의 경로
        private const string cKEYWORDS = "CAMPAIGNS[*].GROUPS[*].KEYWORDS[*]";

        private readonly HttpListener pLISTENER = new HttpListener();

        //순위 작업 : 작업번호 → 사이트, 영역, 키워드들
        private readonly Dictionary<int, string[]> pJOBS = new Dictionary<int, string[]>();
        private int pJOB_NO;

        public gSERVICE_CLASS(string iDATA_PATH)
        {
            this.DATA = JObject.Parse(File.ReadAllText(iDATA_PATH, Encoding.UTF8));
            this.LOG = new List<string>();
        }

        /// <summary>
        ///   계정, 캠페인, 그룹, 키워드 데이터 (입찰가는 받은 대로 바뀐다)
        /// </summary>
        public JObject DATA { get; private set; }

        /// <summary>
        ///   처리한 요청 줄
        /// </summary>
        public List<string> LOG { get; private set; }

        public void gmSTART(int iPORT)
        {
            pLISTENER.Prefixes.Add("http://127.0.0.1:" + iPORT + "/");
            pLISTENER.Start();
            pLISTENER.BeginGetContext(pmACCEPT, null);
        }

        private void pmACCEPT(IAsyncResult iRESULT)
        {
            HttpListenerContext cmCTX = pLISTENER.EndGetContext(iRESULT);
            pLISTENER.BeginGetContext(pmACCEPT, null);

            HttpListenerRequest cmREQ = cmCTX.Request;
            string cmBODY;
            using (StreamReader cmSRD = new StreamReader(cmREQ.InputStream, Encoding.UTF8))
            {
                cmBODY = cmSRD.ReadToEnd();
            }
            string[] cmURL = cmREQ.RawUrl.Split(new char[] { '?' }, 2);
            string cmQUERY_TEXT = cmURL.Length > 1 ? cmURL[1] : "";
            NameValueCollection cmQUERY = HttpUtility.ParseQueryString(cmQUERY_TEXT, Encoding.UTF8);
            NameValueCollection cmFORM = HttpUtility.ParseQueryString(cmBODY, Encoding.UTF8);

            int cmSTATUS = 200;
            string cmREPLY;
            // 요청 처리와 기록 읽기는 LOG 로 함께 잠근다
            lock (this.LOG)
            {
                try
                {
                    if (cmURL[0].StartsWith("/api/ncc/"))
                    {
                        cmREPLY = pmSEARCHAD(cmREQ.HttpMethod, cmURL[0], cmREQ.Headers["Authorization"], cmQUERY, cmBODY, out cmSTATUS);
                    }
                    else if (cmURL[0].EndsWith("/log/show_rank_json.php"))
                    {
                        cmREPLY = pmRANK_LOG(cmQUERY["kw"]);
                    }
                    else if (cmURL[0].Contains("/kw/job_"))
                    {
                        cmREPLY = pmRANK_JOB(Path.GetFileName(cmURL[0]), cmBODY, cmFORM);
                    }
                    else
                    {
                        cmREPLY = pmBID(Path.GetFileName(cmURL[0]), cmFORM);
                    }
                }
                catch (Exception cmER)
                {
                    cmSTATUS = 500;
                    cmREPLY = cmER.Message;
                }

                string cmLINE = DateTime.Now.ToString("HH:mm:ss.fff ") + cmREQ.HttpMethod + " " + cmURL[0] + " " + HttpUtility.UrlDecode(cmQUERY_TEXT + " " + cmBODY).Replace("\r\n", " / ") + " => " + cmSTATUS;
                this.LOG.Add(cmLINE);
                Console.WriteLine(cmLINE);
            }

            byte[] cmBUF = Encoding.UTF8.GetBytes(cmREPLY);
            cmCTX.Response.StatusCode = cmSTATUS;
            cmCTX.Response.ContentType = "application/json; charset=utf-8";
            cmCTX.Response.ContentLength64 = cmBUF.Length;
            cmCTX.Response.OutputStream.Write(cmBUF, 0, cmBUF.Length);
            cmCTX.Response.Close();
        }

        ///=========================================================================
        /// <summary>
        ///   입찰 서비스 : 첫 멤버 Result 가 "1" 이면 성공
        /// </summary>
        ///-------------------------------------------------------------------------
        private string pmBID(string iFILE, NameValueCollection iFORM)
        {
            if (iFILE == "login.php")
            {
                return pmLOGIN(iFORM["l"]);
            }

            JObject cmCUSTOMER = pmCUSTOMER(iFORM["uid"], iFORM["cid"]);
            if (cmCUSTOMER == null)
            {
                return pmERROR("이 계정으로 볼 수 없는 광고주입니다.");
            }

            if (iFILE == "budget.php")
            {
                return pmOK(new JObject(new JProperty("bizmoney", cmCUSTOMER["bizmoney"]), new JProperty("TodayBizMoney", cmCUSTOMER["TodayBizMoney"])));
            }
            if (iFILE == "campaign_list.php")
            {
                return pmOK(new JArray(cmCUSTOMER["CAMPAIGNS"].Select(c => pmPICK(c, "campaignID", "campaignName", "campaignType"))));
            }
            if (iFILE == "group_list.php")
            {
                JToken cmCAMPAIGN = cmCUSTOMER["CAMPAIGNS"].FirstOrDefault(c => (string)c["campaignID"] == iFORM["campid"]);
                return cmCAMPAIGN == null ? pmERROR("캠페인이 없습니다.") : pmOK(new JArray(cmCAMPAIGN["GROUPS"].Select(g => pmPICK(g, "GroupID", "GroupName", "PcKey", "MobileKey"))));
            }

            JToken cmGROUP = cmCUSTOMER.SelectTokens("CAMPAIGNS[*].GROUPS[*]").FirstOrDefault(g => (string)g["GroupID"] == iFORM["gid"]);
            JToken cmKEYWORD = cmCUSTOMER.SelectTokens(cKEYWORDS).FirstOrDefault(k => (string)k["KeywordID"] == iFORM["data"]);
            if (iFILE == "get_hour_rank.php")
            {
                return pmOK(cmKEYWORD == null ? new JArray() : new JArray(new JObject(new JProperty("avgRnk", pmRANK(cmKEYWORD, 15)))));
            }
            if (iFILE == "get_imp_cnt.php")
            {
                return pmOK(cmKEYWORD == null || cmKEYWORD["impCnt"] == null ? new JArray() : new JArray(pmPICK(cmKEYWORD, "impCnt")));
            }
            if (cmGROUP == null)
            {
                return pmERROR("그룹이 없습니다.");
            }
            if (iFILE == "keyword_list.php")
            {
                return pmOK(new JArray(cmGROUP["KEYWORDS"].Select(k => new JObject(
                    new JProperty("keyword", k["keyword"]), new JProperty("KeywordID", k["KeywordID"]), new JProperty("Display", k["Display"]),
                    new JProperty("Bid", k["Bid"].ToString()), new JProperty("MaxDepth", k["MaxDepth"].ToString())))));
            }
            if (iFILE == "shop_list.php")
            {
                return pmOK(new JArray(cmGROUP["KEYWORDS"].Select(k => new JObject(
                    new JProperty("ProductName", k["keyword"]), new JProperty("KeywordID", k["KeywordID"]), new JProperty("Display", k["Display"]),
                    new JProperty("Bid", k["Bid"].ToString())))));
            }
            if (iFILE == "kw_bid_update.php" || iFILE == "kw_bid_update_b.php")
            {
                // 줄마다 "키워드아이디|키워드|입찰가|순위|희망순위|한도|버전"
                foreach (string cmROW in iFORM["data"].Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] cmFIELD = cmROW.Split('|');
                    JToken cmTARGET = cmGROUP["KEYWORDS"].FirstOrDefault(k => (string)k["KeywordID"] == cmFIELD[0]);
                    if (cmTARGET != null)
                    {
                        Console.WriteLine("  입찰가 변경 " + cmFIELD[0] + " " + cmFIELD[1] + " : " + cmTARGET["Bid"] + " -> " + cmFIELD[2]);
                        cmTARGET["Bid"] = Convert.ToInt32(cmFIELD[2]);
                    }
                }
                return new JObject(new JProperty("Result", "1")).ToString(Formatting.None);
            }
            return pmERROR("없는 기능입니다.");
        }

        /// <summary>
        ///   로그인 : l = Base64("아이디|sha1(패스워드)|sha1("1")")
        /// </summary>
        private string pmLOGIN(string iL)
        {
            string[] cmFIELD = Encoding.UTF8.GetString(Convert.FromBase64String(iL)).Split('|');
            JToken cmUSER = this.DATA["USERS"].FirstOrDefault(u => (string)u["ID"] == cmFIELD[0]);
            if (cmUSER == null || cmFIELD.Length != 3 || cmFIELD[1] != pmSHA1((string)cmUSER["PW"]) || cmFIELD[2] != pmSHA1("1"))
            {
                return pmERROR("아이디 또는 패스워드가 맞지 않습니다.");
            }

            if ((string)cmUSER["TYPE"] == "ClientUser")
            {
                return new JObject(new JProperty("Result", "1"), new JProperty("UserType", "ClientUser"),
                    new JProperty("Data", new JObject(new JProperty("CustomerID", cmUSER["CUSTOMERS"][0])))).ToString(Formatting.None);
            }
            JArray cmLIST = new JArray(cmUSER["CUSTOMERS"].Select(c => pmPICK(this.DATA["CUSTOMERS"].First(d => (string)d["CustomerID"] == (string)c), "LoginID", "CustomerID")));
            return new JObject(new JProperty("Result", "1"), new JProperty("UserType", (string)cmUSER["TYPE"]), new JProperty("Data", cmLIST)).ToString(Formatting.None);
        }

        ///=========================================================================
        /// <summary>
        ///   순위체크 서비스 : 작업 등록, 상태, 결과 ("키워드|순위|노출여부" 줄)
        /// </summary>
        ///-------------------------------------------------------------------------
        private string pmRANK_JOB(string iFILE, string iBODY, NameValueCollection iFORM)
        {
            if (iFILE == "job_execute.php")
            {
                if (iBODY == "")
                {
                    return "0";
                }
                List<string> cmJOB = new List<string> { iFORM["url"], iFORM["area"] };
                cmJOB.AddRange(iFORM["d"].Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
                pJOBS[++pJOB_NO] = cmJOB.ToArray();
                return pJOB_NO.ToString();
            }

            string[] cmFOUND;
            if (pJOBS.TryGetValue(Convert.ToInt32(iFORM["jobid"]), out cmFOUND) == false)
            {
                return "DEL";
            }
            if (iFILE == "job_get_status.php")
            {
                return "END";
            }

            StringBuilder cmRESULT = new StringBuilder();
            int cmPLACES = cmFOUND[1] == "MPL" ? 5 : 15;
            foreach (string cmNAME in cmFOUND.Skip(2))
            {
                JToken cmKEYWORD = this.DATA.SelectTokens("CUSTOMERS[*]." + cKEYWORDS).FirstOrDefault(k =>
                    (string)k["keyword"] == cmNAME && ((string)pmGROUP_OF(k)["PcKey"] == cmFOUND[0] || (string)pmGROUP_OF(k)["MobileKey"] == cmFOUND[0]));
                int cmRANK = cmKEYWORD == null ? 0 : pmRANK(cmKEYWORD, cmPLACES);
                string cmFLAG = cmKEYWORD != null && (string)cmKEYWORD["Display"] == "On" ? "1" : "0";
                cmRESULT.Append(cmNAME + "|" + cmRANK + "|" + cmFLAG + "\n");
            }
            return cmRESULT.ToString();
        }

        /// <summary>
        ///   순위 기록 : 세 번째 멤버에 확인 시각과 순위대로의 사이트
        /// </summary>
        private string pmRANK_LOG(string iKEYWORD)
        {
            JObject cmLIST = new JObject();
            int cmRANK = 0;
            foreach (Tuple<JToken, string, int> cmBIDDER in pmBIDDERS(iKEYWORD).Take(15))
            {
                cmLIST.Add((++cmRANK).ToString(), cmBIDDER.Item2);
            }
            return new JObject(new JProperty("Result", "1"), new JProperty("Keyword", iKEYWORD),
                new JProperty("Rank", new JObject(new JProperty("ChkDTM", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), new JProperty("List", cmLIST)))).ToString(Formatting.None);
        }

        ///=========================================================================
        /// <summary>
        ///   검색광고 API : Authorization 이 광고주의 토큰이 아니면 401
        /// </summary>
        ///-------------------------------------------------------------------------
        private string pmSEARCHAD(string iMETHOD, string iPATH, string iTOKEN, NameValueCollection iQUERY, string iBODY, out int oSTATUS)
        {
            // The customer is chosen by matching the Authorization header to a stored token,
            // whereas the public search ad API authenticates each request with X-API-KEY,
            // X-Customer, X-Timestamp and an HMAC X-Signature header, none of which this code
            // reads or checks.
            JToken cmCUSTOMER = this.DATA["CUSTOMERS"].FirstOrDefault(c => (string)c["TOKEN"] == iTOKEN);
            oSTATUS = cmCUSTOMER == null ? 401 : 200;
            if (cmCUSTOMER == null)
            {
                return "{\"code\":401,\"title\":\"Unauthorized\"}";
            }

            IEnumerable<JToken> cmKEYWORDS = cmCUSTOMER.SelectTokens(cKEYWORDS);
            JArray cmREPLY = new JArray();
            if (iPATH == "/api/ncc/campaigns")
            {
                foreach (JToken cmCAMPAIGN in cmCUSTOMER["CAMPAIGNS"])
                {
                    cmREPLY.Add(new JObject(new JProperty("nccCampaignId", cmCAMPAIGN["campaignID"]), new JProperty("name", cmCAMPAIGN["campaignName"]), new JProperty("campaignTp", cmCAMPAIGN["campaignType"])));
                }
            }
            else if (iPATH == "/api/ncc/keywords/preview")
            {
                int cmRANK = 0;
                foreach (Tuple<JToken, string, int> cmBIDDER in pmBIDDERS(iQUERY["keyword"]).Take(iQUERY["channelAlias"] == "naver.search.pc.pl" ? 15 : 5))
                {
                    cmREPLY.Add(new JObject(new JProperty("rank", ++cmRANK), new JProperty("site", cmBIDDER.Item2), new JProperty("bidAmt", cmBIDDER.Item3)));
                }
            }
            else if (iPATH == "/api/ncc/keywords" && iMETHOD == "GET")
            {
                foreach (JToken cmKEYWORD in cmKEYWORDS.Where(k => (string)pmGROUP_OF(k)["GroupID"] == iQUERY["nccAdgroupId"]))
                {
                    cmREPLY.Add(pmSEARCHAD_KEYWORD(cmKEYWORD));
                }
            }
            else if (iPATH == "/api/ncc/keywords" && iMETHOD == "PUT")
            {
                // 본문 : {nccKeywordId, bidAmt} 하나 또는 그 배열
                JToken cmBODY = JToken.Parse(iBODY);
                foreach (JToken cmITEM in cmBODY is JArray ? (JArray)cmBODY : new JArray(cmBODY))
                {
                    JToken cmKEYWORD = cmKEYWORDS.FirstOrDefault(k => (string)k["KeywordID"] == (string)cmITEM["nccKeywordId"]);
                    if (cmKEYWORD != null)
                    {
                        Console.WriteLine("  입찰가 변경 " + cmKEYWORD["KeywordID"] + " " + cmKEYWORD["keyword"] + " : " + cmKEYWORD["Bid"] + " -> " + cmITEM["bidAmt"]);
                        cmKEYWORD["Bid"] = (int)cmITEM["bidAmt"];
                        cmREPLY.Add(pmSEARCHAD_KEYWORD(cmKEYWORD));
                    }
                }
            }
            else
            {
                oSTATUS = 404;
            }
            return cmREPLY.ToString(Formatting.None);
        }

        private JObject pmSEARCHAD_KEYWORD(JToken iKEYWORD)
        {
            return new JObject(new JProperty("nccKeywordId", iKEYWORD["KeywordID"]), new JProperty("nccAdgroupId", pmGROUP_OF(iKEYWORD)["GroupID"]),
                new JProperty("keyword", iKEYWORD["keyword"]), new JProperty("bidAmt", iKEYWORD["Bid"]), new JProperty("userLock", (string)iKEYWORD["Display"] != "On"));
        }

        /// <summary>
        ///   키워드의 순위 : 꺼져 있거나 자리 수를 넘으면 0
        /// </summary>
        private int pmRANK(JToken iKEYWORD, int iPLACES)
        {
            if ((string)iKEYWORD["Display"] != "On")
            {
                return 0;
            }
            int cmBID = (int)iKEYWORD["Bid"];
            int cmRANK = 1 + pmBIDDERS((string)iKEYWORD["keyword"]).Count(b => b.Item1 != iKEYWORD && b.Item3 > cmBID);
            return cmRANK > iPLACES ? 0 : cmRANK;
        }

        /// <summary>
        ///   키워드에 입찰한 사이트 (켜진 광고주 키워드와 경쟁 사이트), 입찰가 높은 순
        /// </summary>
        private List<Tuple<JToken, string, int>> pmBIDDERS(string iKEYWORD)
        {
            List<Tuple<JToken, string, int>> cmBIDDERS = new List<Tuple<JToken, string, int>>();
            foreach (JToken cmKEYWORD in this.DATA.SelectTokens("CUSTOMERS[*]." + cKEYWORDS))
            {
                if ((string)cmKEYWORD["keyword"] == iKEYWORD && (string)cmKEYWORD["Display"] == "On")
                {
                    JToken cmGROUP = pmGROUP_OF(cmKEYWORD);
                    string cmSITE = (string)cmGROUP["PcKey"] == "" ? (string)cmGROUP["MobileKey"] : (string)cmGROUP["PcKey"];
                    cmBIDDERS.Add(Tuple.Create(cmKEYWORD, cmSITE, (int)cmKEYWORD["Bid"]));
                }
            }
            JObject cmOTHERS = (JObject)this.DATA["OTHERS"][iKEYWORD ?? ""];
            if (cmOTHERS != null)
            {
                foreach (JProperty cmOTHER in cmOTHERS.Properties())
                {
                    cmBIDDERS.Add(Tuple.Create((JToken)cmOTHER, cmOTHER.Name, (int)cmOTHER.Value));
                }
            }
            return cmBIDDERS.OrderByDescending(b => b.Item3).ToList();
        }

        /// <summary>
        ///   키워드가 속한 그룹
        /// </summary>
        private static JToken pmGROUP_OF(JToken iKEYWORD)
        {
            return iKEYWORD.Parent.Parent.Parent;
        }

        /// <summary>
        ///   로그인 아이디가 볼 수 있는 광고주, 아니면 null
        /// </summary>
        private JObject pmCUSTOMER(string iUID, string iCID)
        {
            JToken cmUSER = this.DATA["USERS"].FirstOrDefault(u => (string)u["ID"] == iUID);
            if (cmUSER == null || cmUSER["CUSTOMERS"].Any(c => (string)c == iCID) == false)
            {
                return null;
            }
            return (JObject)this.DATA["CUSTOMERS"].FirstOrDefault(c => (string)c["CustomerID"] == iCID);
        }

        private static JObject pmPICK(JToken iSOURCE, params string[] iNAMES)
        {
            return new JObject(iNAMES.Select(n => new JProperty(n, iSOURCE[n])));
        }

        private static string pmOK(JToken iDATA)
        {
            return new JObject(new JProperty("Result", "1"), new JProperty("Data", iDATA)).ToString(Formatting.None);
        }

        private static string pmERROR(string iMESSAGE)
        {
            return new JObject(new JProperty("Result", "0"), new JProperty("Message", iMESSAGE)).ToString(Formatting.None);
        }

        private static string pmSHA1(string iTEXT)
        {
            using (SHA1 cmSHA1 = SHA1.Create())
            {
                return string.Concat(cmSHA1.ComputeHash(Encoding.UTF8.GetBytes(iTEXT)).Select(b => b.ToString("x2")));
            }
        }
    }
}
