// ComponentOne C1Button 의 대체 구현 : Windows Forms Button 이다.
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    ///=========================================================================
    /// <summary>
    ///   버튼
    /// </summary>
    ///-------------------------------------------------------------------------
    public class C1Button : Button
    {
        public VisualStyle VisualStyleBaseStyle { get; set; }
    }
}
