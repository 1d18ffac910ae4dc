// System.Net.Json JsonObject 의 대체 구현 : JSON 값 하나 (문자열, 숫자, 참/거짓, null) 이다.
namespace System.Net.Json
{
    ///=========================================================================
    /// <summary>
    ///   JSON 값
    /// </summary>
    ///-------------------------------------------------------------------------
    public class JsonObject
    {
        private readonly object pVALUE;

        public JsonObject(object iVALUE)
        {
            pVALUE = iVALUE;
        }

        ///=========================================================================
        /// <summary>
        ///   값 : 문자열은 string, 숫자는 long 또는 double, 참/거짓은 bool, null 은 null
        /// </summary>
        ///-------------------------------------------------------------------------
        public virtual object GetValue()
        {
            return pVALUE;
        }
    }
}
