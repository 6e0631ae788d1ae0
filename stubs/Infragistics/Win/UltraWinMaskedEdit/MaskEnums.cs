// Replacement for the enums of Infragistics.Win.UltraWinMaskedEdit (stubs/Infragistics) that the numeric
// editor's designer settings name.
namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskMode { Raw, IncludeLiterals }

    public enum MaskedEditTabNavigation { NextControl, NextSection }
}
