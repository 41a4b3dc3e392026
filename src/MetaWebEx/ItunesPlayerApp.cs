/*
 * Configures a desktop player with window class "iTunes" and one allowed instance, and gives it
 * two AAC recording presets. The constructor calls Initialize, which clears the install flag and
 * path, refills the preset list and finishes with FindInstallation. Because IsInstalled calls
 * Initialize too, every read repeats that full sequence. Dispose only forwards to the base, since
 * there is nothing local to release.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MetaWebEx
{
    public class ItunesPlayerApp : PlayerApp
    {
        private void DisposeManaged()
        {
            this.DisposeUnmanaged();
        }

        private void DisposeUnmanaged()
        {
        }

        public ItunesPlayerApp()
            : base(PlayerAppId.ITunes)
        {
            // If Initialize throws, flag is never set, so the finally disposes the instance before
            // the exception escapes.
            bool flag = false;
            try
            {
                this._mainModuleName = "iTunes.exe";
                this._windowClassName = "iTunes";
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

        public override void Initialize()
        {
            this._isInstalled = false;
            this._installPath = string.Empty;
            // Only two presets, 192 and 320 kbps AAC, with no low tier; the 192 kbps one is the
            // default.
            RecordingQualityProfile profile = new RecordingQualityProfile();
            profile.Id = "AAC_192";
            profile.Title = "Medium";
            profile.IsLossless = false;
            profile.BitRate = 192;
            profile.IsDefault = true;
            profile.SuggestedEncodingProfile = "AAC_192.ini";
            profile.SuggestedEncodingMetaProfile = "meta21.ini";
            RecordingQualityProfile profile2 = new RecordingQualityProfile();
            profile2.Id = "AAC_320";
            profile2.Title = "High";
            profile2.IsLossless = false;
            profile2.BitRate = 320;
            profile2.SuggestedEncodingProfile = "AAC_320.ini";
            profile2.SuggestedEncodingMetaProfile = "meta21.ini";
            // Clear keeps the list at two entries when Initialize runs again through IsInstalled.
            this._recordingQualityProfiles.Clear();
            this._recordingQualityProfiles.Add(profile);
            this._recordingQualityProfiles.Add(profile2);
            this.FindInstallation();
        }

        public override bool IsInstalled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Rebuilds the presets and resets and looks up the install fields on every read,
                // before the flag is returned.
                this.Initialize();
                return this._isInstalled;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The managed and unmanaged paths differ only in the flag passed to the base. The base
            // call is in finally, so it still runs if the local cleanup throws.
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
