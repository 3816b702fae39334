/*
 * Approval settings stored as bytes, each tagged with a StringValue string.
 */
using LC3.Utils;

namespace LC3.UIControls.Models
{
    public enum ApprovalSettingEnum : byte
    {
        [StringValue("DialogAndControlPanelEN54")]
        EN54 = 1,
        [StringValue("DialogAndControlPanelUL")]
        UL = 2
    }
}
