using System.Configuration;

namespace McuUpdate.Properties {
    
    internal sealed partial class Settings {
        
        public Settings() {
            // Mono saves a setting that was never changed as an empty value (e.g. swUpdate "."
            // comes back as "" and the BV update fails): each one is marked changed before saving.
            this.SettingsSaving += (sender, e) => {
                foreach (SettingsPropertyValue value in this.PropertyValues)
                    if (!value.IsDirty) value.PropertyValue = value.PropertyValue;
            };
        }
    }
}
