// ComponentOne C1FlexGrid 의 대체 구현 : DataGridView 를 감싸서, 행 0 을 머리글, 열 0 을 고정 열로 하는
// 행/열 번호 그리드를 만든다. 열 배치(ColumnInfo)와 색(StyleInfo)은 이 대체 구현의 간단한 글자 형식이다.
//   ColumnInfo : 열마다 "캡션,폭,형식,표시" 를 '|' 로 잇는다. 형식은 Boolean, Int32, String 이고,
//                표시는 H(숨김), E(편집 가능), B(셀 버튼) 글자의 조합이다.
//   StyleInfo  : "Fixed=#RRGGBB;Alternate=#RRGGBB;Highlight=#RRGGBB" (머리글, 짝수 행, 선택 셀 배경색)
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Util.BaseControls;

namespace C1.Win.C1FlexGrid
{
    ///=========================================================================
    /// <summary>
    ///   행/열 번호로 다루는 그리드
    /// </summary>
    ///-------------------------------------------------------------------------
    public class C1FlexGrid : Control, ISupportInitialize
    {
        //셀 버튼 폭
        private const int cBUTTON_WIDTH = 16;

        //실제 표를 그리는 컨트롤
        private readonly DataGridView pVIEW = new DataGridView();

        private string pSTYLE_INFO = "";
        private BorderStyleEnum pBORDER_STYLE = BorderStyleEnum.FixedSingle;
        private bool pREDRAW = true;

        public event RowColEventHandler AfterEdit;

        public event RowColEventHandler CellButtonClick;

        public C1FlexGrid()
        {
            pVIEW.Dock = DockStyle.Fill;
            pVIEW.AllowUserToAddRows = false;
            pVIEW.AllowUserToDeleteRows = false;
            pVIEW.AllowUserToResizeRows = false;
            pVIEW.RowHeadersVisible = false;
            pVIEW.MultiSelect = false;
            pVIEW.SelectionMode = DataGridViewSelectionMode.CellSelect;
            pVIEW.BackgroundColor = Color.White;
            pVIEW.EnableHeadersVisualStyles = false;
            pVIEW.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            pVIEW.Click += pmVIEW_Click;
            pVIEW.DoubleClick += pmVIEW_DoubleClick;
            pVIEW.MouseDown += pmVIEW_MouseDown;
            pVIEW.MouseClick += pmVIEW_MouseClick;
            pVIEW.CellEndEdit += pmVIEW_CellEndEdit;
            pVIEW.CurrentCellDirtyStateChanged += pmVIEW_CurrentCellDirtyStateChanged;
            pVIEW.DataError += pmVIEW_DataError;
            pVIEW.CellPainting += pmVIEW_CellPainting;
            pVIEW.CellMouseClick += pmVIEW_CellMouseClick;
            this.Controls.Add(pVIEW);

            this.Rows = new RowCollection(pVIEW);
            this.Cols = new ColumnCollection(pVIEW);
            this.Styles = new CellStyleCollection();
        }

        public RowCollection Rows { get; private set; }

        public ColumnCollection Cols { get; private set; }

        public CellStyleCollection Styles { get; private set; }

        /// <summary>
        /// This and the next three properties are only stored in this stub, whereas C1FlexGrid uses
        /// them to control column dragging, cell buttons, sort position glyphs and themed headers.
        /// </summary>
        public AllowDraggingEnum AllowDragging { get; set; }

        public ShowButtonsEnum ShowButtons { get; set; }

        public ShowSortPositionEnum ShowSortPosition { get; set; }

        public ShowThemedHeadersEnum ShowThemedHeaders { get; set; }

