// System.Net.Json JsonArrayCollection 의 대체 구현 : JSON 배열이다.
using System.Collections.Generic;

namespace System.Net.Json
{
    ///=========================================================================
    /// <summary>
    ///   JSON 배열
    /// </summary>
    ///-------------------------------------------------------------------------
    public class JsonArrayCollection : JsonObject
    {
        private readonly List<JsonObject> pVALUES = new List<JsonObject>();

        public JsonArrayCollection() : base(null)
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

        public override object GetValue()
        {
            return pVALUES;
        }

        internal void pmADD(JsonObject iVALUE)
        {
            pVALUES.Add(iVALUE);
        }
    }
}
