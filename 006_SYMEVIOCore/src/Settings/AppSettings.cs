using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace SYMEVIOCore.Settings
{

    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class AppSettings : ApplicationSettingsBase
    {
        internal static AppSettings DefaultInstance;

        public static AppSettings Default
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DefaultInstance;
            }
        }

        [ApplicationScopedSetting, DebuggerNonUserCode, DefaultSettingValue("Data Source=D:\\Dokumente\\Entwicklung\\Setups\\SYMEVIO Setup Source\\userdata.sdf"), SpecialSetting(SpecialSetting.ConnectionString)]
        public string ConnectionString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return System.Convert.ToString(this["ConnectionString"]);
            }
        }
    }

}
