/*
 * Font sizes in pixels; several names share one value, so QuerySize and FirmSize compare equal.
 */
namespace SYSCommon.Enum
{
    /// <summary>
    /// 字号（像素）
    /// </summary>
    public enum EFontSize
    {
        EFontSize5 = 5,
        QuerySize = 12,
        FirmSize = 12,
        TitleSize = 13,
        HQSize = 14,
        FourTeen = 14,
        Fourteen = 14,
        Large = 16,
        SixTeen = 16,
        Eighteen = 18
    }
}
