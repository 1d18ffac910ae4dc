// ComponentOne 컨트롤의 열거형 대체 구현 : 디자이너가 지정하는 값만 둔다.
namespace C1.Win.C1FlexGrid
{
    /// <summary>
    ///   정렬 방향
    /// </summary>
    public enum SortFlags { None = 0, Ascending = 1, Descending = 2 }

    public enum AllowDraggingEnum { None, Columns, Rows, Both }

    public enum ShowSortPositionEnum { None, Both }

    public enum ShowButtonsEnum { WhenEditing, Always, AtCursor }

    public enum ShowThemedHeadersEnum { None, Columns, Rows, Both }
}

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    public enum BorderStyleEnum { None, FixedSingle, Light3D }
}

namespace C1.Win.C1Command
{
    public enum TabStyleEnum { Default, Office2007 }

    public enum VisualStyle { Custom, Office2010Silver }
}

namespace C1.Win.C1Input
{
    public enum VisualStyle { Custom, Office2010Blue }
}

namespace C1.Win.C1Ribbon
{
    /// <summary>
    /// Only two values here; the library's enum also has Office2007 and Office2010 styles.
    /// </summary>
    public enum VisualStyle { Custom, Office2013 }
}
