// ComponentOne CellRange 의 대체 구현 : 그리드의 사각 셀 범위이며, 스타일을 주면 그 셀들에 칠한다.
using System;

namespace C1.Win.C1FlexGrid
{
    ///=========================================================================
    /// <summary>
    ///   셀 범위
    /// </summary>
    ///-------------------------------------------------------------------------
    public class CellRange
    {
        private readonly C1FlexGrid pGRID;
        private readonly int pROW1;
        private readonly int pCOL1;
        private readonly int pROW2;
        private readonly int pCOL2;
        private CellStyle pSTYLE;

        public CellRange(C1FlexGrid iGRID, int iROW1, int iCOL1, int iROW2, int iCOL2)
        {
            pGRID = iGRID;
            pROW1 = iROW1;
            pCOL1 = iCOL1;
            pROW2 = iROW2;
            pCOL2 = iCOL2;
        }

        /// <summary>
        ///   범위의 모든 셀에 배경색과 글꼴 적용
        /// </summary>
        public CellStyle Style
        {
            // The getter returns only a style set through this same object, so a new range over
            // styled cells gives null, whereas the library's range reads its style from the grid's
            // cells.
            get { return pSTYLE; }
            set
            {
                pSTYLE = value;
                pmEACH_CELL(delegate (int iROW, int iCOL)
                {
                    pGRID.pmSET_CELL_STYLE(iROW, iCOL, value);
                });
            }
        }

        ///=========================================================================
        /// <summary>
        ///   범위의 셀마다 실행
        /// </summary>
        ///-------------------------------------------------------------------------
        internal void pmEACH_CELL(Action<int, int> iACTION)
        {
            for (int cmROW = pROW1; cmROW <= pROW2; cmROW++)
            {
                for (int cmCOL = pCOL1; cmCOL <= pCOL2; cmCOL++)
                {
                    iACTION(cmROW, cmCOL);
                }
            }
        }
    }
}
