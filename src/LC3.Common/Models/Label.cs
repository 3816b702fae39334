/*
 * Holds label texts, active current and ordering. With opt-in JSON, only LabelId is serialised,
 * under the name "Id".
 */
using Newtonsoft.Json;

namespace LC3.Common.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class Label : ILabel
    {
        [JsonProperty("Id")]
        public int LabelId { get; set; }
        public string LongText { get; set; }
        public string ShortText { get; set; }
        public double ActiveCurrent { get; set; }
        public int LabelOrderId { get; set; }
    }
}
