/*
 * Hooks saving so that every setting, including one still at its default, is written out as an
 * explicit value.
 */
using System.ComponentModel;
using System.Configuration;

namespace Media_Player.Properties
{
    internal sealed partial class Settings
    {
        #region Keep Defaults on Save ;
        //Mono saves a setting that still holds its default as an empty value, so SortBy came back as "" after a restart: give every value before saving.
        public Settings() {
            this.SettingsSaving += this.Settings_SettingsSaving;
        }

        private void Settings_SettingsSaving(object sender, CancelEventArgs e) {
            foreach (SettingsPropertyValue value in this.PropertyValues) {
                // Reading each value and assigning it back makes it count as set rather than as a
                // default, so its text is written when saving.
                value.PropertyValue = value.PropertyValue;
            }
        }
        #endregion
    }
}
