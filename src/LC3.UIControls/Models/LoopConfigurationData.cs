/*
 * Top-level shape of a loop configuration project file: format version, brand id, project name,
 * unit system flag and its panels.
 */
using System.Collections.Generic;
using LC3.Common.Models;

namespace LC3.UIControls.Models
{
    public class LoopConfigurationData
    {
        public string Version { get; set; }
        public string BrandId { get; set; }
        public string ProjectName { get; set; }
        public bool IsMetric { get; set; }
        public IList<Panel> Panels { get; set; }
    }
}
