// System.Net.Json JsonTextParser 의 대체 구현 : Newtonsoft.Json 으로 읽어 JsonObject 나무로 옮긴다.
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace System.Net.Json
{
    ///=========================================================================
    /// <summary>
    ///   JSON 글자 해석기
    /// </summary>
    ///-------------------------------------------------------------------------
    public class JsonTextParser
    {
        ///=========================================================================
        /// <summary>
        ///   JSON 글자를 해석한다. JSON 이 아니면 FormatException ("형식이 잘못되었습니다").
        /// </summary>
        ///-------------------------------------------------------------------------
        public JsonObject Parse(string iTEXT)
        {
            try
            {
                using (JsonTextReader cmREADER = new JsonTextReader(new StringReader(iTEXT)))
                {
                    // 날짜처럼 보이는 문자열도 문자열 그대로 둔다
                    cmREADER.DateParseHandling = DateParseHandling.None;
                    JToken cmTOKEN = JToken.ReadFrom(cmREADER);
                    if (cmREADER.Read())
                    {
                        throw new JsonReaderException("JSON 뒤에 다른 글자가 있습니다.");
                    }
                    return pmCONVERT(cmTOKEN);
                }
            }
            catch (JsonReaderException cmER)
            {
                // 순위 호출(gmGET_NAVER_RANK)은 이 글자로 해석 실패를 알아보고 다시 묻는다
                throw new FormatException("JSON 형식이 잘못되었습니다. " + cmER.Message, cmER);
            }
        }

        private static JsonObject pmCONVERT(JToken iTOKEN)
        {
            if (iTOKEN is JObject)
            {
                JsonObjectCollection cmOBJECT = new JsonObjectCollection();
                foreach (JProperty cmPROPERTY in ((JObject)iTOKEN).Properties())
                {
                    cmOBJECT.pmADD(cmPROPERTY.Name, pmCONVERT(cmPROPERTY.Value));
                }
                return cmOBJECT;
            }
            if (iTOKEN is JArray)
            {
                JsonArrayCollection cmARRAY = new JsonArrayCollection();
                foreach (JToken cmITEM in (JArray)iTOKEN)
                {
                    cmARRAY.pmADD(pmCONVERT(cmITEM));
                }
                return cmARRAY;
            }
            return new JsonObject(((JValue)iTOKEN).Value);
        }
    }
}
