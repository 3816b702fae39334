namespace LC3.UIControls.Properties
{
    /// <summary>
    /// The user's settings, kept between runs, in the form the settings designer generates.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// The approvals whose devices the catalogue shows, as a mask of ApprovalSettingEnum.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int ApprovalSetting {
            get {
                return ((int)(this["ApprovalSetting"]));
            }
            set {
                this["ApprovalSetting"] = value;
            }
        }

        /// <summary>
        /// The interface language; "None" keeps the system's.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("None")]
        public string LanguageCode {
            get {
                return ((string)(this["LanguageCode"]));
            }
            set {
                this["LanguageCode"] = value;
            }
        }

        /// <summary>
        /// When the program last checked for an update.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0001-01-01T00:00:00")]
        public global::System.DateTime LastUpdated {
            get {
                return ((global::System.DateTime)(this["LastUpdated"]));
            }
            set {
                this["LastUpdated"] = value;
            }
        }

        /// <summary>
        /// The address of the update feed, where {0} stands for the brand: a URI, or a path that
        /// may be relative to the program's folder.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("update-{0}.xml")]
        public string UpdateFeedUrl {
            get {
                return ((string)(this["UpdateFeedUrl"]));
            }
            set {
                this["UpdateFeedUrl"] = value;
            }
        }
    }
}
