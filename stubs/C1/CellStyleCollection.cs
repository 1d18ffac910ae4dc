// ComponentOne CellStyleCollection 의 대체 구현 : 이름별 셀 스타일 목록이다.
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    ///=========================================================================
    /// <summary>
    ///   셀 스타일 목록
    /// </summary>
    ///-------------------------------------------------------------------------
    public class CellStyleCollection
    {
        private readonly Dictionary<string, CellStyle> pSTYLES = new Dictionary<string, CellStyle>();

        ///=========================================================================
        /// <summary>
        ///   스타일 추가 : 같은 이름이 있으면 그 스타일을 돌려준다
        /// </summary>
        ///-------------------------------------------------------------------------
        public CellStyle Add(string iNAME)
        {
            CellStyle cmSTYLE;
            if (pSTYLES.TryGetValue(iNAME, out cmSTYLE) == false)
            {
                cmSTYLE = new CellStyle(iNAME);
                pSTYLES.Add(iNAME, cmSTYLE);
            }
            return cmSTYLE;
        }
    }
}
