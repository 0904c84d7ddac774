/*
 * Holds five independent boolean flags, each read and written only through its own Get and Set
 * method pair. The parameterless constructor leaves every flag false; the other sets all five at
 * once.
 */
namespace Gallery.Settings2
{
    using System.Diagnostics.CodeAnalysis;

    internal class FeatureFlags
    {
        private bool isEnabled;
        private bool isVisible;
        private bool isLocked;
        private bool isCached;
        private bool isTracked;

        public bool GetIsEnabled() => this.isEnabled;
        public void SetIsEnabled(bool value) => this.isEnabled = value;
        public bool GetIsVisible() => this.isVisible;
        public void SetIsVisible(bool value) => this.isVisible = value;
        public bool GetIsLocked() => this.isLocked;
        public void SetIsLocked(bool value) => this.isLocked = value;
        public bool GetIsCached() => this.isCached;
        public void SetIsCached(bool value) => this.isCached = value;
        public bool GetIsTracked() => this.isTracked;
        public void SetIsTracked(bool value) => this.isTracked = value;

        public FeatureFlags() { }

        /// <summary>
        /// Arguments map to fields by position, so swapping two bool arguments at a call site still
        /// compiles but sets the wrong flags.
        /// </summary>
        public FeatureFlags(bool isEnabled, bool isVisible, bool isLocked, bool isCached, bool isTracked)
        {
            this.isEnabled = isEnabled;
            this.isVisible = isVisible;
            this.isLocked = isLocked;
            this.isCached = isCached;
            this.isTracked = isTracked;
        }
    }
}
