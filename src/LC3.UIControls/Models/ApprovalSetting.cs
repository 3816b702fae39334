/*
 * Holds one approval option for display, with its check state and an optional parent id that
 * points to another setting.
 */
namespace LC3.UIControls.Models
{
    public class ApprovalSetting
    {
        public byte Id { get; set; }
        public byte ParentId { get; set; }
        public string ApprovalName { get; set; }
        public bool IsChecked { get; set; }

        /// <summary>
        /// When omitted, ParentId defaults to 0 and IsChecked defaults to false.
        /// </summary>
        public ApprovalSetting(byte id, string approvalName, bool isChecked = false, byte parentId = 0)
        {
            this.Id = id;
            this.ParentId = parentId;
            this.ApprovalName = approvalName;
            this.IsChecked = isChecked;
        }
    }
}
