/*
 * Does the same merge for panels, matched by PanelId. The override's PanelName wins when it is
 * non-empty, and PanelManufacturerId is always taken from the standard DTO's ManufacturerId.
 */
using System.Collections.Generic;
using System.Linq;
using LC3.Common.Models;
using LC3.Infrastructure.Models;

namespace LC3.UIControls.Mappers
{
    public static class CustomPanelMapper
    {
        public static IEnumerable<IPanelInfo> MapPanels(IEnumerable<IPanelInfoDto> panelDtos,
            IEnumerable<IPanelInfoDto> customPanelDtos)
        {
            // Materialised once, since FirstOrDefault scans this list for every panel.
            var customPanelDtosList = customPanelDtos.ToList();
            return panelDtos.Select(panelDto => new
                {
                    panelDto,
                    customPanelDto = customPanelDtosList.FirstOrDefault(x =>
                        x.PanelId == panelDto.PanelId)
                })
                .Select(pair => new PanelInfo
                {
                    PanelId = pair.panelDto.PanelId,
                    PanelName = !string.IsNullOrEmpty(pair.customPanelDto?.PanelName) ? pair.customPanelDto.PanelName : pair.panelDto.PanelName,
                    PanelManufacturerId = pair.panelDto.ManufacturerId
                });
        }
    }
}