        public BorderStyleEnum BorderStyle
        {
            get { return pBORDER_STYLE; }
            set
            {
                pBORDER_STYLE = value;
                pVIEW.BorderStyle = value == BorderStyleEnum.None ? System.Windows.Forms.BorderStyle.None : value == BorderStyleEnum.Light3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public ScrollBars ScrollBars
        {
            get { return pVIEW.ScrollBars; }
            set { pVIEW.ScrollBars = value; }
        }

        /// <summary>
        ///   false 인 동안 다시 그리지 않음
        /// </summary>
        public bool Redraw
        {
            get { return pREDRAW; }
            // Setting false does not stop painting in this stub, unlike C1FlexGrid, which holds
            // back repainting until Redraw is true again. Here, true only invalidates the view.
            set
            {
                pREDRAW = value;
                if (value)
                {
                    pVIEW.Invalidate();
                }
            }
        }

        ///=========================================================================
        /// <summary>
        ///   열 배치 : 설정하면 열을 새로 만들고 데이터 행을 비운다. 읽으면 지금의 열 상태를 돌려준다.
        /// </summary>
        ///-------------------------------------------------------------------------
        public string ColumnInfo
        {
            get
            {
                StringBuilder cmINFO = new StringBuilder();
                foreach (DataGridViewColumn cmCOLUMN in pVIEW.Columns)
                {
                    string cmTYPE = cmCOLUMN.ValueType == typeof(bool) ? "Boolean" : cmCOLUMN.ValueType == typeof(int) ? "Int32" : "String";
                    string cmFLAGS = (cmCOLUMN.Visible ? "" : "H") + (cmCOLUMN.ReadOnly ? "" : "E") + (pmHAS_BUTTON(cmCOLUMN.Index) ? "B" : "");
                    cmINFO.Append(cmCOLUMN.Index == 0 ? "" : "|").Append(cmCOLUMN.HeaderText + "," + cmCOLUMN.Width + "," + cmTYPE + "," + cmFLAGS);
                }
                return cmINFO.ToString();
            }
            set
            {
                pVIEW.Rows.Clear();
                pVIEW.Columns.Clear();

                string[] cmCOLUMNS = value.Split('|');
                for (int i = 0; i < cmCOLUMNS.Length; i++)
                {
                    string[] cmFIELD = cmCOLUMNS[i].Split(',');
                    DataGridViewColumn cmCOLUMN;
                    if (cmFIELD[2] == "Boolean")
                    {
                        cmCOLUMN = new DataGridViewCheckBoxColumn();
                        cmCOLUMN.ValueType = typeof(bool);
                    }
                    else
                    {
                        cmCOLUMN = new DataGridViewTextBoxColumn();
                        cmCOLUMN.ValueType = cmFIELD[2] == "Int32" ? typeof(int) : typeof(string);
                    }
                    cmCOLUMN.HeaderText = cmFIELD[0];
                    cmCOLUMN.Width = Convert.ToInt32(cmFIELD[1]);
                    cmCOLUMN.SortMode = DataGridViewColumnSortMode.NotSortable;
                    cmCOLUMN.Visible = cmFIELD[3].IndexOf('H') < 0;
                    // 열 0 은 고정 열
                    cmCOLUMN.ReadOnly = i == 0 || cmFIELD[3].IndexOf('E') < 0;
                    cmCOLUMN.Frozen = i == 0;
                    cmCOLUMN.Tag = cmFIELD[3];
                    pVIEW.Columns.Add(cmCOLUMN);
                }
                this.StyleInfo = pSTYLE_INFO;
            }
        }

        ///=========================================================================
        /// <summary>
        ///   색 배치 : 머리글과 고정 열, 짝수 행, 선택 셀의 배경색
        /// </summary>
        ///-------------------------------------------------------------------------
        public string StyleInfo
        {
            get { return pSTYLE_INFO; }
            set
            {
                pSTYLE_INFO = value;
                foreach (string cmENTRY in value.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] cmPAIR = cmENTRY.Split('=');
                    Color cmCOLOR = ColorTranslator.FromHtml(cmPAIR[1]);
                    if (cmPAIR[0] == "Fixed")
                    {
                        pVIEW.ColumnHeadersDefaultCellStyle.BackColor = cmCOLOR;
                        if (pVIEW.ColumnCount > 0)
                        {
                            pVIEW.Columns[0].DefaultCellStyle.BackColor = cmCOLOR;
                        }
                    }
                    else if (cmPAIR[0] == "Alternate")
                    {
                        pVIEW.AlternatingRowsDefaultCellStyle.BackColor = cmCOLOR;
                    }
                    else if (cmPAIR[0] == "Highlight")
                    {
                        pVIEW.DefaultCellStyle.SelectionBackColor = cmCOLOR;
                        pVIEW.DefaultCellStyle.SelectionForeColor = Color.Black;
                    }
                }
            }
        }

        ///=========================================================================
        /// <summary>
        ///   셀 값 : 행 0 은 캡션. 넣는 값은 열의 형식으로 바뀐다.
        /// </summary>
        ///-------------------------------------------------------------------------
        public object this[int iROW, int iCOL]
        {
            get
            {
                if (iROW == 0)
                {
                    return pVIEW.Columns[iCOL].HeaderText;
                }
                object cmVALUE = pVIEW.Rows[iROW - 1].Cells[iCOL].Value;
                return cmVALUE is DBNull ? null : cmVALUE;
            }
            set
            {
                if (iROW == 0)
                {
                    pVIEW.Columns[iCOL].HeaderText = Convert.ToString(value);
                    return;
                }
                pVIEW.Rows[iROW - 1].Cells[iCOL].Value = pmCONVERT(value, pVIEW.Columns[iCOL].ValueType);
            }
        }

        ///=========================================================================
        /// <summary>
        ///   현재 행 (선택된 셀의 행, 없으면 -1). 설정하면 그 행을 선택한다.
        /// </summary>
        ///-------------------------------------------------------------------------
        public int Row
        {
            get { return pVIEW.CurrentCell == null ? -1 : pVIEW.CurrentCell.RowIndex + 1; }
            set
            {
                if (value < 1 || value > pVIEW.RowCount)
                {
                    return;
                }
                int cmCOL = pVIEW.CurrentCell == null ? 0 : pVIEW.CurrentCell.ColumnIndex;
                pVIEW.CurrentCell = pVIEW.Rows[value - 1].Cells[cmCOL];
            }
        }

        /// <summary>
        ///   마우스 아래의 행 (머리글 0, 밖이면 -1)
        /// </summary>
        public int MouseRow
        {
            get
            {
                DataGridView.HitTestInfo cmHIT = pmMOUSE_HIT();
                if (cmHIT.Type == DataGridViewHitTestType.ColumnHeader)
                {
                    return 0;
                }
                return cmHIT.Type == DataGridViewHitTestType.Cell ? cmHIT.RowIndex + 1 : -1;
            }
        }

        /// <summary>
        ///   마우스 아래의 열 (밖이면 -1)
        /// </summary>
        public int MouseCol
        {
            get
            {
                DataGridView.HitTestInfo cmHIT = pmMOUSE_HIT();
                return cmHIT.Type == DataGridViewHitTestType.ColumnHeader || cmHIT.Type == DataGridViewHitTestType.Cell ? cmHIT.ColumnIndex : -1;
            }
        }

        ///=========================================================================
        /// <summary>
        ///   행 추가 : 항목 i 가 열 i 로 들어간다
        /// </summary>
        ///-------------------------------------------------------------------------
        public void AddItem(string[] iITEMS)
        {
            int cmROW = pVIEW.Rows.Add() + 1;
            for (int i = 0; i < iITEMS.Length && i < pVIEW.ColumnCount; i++)
            {
                this[cmROW, i] = iITEMS[i];
            }
        }

        ///=========================================================================
        /// <summary>
        ///   iROW_START 행부터 iCOL 열 글자가 iTEXT 와 같은 첫 행, 없으면 -1
        /// </summary>
        ///-------------------------------------------------------------------------
        public int FindRow(string iTEXT, int iROW_START, int iCOL, bool iCASE_SENSITIVE)
        {
            StringComparison cmCOMPARE = iCASE_SENSITIVE ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            for (int cmROW = Math.Max(iROW_START, 1); cmROW < this.Rows.Count; cmROW++)
            {
                object cmVALUE = this[cmROW, iCOL];
                if (cmVALUE != null && string.Equals(cmVALUE.ToString(), iTEXT, cmCOMPARE))
                {
                    return cmROW;
                }
            }
            return -1;
        }

        ///=========================================================================
        /// <summary>
        ///   데이터 행을 iCOL 열 값으로 정렬 (숫자는 숫자로, 빈 셀은 가장 작게)
        /// </summary>
        ///-------------------------------------------------------------------------
        public void Sort(SortFlags iFLAGS, int iCOL)
        {
            List<DataGridViewRow> cmROWS = pVIEW.Rows.Cast<DataGridViewRow>().ToList();
            Comparer<object> cmCOMPARER = Comparer<object>.Create(pmCOMPARE);
            DataGridViewRow[] cmSORTED = (iFLAGS == SortFlags.Descending
                ? cmROWS.OrderByDescending(r => r.Cells[iCOL].Value, cmCOMPARER)
                : cmROWS.OrderBy(r => r.Cells[iCOL].Value, cmCOMPARER)).ToArray();

            pVIEW.Rows.Clear();
            pVIEW.Rows.AddRange(cmSORTED);
        }

        public CellRange GetCellRange(int iROW1, int iCOL1, int iROW2, int iCOL2)
        {
            return new CellRange(this, iROW1, iCOL1, iROW2, iCOL2);
        }

        ///=========================================================================
        /// <summary>
        ///   범위의 모든 셀에 값 넣기
        /// </summary>
        ///-------------------------------------------------------------------------
        public void SetData(CellRange iRANGE, object iVALUE)
        {
            iRANGE.pmEACH_CELL(delegate (int iROW, int iCOL)
            {
                this[iROW, iCOL] = iVALUE;
            });
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        ///=========================================================================
        /// <summary>
        ///   셀 한 칸에 스타일의 배경색과 글꼴 적용
        /// </summary>
        ///-------------------------------------------------------------------------
        internal void pmSET_CELL_STYLE(int iROW, int iCOL, CellStyle iSTYLE)
        {
            DataGridViewCellStyle cmSTYLE = pVIEW.Rows[iROW - 1].Cells[iCOL].Style;
            cmSTYLE.BackColor = iSTYLE.BackColor;
            cmSTYLE.Font = iSTYLE.Font;
            pVIEW.InvalidateCell(iCOL, iROW - 1);
        }

        /// <summary>
        ///   값을 열 형식으로 변환. Boolean 은 true/"True"/"1" 만 참, Int32 는 천 단위 쉼표를 읽고 "" 은 빈 셀.
        /// </summary>
        private static object pmCONVERT(object iVALUE, Type iTYPE)
        {
            if (iVALUE == null || iVALUE is DBNull)
            {
                return null;
            }
            string cmTEXT = iVALUE.ToString();
            if (iTYPE == typeof(bool))
            {
                return cmTEXT == "1" || string.Equals(cmTEXT, "true", StringComparison.OrdinalIgnoreCase);
            }
            if (iTYPE == typeof(int))
            {
                int cmNUMBER;
                if (cmTEXT == "")
                {
                    return null;
                }
                return int.TryParse(cmTEXT, NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out cmNUMBER) ? cmNUMBER : iVALUE;
            }
            return cmTEXT;
        }

        /// <summary>
        ///   정렬 비교 : 빈 셀이 가장 작고, 같은 형식은 그 형식대로, 다른 형식은 글자로 비교
        /// </summary>
        private static int pmCOMPARE(object iX, object iY)
        {
            iX = iX is DBNull ? null : iX;
            iY = iY is DBNull ? null : iY;
            if (iX == null || iY == null)
            {
                return (iX == null ? 0 : 1) - (iY == null ? 0 : 1);
            }
            if (iX.GetType() == iY.GetType() && iX is IComparable && (iX is string) == false)
            {
                return ((IComparable)iX).CompareTo(iY);
            }
            return string.Compare(iX.ToString(), iY.ToString(), StringComparison.CurrentCulture);
        }

        private bool pmHAS_BUTTON(int iCOL)
        {
            return Convert.ToString(pVIEW.Columns[iCOL].Tag).IndexOf('B') > -1;
        }

        private DataGridView.HitTestInfo pmMOUSE_HIT()
        {
            Point cmPOINT = pVIEW.PointToClient(Cursor.Position);
            return pVIEW.HitTest(cmPOINT.X, cmPOINT.Y);
        }

        private void pmRAISE_AFTER_EDIT(int iVIEW_ROW, int iCOL)
        {
            if (AfterEdit != null)
            {
                AfterEdit(this, new RowColEventArgs(iVIEW_ROW + 1, iCOL));
            }
        }

        private void pmVIEW_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        private void pmVIEW_DoubleClick(object sender, EventArgs e)
        {
            OnDoubleClick(e);
        }

        private void pmVIEW_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        private void pmVIEW_MouseClick(object sender, MouseEventArgs e)
        {
            OnMouseClick(e);
        }

        /// <summary>
        ///   글자 셀 편집이 끝나면 AfterEdit
        /// </summary>
        private void pmVIEW_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if ((pVIEW.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) == false)
            {
                pmRAISE_AFTER_EDIT(e.RowIndex, e.ColumnIndex);
            }
        }

        /// <summary>
        ///   체크 박스는 누르는 즉시 확정하고 AfterEdit
        /// </summary>
        private void pmVIEW_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (pVIEW.IsCurrentCellDirty && pVIEW.CurrentCell is DataGridViewCheckBoxCell)
            {
                pVIEW.CommitEdit(DataGridViewDataErrorContexts.Commit);
                pmRAISE_AFTER_EDIT(pVIEW.CurrentCell.RowIndex, pVIEW.CurrentCell.ColumnIndex);
            }
        }

