// System.Net.Json JsonObjectCollection 의 대체 구현 : JSON 객체이며, 멤버를 문서 순서대로 번호와 이름으로 찾는다.
using System.Collections.Generic;

namespace System.Net.Json
{
    ///=========================================================================
    /// <summary>
    ///   JSON 객체
    /// </summary>
    ///-------------------------------------------------------------------------
    public class JsonObjectCollection : JsonObject
    {
        private readonly List<JsonObject> pVALUES = new List<JsonObject>();
        private readonly List<string> pNAMES = new List<string>();

        public JsonObjectCollection() : base(null)
        {
        }

        public int Count
        {
            get { return pVALUES.Count; }
        }

        public JsonObject this[int iINDEX]
        {
            get { return pVALUES[iINDEX]; }
        }

        /// <summary>
        ///   이름으로 멤버 찾기, 없으면 null
        /// </summary>
        public JsonObject this[string iNAME]
        {
            get
            {
                int cmINDEX = pNAMES.IndexOf(iNAME);
                return cmINDEX < 0 ? null : pVALUES[cmINDEX];
            }
        }

        public override object GetValue()
        {
            return pVALUES;
        }

        internal void pmADD(string iNAME, JsonObject iVALUE)
        {
            pNAMES.Add(iNAME);
            pVALUES.Add(iVALUE);
        }
    }
}
