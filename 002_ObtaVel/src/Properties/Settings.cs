using System.Configuration;

namespace ObtaVel.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono's settings provider saves a setting that was never assigned as an empty value, so a
        /// default such as SmtpHost would be lost at the first Save: each setting is assigned its
        /// own value before saving.
        /// </summary>
        public Settings()
        {
            SettingsSaving += (s, e) =>
            {
                foreach (SettingsProperty ayar in Properties)
                    this[ayar.Name] = this[ayar.Name];
            };
        }
    }
}
