// ComponentOne C1DockingTab 의 대체 구현 : Windows Forms TabControl 로 탭을 그린다.
using System.ComponentModel;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    ///=========================================================================
    /// <summary>
    ///   탭 컨트롤
    /// </summary>
    ///-------------------------------------------------------------------------
    public class C1DockingTab : TabControl, ISupportInitialize
    {
        /// <summary>
        ///   탭 머리글 여러 줄 표시
        /// </summary>
        public bool MultiLine
        {
            get { return this.Multiline; }
            set { this.Multiline = value; }
        }

        /// <summary>
        ///   탭 머리글 간격 (가로 여백)
        /// </summary>
        public int TabsSpacing
        {
            get { return this.Padding.X; }
            set { this.Padding = new System.Drawing.Point(value, this.Padding.Y); }
        }

        public TabStyleEnum TabStyle { get; set; }

        public VisualStyle VisualStyle { get; set; }

        public VisualStyle VisualStyleBase { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
