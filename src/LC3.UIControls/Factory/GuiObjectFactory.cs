/*
 * Builds the helper objects used by the UI layer. Every Get method except GetDialogService returns
 * a new instance on each call. GetDialogService hands back the dialog service given to the
 * constructor, which is shared, along with the factory DAO, with the objects that need them.
 * GetProjectFileJsonInstance also passes the factory itself, so the created object can request
 * further instances from it.
 */
using System.Collections.Generic;
using System.IO.Abstractions;
using LC3.Algorithm;
using LC3.Common.Models;
using LC3.Infrastructure.Dao;
using LC3.UIControls.Models;
using LC3.UIControls.Reports;
using LC3.UIControls.Updater;
using LC3.UIControls.Wrapper;
using LC3.Utils;
using Prism.Events;
using Prism.Services.Dialogs;

namespace LC3.UIControls.Factory
{
    public class GuiObjectFactory : IGuiObjectFactory
    {
        private readonly IDialogService _dialogService;
        private readonly IFactoryDao _factoryDao;

        public GuiObjectFactory(IDialogService dialogService, IFactoryDao factoryDao)
        {
            _dialogService = dialogService;
            _factoryDao = factoryDao;
        }

        public IProjectFileJson GetProjectFileJsonInstance()
        {
            return new ProjectFileJson(_dialogService, _factoryDao, this);
        }

        /// <summary>
        /// Visits the panels once, in order, adding one PanelReportData.GetData result per panel.
        /// An empty sequence yields a report with only the project name set, and a null sequence
        /// throws.
        /// </summary>
        public LoopConfigurationReportData GetLoopConfigurationReportData(string projectName, IEnumerable<IPanel> panels, ICalculationEngine calculationEngine)
        {
            var loopConfigurationReportData = new LoopConfigurationReportData { ProjectName = projectName };

            foreach (var panel in panels)
            {
                var panelReport = PanelReportData.GetData(panel, calculationEngine);
                loopConfigurationReportData.PanelReportData.Add(panelReport);
            }

            return loopConfigurationReportData;
        }

        public IReadFile GetReadFileInstance()
        {
            return new ReadFile();
        }

        public IWriteFile GetWriteFileInstance()
        {
            return new WriteFile();
        }

        public IPanelFactory GetPanelFactory()
        {
            return new PanelFactory();
        }

        public ILoopFactory GetLoopFactory()
        {
            return new LoopFactory();
        }

        public ISaveFile GetSaveFileInstance()
        {
            // The SaveFile gets its own new WriteFile, separate from any returned by
            // GetWriteFileInstance.
            return new SaveFile(new SaveFileDialog(), new WriteFile());
        }

        public IOpenFile GetOpenFileInstance()
        {
            return new OpenFile(new OpenFileDialog());
        }

        public IDialogService GetDialogService()
        {
            return _dialogService;
        }

        public ILoader GetLoader()
        {
            return new Loader();
        }


        /// <summary>
        /// System.IO.Abstractions.FileSystem is the implementation of IFileSystem that works on the
        /// real disk.
        /// </summary>
        public IFileSystem GetFileSystemInstance()
        {
            return new System.IO.Abstractions.FileSystem();
        }

        public IAppSettings GetAppSettings()
        {
            return new AppSettingsWrapper();
        }

        /// <summary>
        /// isManual and the event aggregator come from each caller, while the dialog service is the
        /// shared one.
        /// </summary>
        public IAutoUpdate GetAutoUpdateInstance(bool isManual, IEventAggregator eventAggregator)
        {
            return new AutoUpdate(new AutoUpdaterWrapper(), isManual, _dialogService, eventAggregator);
        }
    }
}
