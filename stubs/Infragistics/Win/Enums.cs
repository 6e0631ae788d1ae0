// Replacement for the enums of Infragistics.Win (stubs/Infragistics): the members the program names.
namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }

    public enum ButtonDisplayStyle { Always, OnMouseEnter, OnRightEdge }

    public enum AlphaBlendMode { Disabled, Optimized }

    public enum EditCheckStyle { Check, Button }

    public enum UIElementButtonStyle { Default, Flat, Borderless }

    public enum HAlign { Default, Left, Center, Right }

    public enum VAlign { Default, Top, Middle, Bottom }
}
