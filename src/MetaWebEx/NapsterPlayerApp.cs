/*
 * Sets up a player with one allowed instance and no window class name. Its Initialize builds both
 * a recording quality list and a recording speed list before calling FindInstallation. Both lists
 * are cleared and refilled on each Initialize, and IsInstalled calls Initialize, so reading that
 * property resets the install flag and path and rebuilds every list. A failure during construction
 * disposes the object in a finally before the exception leaves, and disposal has nothing of its
 * own to free.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MetaWebEx
{
    public class NapsterPlayerApp : PlayerApp
    {
        private void DisposeManaged()
        {
            this.DisposeUnmanaged();
        }

        private void DisposeUnmanaged()
        {
        }

        public NapsterPlayerApp()
            : base(PlayerAppId.Napster)
        {
            // flag marks a completed constructor; while it is still false the finally disposes the
            // instance.
            bool flag = false;
            try
            {
                this._mainModuleName = "Napster.exe";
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
            // Three AAC presets ordered 96, 192 and 320 kbps, with the middle one as the default.
            RecordingQualityProfile item = new RecordingQualityProfile();
            item.Id = "AAC_096";
            item.Title = "Good";
            item.IsLossless = false;
            item.BitRate = 96;
            item.SuggestedEncodingProfile = "AAC_096.ini";
            item.SuggestedEncodingMetaProfile = "meta21.ini";
            RecordingQualityProfile profile = new RecordingQualityProfile();
            profile.Id = "AAC_192";
            profile.Title = "Better";
            profile.IsLossless = false;
            profile.BitRate = 192;
            profile.IsDefault = true;
            profile.SuggestedEncodingProfile = "AAC_192.ini";
            profile.SuggestedEncodingMetaProfile = "meta21.ini";
            RecordingQualityProfile profile2 = new RecordingQualityProfile();
            profile2.Id = "AAC_320";
            profile2.Title = "Best";
            profile2.IsLossless = false;
            profile2.BitRate = 320;
            profile2.SuggestedEncodingProfile = "AAC_320.ini";
            profile2.SuggestedEncodingMetaProfile = "meta21.ini";
            this._recordingQualityProfiles.Clear();
            this._recordingQualityProfiles.Add(item);
            this._recordingQualityProfiles.Add(profile);
            this._recordingQualityProfiles.Add(profile2);
            // Of the two speeds, only Normal is marked IsDefault, and neither shows a warning.
            RecordingSpeed normalSpeed = new RecordingSpeed();
            normalSpeed.Id = "Normal";
            normalSpeed.Title = "Normal (1x)";
            normalSpeed.IsDefault = true;
            normalSpeed.Speed = 1;
            normalSpeed.IsShowWarning = false;
            RecordingSpeed highSpeed = new RecordingSpeed();
            highSpeed.Id = "High";
            highSpeed.Title = "High (2x)";
            highSpeed.IsDefault = false;
            highSpeed.Speed = 5;
            highSpeed.IsShowWarning = false;
            // Speeds are cleared separately from the quality presets; without this, each
            // IsInstalled read would add two more entries.
            this._recordingSpeeds.Clear();
            this._recordingSpeeds.Add(normalSpeed);
            this._recordingSpeeds.Add(highSpeed);
            // Runs after both lists are filled and the install fields are reset, so whatever it
            // sets stands for this pass.
            this.FindInstallation();
        }

        public override bool IsInstalled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Re-runs Initialize first, so both lists are rebuilt and the install fields reset
                // and looked up again on each read.
                this.Initialize();
                return this._isInstalled;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Either branch finishes in base.Dispose, placed in finally so it runs even if the
            // local cleanup throws.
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
