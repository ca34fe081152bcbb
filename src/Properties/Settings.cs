/*
 * Partial half of the generated settings class: its constructor hooks SettingsLoaded to an empty
 * handler, so loading the settings runs no extra code.
 */
namespace TcpTester.Properties {
    
    
    // このクラスでは設定クラスでの特定のイベントを処理できるようにします:
    //  SettingChanging イベント。これは、設定値が変更される前に発生します。
    //  PropertyChanged イベント。これは、設定値が変更された後に発生します。
    //  SettingsLoaded イベント。これは、設定値が読み込まれた後に発生します。
    //  SettingsSaving イベント。これは、設定値が保存される前に発生します。
    internal sealed partial class Settings {
        public Settings() {
            base.SettingsLoaded += TcpTester_SettingsLoaded;
        }


        private void TcpTester_SettingsLoaded(object sender, System.Configuration.SettingsLoadedEventArgs e)
        {
        }
    }
}
