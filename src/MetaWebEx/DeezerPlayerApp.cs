/*
 * Configures a desktop player with no window class name and one allowed instance, and gives it
 * three recording presets: two MP3 bit rates and one lossless FLAC. The constructor calls
 * Initialize, which resets the install flag and path, rebuilds the preset list and only then calls
 * FindInstallation, so the reset cannot wipe what the lookup sets. A failure during construction
 * disposes the object before the exception propagates. Disposal itself just forwards to the base
 * class.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MetaWebEx
{
    public class DeezerPlayerApp : PlayerApp
    {
        private void DisposeManaged()
        {
            this.DisposeUnmanaged();
        }

        private void DisposeUnmanaged()
        {
        }

        public DeezerPlayerApp()
            : base(PlayerAppId.Deezer)
        {
            bool flag = false;
            try
            {
                this._mainModuleName = "Deezer.exe";
                // Left empty, unlike players that set a class name for their main window.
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

        public override void Initialize()
        {
            this._isInstalled = false;
            this._installPath = string.Empty;

            // Lossy presets carry a BitRate in kbps: 128 for Standard and 320 for Better, which is
            // the one marked default.
            RecordingQualityProfile item = new RecordingQualityProfile();
            item.Id = "MP3_1";
            item.Title = "Standard";
            item.IsLossless = false;
            item.BitRate = 128;
            item.SuggestedEncodingProfile = "MP3_1 (128 kbps).ini";
            item.SuggestedEncodingMetaProfile = "meta09.ini";
            RecordingQualityProfile profile2 = new RecordingQualityProfile();
            profile2.Id = "MP3_6";
            profile2.Title = "Better";
            profile2.IsLossless = false;
            profile2.BitRate = 320;
            profile2.IsDefault = true;
            profile2.SuggestedEncodingProfile = "MP3_6 (320 kbps).ini";
            profile2.SuggestedEncodingMetaProfile = "meta09.ini";
            // The lossless preset sets no BitRate; its quality is given instead by SampleRate and
            // BitsPerSample, here 44100 Hz at 16 bits.
            RecordingQualityProfile profile3 = new RecordingQualityProfile();
            profile3.Id = "FLAC_001";
            profile3.Title = "Hi Fi";
            profile3.IsLossless = true;
            profile3.SampleRate = 44100;
            profile3.BitsPerSample = 16;
            profile3.SuggestedEncodingProfile = "FLAC_001.ini";
            profile3.SuggestedEncodingMetaProfile = "meta13.ini";
            // Cleared before adding, so the list stays at three entries across repeated Initialize
            // calls.
            this._recordingQualityProfiles.Clear();
            this._recordingQualityProfiles.Add(item);
            this._recordingQualityProfiles.Add(profile2);
            this._recordingQualityProfiles.Add(profile3);
            this.FindInstallation();
        }

        public override bool IsInstalled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Calls Initialize again, which resets and looks up the install fields and rebuilds
                // the presets before the flag is read.
                this.Initialize();
                return this._isInstalled;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // DisposeManaged calls DisposeUnmanaged, which is empty, so both branches end up doing
            // only base.Dispose with the matching flag.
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
