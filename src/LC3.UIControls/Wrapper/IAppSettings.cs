/*
 * Wraps a persisted last-updated timestamp with explicit reload and save calls.
 */
using System;

namespace LC3.UIControls.Wrapper
{
    public interface IAppSettings
    {
        DateTime LastUpdated { get; set; }

        void Reload();

        void Save();
    }

}
