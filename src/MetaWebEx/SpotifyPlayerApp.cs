/*
 * Sets up a player that may run as up to two instances and that overrides Launch to go through
 * LaunchUsingDefaultPath with its own class name. Restart builds on Close, Kill and Launch, and
 * its return value reports only whether the close was clean. Initialize is not overridden here, so
 * the constructor and IsInstalled call the inherited version.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MetaWebEx
{
    public class SpotifyPlayerApp : PlayerApp
    {
        private void DisposeManaged()
        {
            this.DisposeUnmanaged();
        }

        private void DisposeUnmanaged()
        {
        }

        public SpotifyPlayerApp()
            : base(PlayerAppId.Spotify)
        {
            bool flag = false;
            try
            {
                this._mainModuleName = "Spotify.exe";
                this._windowClassName = "SpotifyMainWindow";
                // Two allowed instances, where the other players in this set allow one.
                this._maxAllowedInstances = 2;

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
            return LaunchUsingDefaultPath("SpotifyPlayerApp");
        }

        public override bool IsInstalled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Runs the inherited Initialize before reading the flag, so each read triggers a
                // fresh pass.
                this.Initialize();
                return this._isInstalled;
            }
        }

        /// <summary>
        /// Returns true only if Close succeeds. If it fails, the process is killed and false is
        /// returned. Either way the player is then launched again.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected bool Restart()
        {
            bool flag;
            if (!this.Close())
            {
                this.Kill();
                flag = false;
            }
            else
            {
                flag = true;
            }
            // Launch runs on both paths and its result is ignored, so a failed relaunch still
            // returns true after a clean close.
            this.Launch();
            return flag;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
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
