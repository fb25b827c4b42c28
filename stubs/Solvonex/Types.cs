// Stand-in for the Solvonex instrumentation/plot library (outside code, not served by any
// registry): the enumerations of its Solvonex.Types namespace, with the members the project uses.
namespace Solvonex.Types
{
    public enum AlignmentQuadSide { Left, Top, Right, Bottom }
    public enum AlignmentStyle { Inside, Outside }
    public enum AngularColorSectionDrawStyle { None, Distance }
    public enum BorderStyleControl { None, FixedSingle, Flat, Rectangle, Block3D }
    public enum LeadingStyle { Space, Zero }
    public enum MouseControlStyleKnob { Rotate }
    public enum MouseControlStyleSlider { Pointer }
    public enum MouseControlStyleSwitchPanel { Click }
    public enum MouseControlStyleSwitchRotary { Rotate }
    public enum MouseControlStyleSwitchSlider { Slide }
    public enum MouseControlStyleSwitchToggle { Toggle }
    public enum UIStepSizeStyle { Value }
    public enum PlotAutoRotation { Rotate0, Horizontal, Left90, Rotated270, VerticalDown90, VerticalZeroAndUp }
    public enum TextRotation { Horizontal, VerticalZeroAndUp }
    public enum PlotBrushStyle { Solid, None, BackwardDiagonal, Gradient_Left2Right, VerticalGradient }
    public enum PlotClippingStyle { Inside, X, OutsideTop, percentWithPen }
    public enum PlotDataViewAxesControlStyle { None, Mouse_X_Y, ZoomInNoScroll }
    public enum PlotDockStartStopStyleDockableAxis { Relative, AtZero, Data }
    public enum PlotDockStyleAll { Full, CenterOnly, Horizontal, Left, Right }
    public enum PlotMarkerStyle
    {
        Square, Circle, Ellipse, Diamond, Triangle, UpTriangle, DownTriangle, TriangleDown, LeftTriangle, TriangleLeft,
        RightTriangle, TriangleRight, LeftArrow, RightArrow, Cross, CrissCross, XCross,
        MarkerSquare, MarkerSquareHollow, MarkerCircle, MarkerTriangle, MakerPlus, MakerCross, MakerStar,
        MarkerSmallSquare, MarkerSmallSquareHollow, MarkerSmallCircle, MarkerSmallCircleHollow,
        MarkerSmallTriangle, MarkerSmallTriangleHollow, MarkerSmallLines, MarkerSmallEmpty
    }
    public enum PlotPenStyle { Solid, None, Dash, dash }
    public enum PlotTrackingAlignFirstStyle { Scaled, Right }
    public enum PlotUnitType { None }
    public enum PrecisionStyle
    {
        Precision, SigDigits, DigitsAfterDecimal, Fixed, FixedDecimal, FixedDecimalPlaces, FixedDecimalPoints,
        FullBeforeDecimal, NumDecPlaces, Precise, MinMax, Decimal, DecimalPlaceStyle
    }
    public enum ScaleGeneratorStyle { Auto, Fixed, Custom, Manual, FixedMajorsIncrementMinors, FixedMajorsAutoMinorsOnDemand, TickList }
    public enum ScaleType { Linear, Log10, Logarithmic, None }
    public enum Segment7Character { Space, Zero, One, Two, Three, Four, Five, Six, Seven, Eight, Nine, A, B, C, D, E, F, Minus, Plus, Point, Less, Greater }
    public enum SegmentsLedStyle { Filled, Gradient }
    public enum SideDirection { Up, Backwards }
    public enum StringAlignmentAngular { Outside, Bottom, ClooseToRadial, ClooseToRadialReverse }
    public enum TextFormatDoubleStyle { Auto, Double, Engineering, Fixed, FixedDecimalPlaces, Free, PrecisionStyle }
    public enum TextFormatIntegerStyle { Decimal, Binary }
}