        /// <summary>
        ///   형식에 맞지 않는 입력은 편집 중으로 남긴다 (오류 창 없음)
        /// </summary>
        private void pmVIEW_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        ///   셀 버튼 열은 셀 오른쪽에 버튼을 그린다
        /// </summary>
        private void pmVIEW_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || pmHAS_BUTTON(e.ColumnIndex) == false)
            {
                return;
            }
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            Rectangle cmRECT = new Rectangle(e.CellBounds.Right - cBUTTON_WIDTH - 1, e.CellBounds.Top + 1, cBUTTON_WIDTH, e.CellBounds.Height - 3);
            ControlPaint.DrawButton(e.Graphics, cmRECT, ButtonState.Normal);
            TextRenderer.DrawText(e.Graphics, "...", this.Font, cmRECT, Color.Black);
            e.Handled = true;
        }

        /// <summary>
        ///   셀 버튼을 누르면 CellButtonClick
        /// </summary>
        private void pmVIEW_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && pmHAS_BUTTON(e.ColumnIndex) && e.X >= pVIEW.Columns[e.ColumnIndex].Width - cBUTTON_WIDTH - 1 && CellButtonClick != null)
            {
                CellButtonClick(this, new RowColEventArgs(e.RowIndex + 1, e.ColumnIndex));
            }
        }
    }
}
