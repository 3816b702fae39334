/*
 * Root of the report model: the project name plus a getter-only list of panel report rows, created
 * empty and filled by callers.
 */
using System.Collections.Generic;

namespace LC3.UIControls.Reports
{
    public class LoopConfigurationReportData
    {
        public string ProjectName { get; set; }
        public List<PanelReportData> PanelReportData { get; }

        public LoopConfigurationReportData()
        {
            this.PanelReportData = new List<PanelReportData>();
        }
    }
}
