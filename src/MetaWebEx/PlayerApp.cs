using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace MetaWebEx
{
    /// <summary>
    /// Describes a music player program: its program file, window class, copy limit, recording
    /// presets and speeds, and where it is installed; launches, closes and kills its copies.
    /// </summary>
    public class PlayerApp : IDisposable
    {
        /// <summary>
        /// Each player's usual install folder, keyed by its class name; environment variables are
        /// expanded when the folder is looked up.
        /// </summary>
        private static readonly Dictionary<string, string> DefaultInstallPaths = new Dictionary<string, string>
        {
            { "AmazonPlayerApp", "%LOCALAPPDATA%/Amazon Music" },
            { "DeezerPlayerApp", "%LOCALAPPDATA%/Programs/deezer-desktop" },
            { "ItunesPlayerApp", "%ProgramFiles%/iTunes" },
            { "NapsterPlayerApp", "%ProgramFiles%/Napster" },
            { "SpotifyPlayerApp", "%APPDATA%/Spotify" },
            { "TidalPlayerApp", "%LOCALAPPDATA%/TIDAL" },
        };

        private readonly PlayerAppId _id;

        protected string _mainModuleName;
        protected string _windowClassName;
        protected int _maxAllowedInstances;
        protected bool _isInstalled;
        protected string _installPath;
        protected List<RecordingQualityProfile> _recordingQualityProfiles = new List<RecordingQualityProfile>();
        protected List<RecordingSpeed> _recordingSpeeds = new List<RecordingSpeed>();

        public PlayerApp(PlayerAppId id)
        {
            this._id = id;
        }

        public PlayerAppId Id => this._id;
        public string MainModuleName => this._mainModuleName;
        public string WindowClassName => this._windowClassName;
        public int MaxAllowedInstances => this._maxAllowedInstances;
        public string InstallPath => this._installPath;
        public IReadOnlyList<RecordingQualityProfile> RecordingQualityProfiles => this._recordingQualityProfiles;
        public IReadOnlyList<RecordingSpeed> RecordingSpeeds => this._recordingSpeeds;

        public virtual bool IsInstalled => this._isInstalled;

        public virtual void Initialize()
        {
            this._isInstalled = false;
            this._installPath = string.Empty;
            this.FindInstallation();
        }

        /// <summary>
        /// Marks the player installed, with its install path, when its default folder holds its
        /// program file.
        /// </summary>
        protected void FindInstallation()
        {
            string folder = this.FindDefaultFolder(this.GetType().Name);
            if (folder != null)
            {
                this._isInstalled = true;
                this._installPath = folder;
            }
        }

        public virtual bool Launch()
        {
            return this.IsInstalled && this.Start(this._installPath);
        }

        public bool LaunchUsingDefaultPath(string name)
        {
            string folder = this.FindDefaultFolder(name);
            return folder != null && this.Start(folder);
        }

        /// <summary>
        /// Asks each running copy to close its main window; true when every copy did, or none runs.
        /// </summary>
        public bool Close()
        {
            bool closed = true;
            foreach (Process process in this.GetRunningCopies())
            {
                using (process)
                {
                    closed &= process.CloseMainWindow();
                }
            }
            return closed;
        }

        public void Kill()
        {
            foreach (Process process in this.GetRunningCopies())
            {
                using (process)
                {
                    process.Kill();
                    process.WaitForExit();
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// The default folder of the player of that class name, or null when it does not hold the
        /// program file.
        /// </summary>
        private string FindDefaultFolder(string name)
        {
            string folder;
            if (!DefaultInstallPaths.TryGetValue(name, out folder))
            {
                return null;
            }
            folder = Environment.ExpandEnvironmentVariables(folder);
            return File.Exists(Path.Combine(folder, this._mainModuleName)) ? folder : null;
        }

        private bool Start(string folder)
        {
            using (Process.Start(new ProcessStartInfo(Path.Combine(folder, this._mainModuleName)) { WorkingDirectory = folder }))
            {
                return true;
            }
        }

        /// <summary>
        /// The processes named after the program file: Windows reports the name without ".exe".
        /// </summary>
        private Process[] GetRunningCopies()
        {
            string name = OperatingSystem.IsWindows() ? Path.GetFileNameWithoutExtension(this._mainModuleName) : this._mainModuleName;
            return Process.GetProcessesByName(name);
        }
    }
}
