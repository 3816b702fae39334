/*
 * Single injectable source for file readers and writers, open and save helpers, the dialog
 * service, the file system, settings, the loader, the panel and loop factories, the auto-updater
 * and loop configuration report data. The panel factory in this document obtains its read-file
 * source, file system and dialog service through it.
 */
using LC3.Algorithm;
using LC3.Common.Models;
using LC3.Infrastructure.Models;
using LC3.UIControls.Models;
using LC3.UIControls.Reports;
using LC3.UIControls.Updater;
using LC3.UIControls.ViewModels;
using LC3.UIControls.Wrapper;
using LC3.Utils;
using Prism.Events;
using Prism.Services.Dialogs;
using System.Collections.Generic;
using System.IO.Abstractions;
using System.Windows;

namespace LC3.UIControls.Factory
{
    public interface IGuiObjectFactory
    {
        IProjectFileJson GetProjectFileJsonInstance();

        LoopConfigurationReportData GetLoopConfigurationReportData(string projectName, IEnumerable<IPanel> panels,
            ICalculationEngine calculationEngine);

        IReadFile GetReadFileInstance();

        IWriteFile GetWriteFileInstance();

        IPanelFactory GetPanelFactory();

        ILoopFactory GetLoopFactory();

        ISaveFile GetSaveFileInstance();

        IOpenFile GetOpenFileInstance();

        IDialogService GetDialogService();

        ILoader GetLoader();

        IFileSystem GetFileSystemInstance();

        IAppSettings GetAppSettings();

        IAutoUpdate GetAutoUpdateInstance(bool isManual, IEventAggregator eventAggregator);
    }
}
