namespace SYMEVIO {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "1" +
        "0.0.0.0")]
    internal sealed partial class ConfigLayout : global::System.Configuration.ApplicationSettingsBase {
        private static ConfigLayout defaultInstance = ((ConfigLayout)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ConfigLayout())));

        public static ConfigLayout Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<SplitterPanel>\r\n\t<Rows>\r\n\t\t<Row Height=\"33\" " +
            "/>\r\n\t\t<Row Height=\"33\" />\r\n\t\t<Row Height=\"33\" />\r\n\t</Rows>\r\n\t<Columns>\r\n\t\t<Col Wid" +
            "th=\"40\" />\r\n\t\t<Col Width=\"60\" />\r\n\t</Columns>\r\n\t<Controls>\r\n\t\t<Ctrl Name=\"kundaliU" +
            "C1\" Row=\"0;1\" Col=\"0;1\" />\r\n\t\t<Ctrl Name=\"kundaliUC2\" Row=\"1;1\" Col=\"0;1\" />\r\n\t\t<Ctrl" +
            " Name=\"whiteListUC1\" Row=\"0;1\" Col=\"1;1\" />\r\n\t\t<Ctrl Name=\"whiteListUC2\" Row=\"1;1" +
            "\" Col=\"1;1\" />\r\n\t\t<Ctrl Name=\"tcDashas\" Row=\"2;1\" Col=\"0;2\" />\r\n\t</Controls>\r\n" +
            "</SplitterPanel>")]
        public string Layout_Client2_0 {
            get {
                return ((string)(this["Layout_Client2_0"]));
            }
            set {
                this["Layout_Client2_0"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-8""?>
<SplitterPanel>
	<Rows>
		<Row Height=""33"" />
		<Row Height=""66"" />
	</Rows>
	<Columns>
		<Col Width=""40"" />
		<Col Width=""60"" />
	</Columns>
	<Controls>
		<Ctrl Name=""kundaliUC1"" Row=""0;1"" Col=""0;1"" />
		<Ctrl Name=""whiteListUC1"" Row=""0;1"" Col=""1;1"" />
		<Ctrl Name=""tcDashas"" Row=""1;1"" Col=""0;2"" />
	</Controls>
</SplitterPanel>")]
        public string Layout_Client2_1 {
            get {
                return ((string)(this["Layout_Client2_1"]));
            }
            set {
                this["Layout_Client2_1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-8""?>
<SplitterPanel>
  <Rows>
    <Row Height=""70"" />
    <Row Height=""30"" />
  </Rows>
  <Columns>
    <Col Width=""100"" />
  </Columns>
  <Controls>
    <SplitterPanel Row=""0;1"" Col=""0;1"">
      <Rows>
        <Row Height=""100"" />
      </Rows>
      <Columns>
        <Col Width=""50"" />
        <Col Width=""50"" />
      </Columns>
      <Controls>
        <Ctrl Name=""kundaliUC1"" Row=""0;1"" Col=""0;1"" />
        <Ctrl Name=""kundaliUC2"" Row=""0;1"" Col=""1;1"" />
      </Controls>
    </SplitterPanel>
    <SplitterPanel Row=""1;1"" Col=""0;1"">
      <Rows>
        <Row Height=""100"" />
      </Rows>
      <Columns>
        <Col Width=""33"" />
		<Col Width=""33"" />
        <Col Width=""33"" />
      </Columns>
      <Controls>
        <Ctrl Name=""whiteListUC1"" Row=""0;1"" Col=""0;1"" />
        <Ctrl Name=""whiteListUC2"" Row=""0;1"" Col=""1;1"" />
		<Ctrl Name=""tcMiddle"" Row=""0;1"" Col=""2;1"" />
      </Controls>
    </SplitterPanel>
  </Controls>
</SplitterPanel>")]
        public string Layout_Client1_0 {
            get {
                return ((string)(this["Layout_Client1_0"]));
            }
            set {
                this["Layout_Client1_0"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-8""?>
<SplitterPanel>
	<Rows>
		<Row Height=""50"" />
		<Row Height=""50"" />
	</Rows>
	<Columns>
		<Col Width=""33"" />
		<Col Width=""33"" />
		<Col Width=""33"" />
	</Columns>
	<Controls>
		<Ctrl Name=""kundaliUC1"" Row=""0;1"" Col=""0;1"" />
		<Ctrl Name=""kundaliUC2"" Row=""1;1"" Col=""0;1"" />
		<SplitterPanel Row=""0;2"" Col=""1;1"">
			<Rows>
				<Row Height=""33"" />
				<Row Height=""33"" />
				<Row Height=""33"" />
			</Rows>
			<Columns>
				<Col Width=""100"" />
			</Columns>
			<Controls>
				<Ctrl Name=""whiteListUC1"" Row=""0;1"" Col=""0;1"" />
				<Ctrl Name=""whiteListUC2"" Row=""1;1"" Col=""0;1"" />
				<Ctrl Name=""tcMiddle"" Row=""2;1"" Col=""0;1"" />
			</Controls>
		</SplitterPanel>
		<Ctrl Name=""tcRight"" Row=""0;2"" Col=""2;1"" />
	</Controls>
</SplitterPanel>")]
        public string Layout_Client1_1 {
            get {
                return ((string)(this["Layout_Client1_1"]));
            }
            set {
                this["Layout_Client1_1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-8""?>
<SplitterPanel>
	<Rows>
		<Row Height=""50"" />
		<Row Height=""50"" />
	</Rows>
	<Columns>
		<Col Width=""33"" />
		<Col Width=""33"" />
		<Col Width=""33"" />
	</Columns>
	<Controls>
		<Ctrl Name=""kundaliUC1"" Row=""0;1"" Col=""0;1"" />
		<Ctrl Name=""kundaliUC2"" Row=""0;1"" Col=""1;1"" />
		<Ctrl Name=""kundaliUC3"" Row=""1;1"" Col=""0;1"" />
		<Ctrl Name=""kundaliUC4"" Row=""1;1"" Col=""1;1"" />
		<SplitterPanel Row=""0;2"" Col=""2;1"">
			<Rows>
				<Row Height=""30"" />
				<Row Height=""70"" />
			</Rows>
			<Columns>
				<Col Width=""100"" />
			</Columns>
			<Controls>
				<Ctrl Name=""whiteListUC2"" Row=""0;1"" Col=""0;1"" />
				<Ctrl Name=""tcMiddle"" Row=""1;1"" Col=""0;1"" />
			</Controls>
		</SplitterPanel>
	</Controls>
</SplitterPanel>")]
        public string Layout_Client1_2 {
            get {
                return ((string)(this["Layout_Client1_2"]));
            }
            set {
                this["Layout_Client1_2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-8""?>
<SplitterPanel>
	<Rows>
		<Row Height=""100"" />
	</Rows>
	<Columns>
		<Col Width=""30"" />
		<Col Width=""70"" />
	</Columns>
	<Controls>
		<SplitterPanel Row=""0"" Col=""0"">
			<Rows>
				<Row Height=""50"" />
				<Row Height=""50"" />
			</Rows>
			<Columns>
				<Col Width=""100"" />
			</Columns>
			<Controls>
				<Ctrl Name=""kundaliUC1"" Row=""0;1"" Col=""0;1"" />
				<Ctrl Name=""kundaliUC2"" Row=""1;1"" Col=""0;1"" />
			</Controls>
		</SplitterPanel>
		<SplitterPanel Row=""0"" Col=""1"">
			<Rows>
				<Row Height=""65"" />
				<Row Height=""35"" />
			</Rows>
			<Columns>
				<Col Width=""50"" />
				<Col Width=""50"" />
			</Columns>
			<Controls>
				<Ctrl Name=""tabKundalis"" Row=""0;1"" Col=""0;2"" />
				<Ctrl Name=""whiteListUC2"" Row=""1;1"" Col=""0;1"" />
				<Ctrl Name=""tcMiddle"" Row=""1;1"" Col=""1;1"" />
			</Controls>
		</SplitterPanel>
	</Controls>
</SplitterPanel>")]
        public string Layout_Client1_3 {
            get {
                return ((string)(this["Layout_Client1_3"]));
            }
            set {
                this["Layout_Client1_3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-8""?>
<SplitterPanel>
	<Rows>
		<Row Height=""50"" />
		<Row Height=""50"" />
	</Rows>
	<Columns>
		<Col Width=""30"" />
		<Col Width=""70"" />
	</Columns>
	<Controls>
		<Ctrl Name=""kundaliUC1"" Row=""0;1"" Col=""0;1"" />
		<Ctrl Name=""kundaliUC2"" Row=""1;1"" Col=""0;1"" />
		<Ctrl Name=""timePlannerUC1"" Row=""0;2"" Col=""1;1"" />
	</Controls>
</SplitterPanel>")]
        public string Layout_TimePlanner_0 {
            get {
                return ((string)(this["Layout_TimePlanner_0"]));
            }
            set {
                this["Layout_TimePlanner_0"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-8""?>
<SplitterPanel>
	<Rows>
		<Row Height=""100"" />
	</Rows>
	<Columns>
		<Col Width=""100"" />
	</Columns>
	<Controls>
		<Ctrl Name=""timePlannerUC1"" Row=""0;1"" Col=""0;1"" />
	</Controls>
</SplitterPanel>")]
        public string Layout_TimePlanner_1 {
            get {
                return ((string)(this["Layout_TimePlanner_1"]));
            }
            set {
                this["Layout_TimePlanner_1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-8""?>
<SplitterPanel>
	<Rows>
		<Row Height=""45"" />
		<Row Height=""55"" />
	</Rows>
	<Columns>
		<Col Width=""100"" />
	</Columns>
	<Controls>
		<Ctrl Name=""kundaliUC1"" Row=""0;1"" Col=""0;1"" />
		<Ctrl Name=""tcMain"" Row=""1;1"" Col=""0;1"" />
	</Controls>
</SplitterPanel>")]
        public string Layout_Client3_0 {
            get {
                return ((string)(this["Layout_Client3_0"]));
            }
            set {
                this["Layout_Client3_0"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-8""?>
<SplitterPanel>
	<Rows>
		<Row Height=""100"" />
	</Rows>
	<Columns>
		<Col Width=""100"" />
	</Columns>
	<Controls>
		<Ctrl Name=""kundaliUC1"" Row=""0;1"" Col=""0;1"" />
	</Controls>
</SplitterPanel>")]
        public string Layout_Client4_0 {
            get {
                return ((string)(this["Layout_Client4_0"]));
            }
            set {
                this["Layout_Client4_0"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-8""?>
<SplitterPanel>
	<Rows>
		<Row Height=""100"" />
	</Rows>
	<Columns>
		<Col Width=""100"" />
	</Columns>
	<Controls>
		<Ctrl Name=""kundaliUC1"" Row=""0;1"" Col=""0;1"" />
	</Controls>
</SplitterPanel>")]
        public string Layout_Client6_0 {
            get {
                return ((string)(this["Layout_Client6_0"]));
            }
            set {
                this["Layout_Client6_0"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-8""?>
<SplitterPanel>
	<Rows>
		<Row Height=""70"" />
		<Row Height=""30"" />
	</Rows>
	<Columns>
		<Col Width=""35"" />
		<Col Width=""65"" />
	</Columns>
	<Controls>
		<Ctrl Name=""btrUC1"" Row=""0;2"" Col=""0;1"" />
		<Ctrl Name=""tabKundalis"" Row=""0;1"" Col=""1;1"" />
		<SplitterPanel Row=""1;1"" Col=""1;1"">
			<Rows>
				<Row Height=""100"" />
			</Rows>
			<Columns>
				<Col Width=""33"" />
				<Col Width=""33"" />
				<Col Width=""33"" />
			</Columns>
			<Controls>
				<Ctrl Name=""boxDashas"" Row=""0;1"" Col=""0;1"" />
				<Ctrl Name=""boxGochar"" Row=""0;1"" Col=""1;1"" />
				<Ctrl Name=""whiteListUC1"" Row=""0;1"" Col=""2;1"" />
			</Controls>
		</SplitterPanel>
	</Controls>
</SplitterPanel>")]
        public string Layout_BTR_0 {
            get {
                return ((string)(this["Layout_BTR_0"]));
            }
            set {
                this["Layout_BTR_0"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-8""?>
<SplitterPanel>
	<Rows>
		<Row Height=""70"" />
		<Row Height=""30"" />
	</Rows>
	<Columns>
		<Col Width=""35"" />
		<Col Width=""65"" />
	</Columns>
	<Controls>
		<Ctrl Name=""btrUC1"" Row=""0;2"" Col=""0;1"" />
		<Ctrl Name=""tabKundalis"" Row=""0;1"" Col=""1;1"" />
		<SplitterPanel Row=""1;1"" Col=""1;1"">
			<Rows>
				<Row Height=""100"" />
			</Rows>
			<Columns>
				<Col Width=""50"" />
				<Col Width=""50"" />
			</Columns>
			<Controls>
				<Ctrl Name=""boxGochar"" Row=""0;1"" Col=""0;1"" />
				<Ctrl Name=""whiteListUC1"" Row=""0;1"" Col=""1;1"" />
			</Controls>
		</SplitterPanel>
	</Controls>
</SplitterPanel>")]
        public string Layout_BTR_1 {
            get {
                return ((string)(this["Layout_BTR_1"]));
            }
            set {
                this["Layout_BTR_1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-8""?>
<SplitterPanel>
  <Rows>
    <Row Height=""100"" />
  </Rows>
  <Columns>
    <Col Width=""70"" />
    <Col Width=""30"" />
  </Columns>
  <Controls>
    <Ctrl Name=""gocharDashaBarometerUC1"" Row=""0;1"" Col=""0;1"" />
    <Ctrl Name=""dashasUC1"" Row=""0;1"" Col=""1;1"" />
  </Controls>
</SplitterPanel>")]
        public string Layout_GDB_0 {
            get {
                return ((string)(this["Layout_GDB_0"]));
            }
            set {
                this["Layout_GDB_0"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20100224")]
        public int Version {
            get {
                return ((int)(this["Version"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastLoadedVersion {
            get {
                return ((int)(this["LastLoadedVersion"]));
            }
            set {
                this["LastLoadedVersion"] = value;
            }
        }
    }
}
