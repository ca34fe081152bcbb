namespace TcpTester.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("json")]
        public string OUT_LOG_TYPE {
            get {
                return ((string)(this["OUT_LOG_TYPE"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("tcp")]
        public string SERVICE_NAME {
            get {
                return ((string)(this["SERVICE_NAME"]));
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IS_START_FORMLOAD {
            get {
                return ((bool)(this["IS_START_FORMLOAD"]));
            }
            set {
                this["IS_START_FORMLOAD"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int MAX_ROW {
            get {
                return ((int)(this["MAX_ROW"]));
            }
            set {
                this["MAX_ROW"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int MAX_COLUMN {
            get {
                return ((int)(this["MAX_COLUMN"]));
            }
            set {
                this["MAX_COLUMN"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string CONNECT_IP_ADDRESS {
            get {
                return ((string)(this["CONNECT_IP_ADDRESS"]));
            }
            set {
                this["CONNECT_IP_ADDRESS"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IS_SERVER_MODE {
            get {
                return ((bool)(this["IS_SERVER_MODE"]));
            }
            set {
                this["IS_SERVER_MODE"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5000")]
        public int ESOCK_ACK_TIMEOUT {
            get {
                return ((int)(this["ESOCK_ACK_TIMEOUT"]));
            }
            set {
                this["ESOCK_ACK_TIMEOUT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10000")]
        public int ESOCK_UNLOCK_TIMEOUT {
            get {
                return ((int)(this["ESOCK_UNLOCK_TIMEOUT"]));
            }
            set {
                this["ESOCK_UNLOCK_TIMEOUT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int MAX_CLIENT_SOCKET {
            get {
                return ((int)(this["MAX_CLIENT_SOCKET"]));
            }
            set {
                this["MAX_CLIENT_SOCKET"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int IF_NUMBER {
            get {
                return ((int)(this["IF_NUMBER"]));
            }
            set {
                this["IF_NUMBER"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IS_3E_MODE {
            get {
                return ((bool)(this["IS_3E_MODE"]));
            }
            set {
                this["IS_3E_MODE"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IS_LOG_OUT {
            get {
                return ((bool)(this["IS_LOG_OUT"]));
            }
            set {
                this["IS_LOG_OUT"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RESULT_DATA {
            get {
                return ((string)(this["RESULT_DATA"]));
            }
            set {
                this["RESULT_DATA"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8192")]
        public int TCP_PORT {
            get {
                return ((int)(this["TCP_PORT"]));
            }
            set {
                this["TCP_PORT"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int NETWORK_NO {
            get {
                return ((int)(this["NETWORK_NO"]));
            }
            set {
                this["NETWORK_NO"] = value;
            }
        }
    }
}
