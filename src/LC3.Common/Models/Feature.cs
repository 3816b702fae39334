/*
 * Holds a feature's identifier and label, plus a list of labels that the constructor creates
 * empty.
 */
using System.Collections.Generic;

namespace LC3.Common.Models
{
    public class Feature : IFeature
    {
        public int FeatureId { get; set; }
        public string FeatureLabel { get; set; }
        public IList<ILabel> Labels { get; set; }

        public Feature()
        {
            Labels = new List<ILabel>();
        }
    }
}
