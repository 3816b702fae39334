/*
 * Loads a loop configuration project from JSON. It picks and reads the file, deserializes it into
 * LoopConfigurationData, checks it against an embedded schema, version and brand, and rebuilds
 * Panel objects with their loops. Failures surface as null or false results, most after an error
 * dialog, so callers must check each result before the next step. The dialog service, object
 * factory and data access object from the constructor are shared by all steps.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using LC3.Common.Helpers;
using LC3.Common.Models;
using LC3.Globalization.Resources;
using LC3.Infrastructure.Dao;
using LC3.UIControls.Factory;
using LC3.UIControls.Helpers;
using LC3.Utils;
using LC3.Utils.Helpers;
using Newtonsoft.Json;
using NJsonSchema;
using NJsonSchema.Validation;
using Prism.Services.Dialogs;


namespace LC3.UIControls.Models
{
    public class ProjectFileJson : IProjectFileJson
    {
        private readonly IDialogService _dialogService;
        private readonly IGuiObjectFactory _guiObjectFactory;
        private readonly IFactoryDao _factoryDao;

        public ProjectFileJson(IDialogService dialogService, IFactoryDao factoryDao,
            IGuiObjectFactory guiObjectFactory)
        {
            this._dialogService = dialogService;
            this._factoryDao = factoryDao;
            this._guiObjectFactory = guiObjectFactory;
        }

        /// <summary>
        /// Returns (null, null) when the open dialog yields no path. If reading fails, the path is
        /// still returned, with null content.
        /// </summary>
        public (string jsonFileName, string jsonContent) Read(string dialogFilter, string defaultExt)
        {
            var filePath = this._guiObjectFactory.GetOpenFileInstance().Open(dialogFilter, defaultExt);
            if (filePath == null)
            {
                return (null, null);
            }
            var content = this.Read(filePath);
            return (filePath, content);
        }

        /// <summary>
        /// An IOException shows the load-failed message and any other exception shows the
        /// read-failed message. Both leave content null instead of rethrowing.
        /// </summary>
        public string Read(string filePath)
        {
            if (filePath == null) return null;
            string content = null;
            try
            {
                content = this._guiObjectFactory.GetReadFileInstance().ReadAllText(filePath);
            }
            catch (System.IO.IOException)
            {
                new NotifyUser(_dialogService)
                    .ShowErrorDialog(TextResources.LoadFailTitle, TextResources.LoadFailMessage);
            }
            catch
            {
                new NotifyUser(_dialogService).ShowErrorDialog(TextResources.LoadFailTitle, 
                    TextResources.ReadFail);
            }

            return content;
        }

        public LoopConfigurationData Deserialize(string content)
        {
            // Registers one AbstractConverter per interface and model class pair, such as ILoop
            // with Loop, for use by the serializer. A new interface-typed member in the model
            // would need its own pair here.
            var settings = new JsonSerializerSettings
            {
                Converters =
                {
                    new AbstractConverter<Loop, ILoop>(),
                    new AbstractConverter<Label, ILabel>(),
                    new AbstractConverter<CableType, ICableType>(),
                    new AbstractConverter<Wire, IWire>(),
                    new AbstractConverter<LoopDeviceQuantity, ILoopDeviceQuantity>(),
                    new AbstractConverter<LoopDevice, ILoopDevice>()
                }
            };

            // Stays null when conversion throws, after the error dialog has been shown.
            LoopConfigurationData loopConfigurationData = null;
            try
            {
                loopConfigurationData = Serializer.ConvertTo<LoopConfigurationData>(content, settings);
            }
            catch (Exception)
            {
                new NotifyUser(_dialogService).ShowErrorDialog(TextResources.LoadFailTitle, 
                    TextResources.JsonReadFail);
            }

            return loopConfigurationData;
        }

        /// <summary>
        /// Checks version, then brand, then panels, and stops at the first failure, so at most one
        /// dialog appears. The argument itself must not be null.
        /// </summary>
        public bool ValidateLoopConfigurationData(LoopConfigurationData loopConfigurationData)
        {
            if (!this.ValidateVersionNumber(loopConfigurationData.Version))
            {
                return false;
            }

            if (!this.ValidateBrandId(loopConfigurationData.BrandId))
            {
                return false;
            }

            if (loopConfigurationData.Panels == null)
            {
                new NotifyUser(_dialogService).ShowErrorDialog(TextResources.LoadFailTitle, 
                    TextResources.JsonReadFail);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Panels that cannot be built come back null and are skipped, so the result may hold fewer
        /// panels than the file. Each built panel then loads its saved values using the file's
        /// IsMetric flag.
        /// </summary>
        public IList<Panel> LoadLoopConfigurationData(LoopConfigurationData loopConfigurationData)
        {
            if (loopConfigurationData?.Panels == null)
            {
                return null;
            }
            var panels = new List<Panel>();
            foreach (var panelData in loopConfigurationData.Panels)
            {
                var panel = this.CreatePanelFromPanelData(panelData);
                if (panel == null) continue;

                panel.LoadFromFile(panelData, loopConfigurationData.IsMetric);
                panels.Add(panel);
            }
            return panels;
        }

        public async Task<bool> ValidateDataAgainstSchemaAsync(string jsonData)
        {
            var currentAssembly = Assembly.GetExecutingAssembly();
            // The full resource name is the assembly name plus
            // ".Schema.LoopConfigurationSchema.json". For an assembly named LC3.UIControls it
            // becomes "LC3.UIControls.Schema.LoopConfigurationSchema.json".
            const string loopConfigurationResourceName = "Schema.{0}";
            var assemblyName = currentAssembly.GetName().Name;
            var resourceName = string.Format(loopConfigurationResourceName, "LoopConfigurationSchema.json");
            var schemaJsonPath = $"{assemblyName}.{resourceName}";

            try
            {
                ICollection<ValidationError> errors;
                using (var stream = currentAssembly.GetManifestResourceStream(schemaJsonPath))
                {
                    var schema = await JsonSchema.FromJsonAsync(stream);
                    errors = schema.Validate(jsonData);
                }

                // Any validation error makes the data invalid, and any exception while loading the
                // schema or validating also returns false, with no dialog.
                return errors.Count == 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool ValidateVersionNumber(string version)
        {
            try
            {
                var projectFileVersion = new Version(version);
                if (projectFileVersion <= Details.Version)
                {
                    return true;
                }

                new NotifyUser(_dialogService).ShowErrorDialog(TextResources.LoadFailTitle, TextResources.LoadFailVersionHigher);
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        
        /// <summary>
        /// The brand id must be non-empty and equal, case-sensitively, to the current application
        /// context's BrandId.
        /// </summary>
        private bool ValidateBrandId(string brandId)
        {
            if (!string.IsNullOrEmpty(brandId) &&
                brandId == ApplicationContextUtil.BrandId)
                return true;

            new NotifyUser(_dialogService).ShowErrorDialog(TextResources.LoadFailTitle, TextResources.LoadFailBrandIdNotSame);
            return false;
        }

        /// <summary>
        /// Builds the panel from its data, then adds loops from the loop factory based on the
        /// panel's LoopCount and sets default loop results before LoadFromFile applies the saved
        /// values. A factory result that is not a Panel, or any exception, gives null.
        /// </summary>
        private Panel CreatePanelFromPanelData(IPanel panelData)
        {
            try
            {
                if (this._guiObjectFactory.GetPanelFactory()
                    .CreatePanelFromPanelData(panelData, this._factoryDao, this._guiObjectFactory) is not Panel panel)
                {
                    return null;
                }

                var readFile = this._guiObjectFactory.GetReadFileInstance();
                var loops = this._guiObjectFactory.GetLoopFactory()
                    .CreateLoops(panel.LoopCount, this._factoryDao, readFile);
                panel.Loops.AddRange(loops);
                panel.SetDefaultLoopResults();
                return panel;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
