/*
 * Declares a disposable resource manager with settable texture and model directories and a Reload
 * operation.
 */
using System;

namespace Fenvarex.Bm3.SdkAdapter
{
    public interface ResourceManagerInterface : IDisposable {
        String TextureDatabaseDir
        {
            get;
            set;
        }
        String ModelDatabaseDir
        {
            get;
            set;
        }
        void Reload();
    }
}
