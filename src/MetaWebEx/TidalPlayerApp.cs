/*
 * Sets up a player with one allowed instance and no window class name, and overrides Launch to
 * call LaunchUsingDefaultPath with its class name. There is no Initialize override, so the
 * constructor and IsInstalled both run the inherited one.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MetaWebEx
{
    public class TidalPlayerApp : PlayerApp
    {
        private void DisposeManaged()
        {
            this.DisposeUnmanaged();
        }

        private void DisposeUnmanaged()
        {
        }

        public TidalPlayerApp()
            : base(PlayerAppId.Tidal)
        {
            // If Initialize throws, the finally disposes the instance before the exception
            // escapes.
            bool flag = false;
            try
            {
                this._mainModuleName = "TIDALPlayer.exe";
                this._windowClassName = "";
                this._maxAllowedInstances = 1;
                this.Initialize();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    this.Dispose(true);
                }
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Launch()
        {
            return LaunchUsingDefaultPath("TidalPlayerApp");
        }

        public override bool IsInstalled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Runs Initialize on each read, so the flag comes from a fresh pass rather than
                // the one made at construction.
                this.Initialize();
                return this._isInstalled;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in base.Dispose inside finally, and the local methods free
            // nothing.
            if (disposing)
            {
                try
                {
                    this.DisposeManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                this.DisposeUnmanaged();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
