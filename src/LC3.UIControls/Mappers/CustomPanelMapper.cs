using System.Collections.Generic;
using System.Linq;
using LC3.Common.Models;
using LC3.Infrastructure.Models;

namespace LC3.UIControls.Mappers
{
    /// <summary>
    /// Applies user-supplied panel names over catalogue panels, matched by PanelId.
    /// </summary>
    public static class CustomPanelMapper
    {
        public static IEnumerable<IPanelInfo> MapPanels(IEnumerable<IPanelInfoDto> panelDtos,
            IEnumerable<IPanelInfoDto> customPanelDtos)
        {
            var customPanelDtosList = customPanelDtos.ToList();
            // Only the name can be overridden; id and manufacturer always come from the catalogue.
            // A null or empty custom name falls back to the catalogue name. The result is lazy.
            var result = panelDtos.Select(panelDto => new
                {
                    panelDto,
                    customPanelDto = customPanelDtosList.FirstOrDefault(x =>
                        x.PanelId == panelDto.PanelId)
                })
                .Select(b => new PanelInfo
                {
                    PanelId = b.panelDto.PanelId,
                    PanelName = !string.IsNullOrEmpty(b.customPanelDto?.PanelName) ? b.customPanelDto.PanelName : b.panelDto.PanelName,
                    PanelManufacturerId = b.panelDto.ManufacturerId
                });

            return result;
        }
    }
}
