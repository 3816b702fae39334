/*
 * Declares reading project JSON from a dialog or a path, deserializing it to
 * LoopConfigurationData, validating it and turning it into panels.
 */
using LC3.Common.Models;

namespace LC3.UIControls.Models
{
    public interface IProjectFileJson
    {
        (string jsonFileName, string jsonContent) Read(string dialogFilter, string defaultExt);
        string Read(string filePath);
        LoopConfigurationData Deserialize(string content);
        bool ValidateLoopConfigurationData(LoopConfigurationData loopConfigurationData);
        /// <summary>
        /// Asynchronous schema check on the raw JSON text, separate from the typed validation
        /// above.
        /// </summary>
        Task<bool> ValidateDataAgainstSchemaAsync(string jsonData);

        IList<Panel> LoadLoopConfigurationData(LoopConfigurationData loopConfigurationData);

    }
}
