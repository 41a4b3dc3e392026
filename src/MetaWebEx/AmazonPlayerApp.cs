/*
 * Describes one desktop music player to the shared PlayerApp base. The constructor fixes the
 * executable name, window class and single-instance limit, then calls Initialize. Initialize
 * resets the install fields, rebuilds three AAC recording presets and then calls FindInstallation.
 * IsInstalled repeats that whole Initialize pass on each read, so its answer comes from a fresh
 * lookup rather than the one made at construction. Disposal has no resources of its own and
 * forwards to the base.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MetaWebEx
{
    public class AmazonPlayerApp : PlayerApp
    {
        private void DisposeManaged()
        {
            this.DisposeUnmanaged();
        }

        private void DisposeUnmanaged()
        {
        }

        public AmazonPlayerApp()
            : base(PlayerAppId.AmazonMusic)
        {
            // Stays false if anything in the try throws; the finally then disposes the half-built
            // object before the exception leaves the constructor.
            bool flag = false;
            try
            {
                this._mainModuleName = "Amazon Music.exe";
                this._windowClassName = "Amazon Music";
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
            // Presets run 128, 192 and 320 kbps, and only the 192 kbps one is marked IsDefault.
            RecordingQualityProfile item = new RecordingQualityProfile();
            item.Id = "AAC_128";
            item.Title = "Low";
            item.IsLossless = false;
            item.BitRate = 128;
            item.SuggestedEncodingProfile = "AAC_128.ini";
            item.SuggestedEncodingMetaProfile = "meta21.ini";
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
            // Clearing first keeps the list at three entries even though Initialize runs again on
            // every IsInstalled read.
            this._recordingQualityProfiles.Clear();
            this._recordingQualityProfiles.Add(item);
            this._recordingQualityProfiles.Add(profile);
            this._recordingQualityProfiles.Add(profile2);
            this.FindInstallation();
        }

        public override bool IsInstalled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.Initialize();
                return this._isInstalled;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing true, DisposeManaged runs and itself calls DisposeUnmanaged. The base
            // call sits in finally, so it happens even if that local cleanup throws.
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
