/*
 * Report data for one panel: copies its name, id, location and notes, then adds one loop report
 * per loop in the panel's order.
 */
using System.Collections.Generic;
using LC3.Algorithm;
using LC3.Common.Models;

namespace LC3.UIControls.Reports
{
    public class PanelReportData
    {
        public int PanelId { get; private set; }
        public string PanelName { get; private set; }
        public string PanelLocation { get; private set; }
        public string PanelNotes { get; private set; }
        public List<LoopReportData> LoopReportData { get; }

        public PanelReportData()
        {
            this.LoopReportData = new List<LoopReportData>();
        }

        public static PanelReportData GetData(IPanel panel, ICalculationEngine calculationEngine)
        {
            var data = new PanelReportData
            {
                PanelName = panel.PanelName,
                PanelId = panel.PanelId,
                PanelLocation = panel.PanelLocation,
                PanelNotes = panel.Notes
            };

            foreach (var loop in panel.Loops)
            {
                // The calculation engine builds points per loop with the panel as context. The
                // loop report passes them on so that each SKU row can sum its currents from them.
                var points = calculationEngine.ConstructPoints(loop, panel);
                data.LoopReportData.Add(LC3.UIControls.Reports.LoopReportData.GetData(loop, points));
            }
            return data;
        }
    }
}
