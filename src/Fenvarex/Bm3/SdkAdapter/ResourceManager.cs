using System;
using Fenvarex.Bm3.SdkAdapter.StandInRuntime;

namespace Fenvarex.Bm3.SdkAdapter
{
    /// <summary>
    /// The one resource manager of an EffectSystem. Setting a directory only records it; Reload
    /// has the runtime read the file names under both directories again.
    /// </summary>
    public sealed class ResourceManager : ResourceManagerInterface {
        private readonly EffectRuntime runtime_;

        internal ResourceManager(EffectRuntime runtime) {
            runtime_ = runtime;
        }

        public String TextureDatabaseDir
        {
            get;
            set;
        }

        public String ModelDatabaseDir
        {
            get;
            set;
        }

        public void Reload() {
            runtime_.Reload(TextureDatabaseDir, ModelDatabaseDir);
        }

        /// <summary>
        /// The system owns the runtime, so there is nothing here to release.
        /// </summary>
        public void Dispose() {
        }
    }
}
