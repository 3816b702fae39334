/*
 * Merges standard manufacturers with user overrides matched by ManufacturerId. Each standard entry
 * keeps its id and takes the override's LongName when that name is non-empty, otherwise its own.
 * Overrides with no matching id are ignored, and among duplicate ids the first one wins.
 */
using System.Collections.Generic;
using System.Linq;
using LC3.Common.Models;
using LC3.Infrastructure.Models;

namespace LC3.UIControls.Mappers
{
    public static class CustomPanelManufacturerMapper
    {
        public static IEnumerable<IPanelManufacturerInfo> MapPanelManufacturers(IEnumerable<IPanelManufacturerDto> panelManufacturerDtos,
            IEnumerable<IPanelManufacturerDto> customPanelManufacturerDtos)
        {
            // The overrides are materialised once because the lookup runs for each standard entry.
            // The returned query is evaluated lazily.
            var customPanelManufacturerDtosList = customPanelManufacturerDtos.ToList();

            return panelManufacturerDtos.Select(panelManufacturerDto => new
                {
                    panelManufacturerDto,
                    customPanelManufacturerDto = customPanelManufacturerDtosList.FirstOrDefault(x =>
                        x.ManufacturerId == panelManufacturerDto.ManufacturerId)
                })
                .Select(pair => new PanelManufacturerInfo
                {
                    ManufacturerId = pair.panelManufacturerDto.ManufacturerId,
                    LongName = !string.IsNullOrEmpty(pair.customPanelManufacturerDto?.LongName) ? pair.customPanelManufacturerDto.LongName : pair.panelManufacturerDto.LongName
                });
        }
    }
}
