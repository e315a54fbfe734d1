namespace QuanoRex.PluginService {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QuanoRexClient", Namespace="http://schemas.datacontract.org/2004/07/QuanoRex.PluginService")]
    public class QuanoRexClient : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AssemblyPathField;
        
        private bool DisableSettingsInQuanoRexCoreUIField;
        
        private QuanoRex.Util.FunctionButtonMode FunctionButtonModeField;
        
        private string FunctionButtonStringField;
        
        private QuanoRexInputLanguage[] InputLanguagesField;
        
        private string NameField;
        
        private bool PlayFailSoundField;
        
        private QuanoRex.Util.ReadMode ReadModeField;
        
        private bool ShowScanSplashWindowField;
        
        private QuanoRex.Util.TextStrokeSeparatorMode TextSeparatorModeField;
        
        public QuanoRexClient() {
            this.NameField = "";
            this.FunctionButtonModeField = new QuanoRex.Util.FunctionButtonMode();
            this.FunctionButtonModeField.Mode = QuanoRex.Util.FunctionButtonMode.FunctionButtonBehavior.ENTER;
            this.ReadModeField = new QuanoRex.Util.ReadMode();
            this.ReadModeField.Mode = QuanoRex.Util.ReadMode.QuanoRexReadingMode.TEXTANDDIGITS;
            this.TextSeparatorModeField = new QuanoRex.Util.TextStrokeSeparatorMode();
            this.TextSeparatorModeField.Mode = QuanoRex.Util.TextStrokeSeparatorMode.TextStrokeSeparator.NOTHING;
            this.FunctionButtonStringField = "";
            this.DisableSettingsInQuanoRexCoreUI = true;
            this.PlayFailSoundField = true;
            this.ShowScanSplashWindowField = false;
        }
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssemblyPath {
            get {
                return this.AssemblyPathField;
            }
            set {
                this.AssemblyPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DisableSettingsInQuanoRexCoreUI {
            get {
                return this.DisableSettingsInQuanoRexCoreUIField;
            }
            set {
                this.DisableSettingsInQuanoRexCoreUIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuanoRex.Util.FunctionButtonMode FunctionButtonMode {
            get {
                return this.FunctionButtonModeField;
            }
            set {
                this.FunctionButtonModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FunctionButtonString {
            get {
                return this.FunctionButtonStringField;
            }
            set {
                this.FunctionButtonStringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuanoRexInputLanguage[] InputLanguages {
            get {
                return this.InputLanguagesField;
            }
            set {
                this.InputLanguagesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlayFailSound {
            get {
                return this.PlayFailSoundField;
            }
            set {
                this.PlayFailSoundField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuanoRex.Util.ReadMode ReadMode {
            get {
                return this.ReadModeField;
            }
            set {
                this.ReadModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowScanSplashWindow {
            get {
                return this.ShowScanSplashWindowField;
            }
            set {
                this.ShowScanSplashWindowField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuanoRex.Util.TextStrokeSeparatorMode TextSeparatorMode {
            get {
                return this.TextSeparatorModeField;
            }
            set {
                this.TextSeparatorModeField = value;
            }
        }
    }
}
