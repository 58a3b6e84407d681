namespace Schedulr.Properties {
    /// <summary>
    /// The user's settings, kept by Save() for the next start.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultTitle {
            get {
                return ((string)(this["DefaultTitle"]));
            }
            set {
                this["DefaultTitle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultDescription {
            get {
                return ((string)(this["DefaultDescription"]));
            }
            set {
                this["DefaultDescription"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultTags {
            get {
                return ((string)(this["DefaultTags"]));
            }
            set {
                this["DefaultTags"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DefaultPublic {
            get {
                return ((bool)(this["DefaultPublic"]));
            }
            set {
                this["DefaultPublic"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DefaultFamily {
            get {
                return ((bool)(this["DefaultFamily"]));
            }
            set {
                this["DefaultFamily"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DefaultFriend {
            get {
                return ((bool)(this["DefaultFriend"]));
            }
            set {
                this["DefaultFriend"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection DefaultSets {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["DefaultSets"]));
            }
            set {
                this["DefaultSets"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection DefaultGroups {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["DefaultGroups"]));
            }
            set {
                this["DefaultGroups"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DefaultUploadWithNext {
            get {
                return ((bool)(this["DefaultUploadWithNext"]));
            }
            set {
                this["DefaultUploadWithNext"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RetrieveMetaData {
            get {
                return ((bool)(this["RetrieveMetaData"]));
            }
            set {
                this["RetrieveMetaData"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowInlinePreviews {
            get {
                return ((bool)(this["ShowInlinePreviews"]));
            }
            set {
                this["ShowInlinePreviews"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DeleteFileAfterUpload {
            get {
                return ((bool)(this["DeleteFileAfterUpload"]));
            }
            set {
                this["DeleteFileAfterUpload"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FlickrAuthToken {
            get {
                return ((string)(this["FlickrAuthToken"]));
            }
            set {
                this["FlickrAuthToken"] = value;
            }
        }
    }
}
