using System.Configuration;

namespace Wellazo.Exams.Dratetra.Properties
{
    /// <summary>
    /// The program's settings, read from the applicationSettings section of App.config.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The subject's title shown in the windows' headers.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("")]
        public string Subject
        {
            get { return (string)this["Subject"]; }
        }

        /// <summary>
        /// The folder under which each student's work files are extracted.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("ExamFolder")]
        public string UnzipFolder
        {
            get { return (string)this["UnzipFolder"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("8089")]
        public int VirWebServerPort
        {
            get { return (int)this["VirWebServerPort"]; }
        }
    }
}
