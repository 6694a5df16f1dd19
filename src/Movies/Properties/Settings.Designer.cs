namespace Movies.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }

        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }

        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
            // Mono writes a value that was never set as empty, so each is set to itself first.
            foreach (global::System.Configuration.SettingsPropertyValue value in this.PropertyValues) {
                value.PropertyValue = value.PropertyValue;
            }
        }

        public static Settings Default {
            get { return defaultInstance; }
        }
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string folderNames { get { return ((string)(this["folderNames"])); } set { this["folderNames"] = value; } }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int defaultDisplay { get { return ((int)(this["defaultDisplay"])); } set { this["defaultDisplay"] = value; } }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int buttonSize { get { return ((int)(this["buttonSize"])); } set { this["buttonSize"] = value; } }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string dataStoreLocation { get { return ((string)(this["dataStoreLocation"])); } set { this["dataStoreLocation"] = value; } }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int defaultStore { get { return ((int)(this["defaultStore"])); } set { this["defaultStore"] = value; } }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string firstName { get { return ((string)(this["firstName"])); } set { this["firstName"] = value; } }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string lastName { get { return ((string)(this["lastName"])); } set { this["lastName"] = value; } }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string nickName { get { return ((string)(this["nickName"])); } set { this["nickName"] = value; } }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Binary)]
        public global::System.Collections.Hashtable alreadyWatched {
            get {
                return ((global::System.Collections.Hashtable)(this["alreadyWatched"]));
            }
            set {
                this["alreadyWatched"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("YOUR_TMDB_API_KEY")]
        public string tmdbAPIKey { get { return ((string)(this["tmdbAPIKey"])); } set { this["tmdbAPIKey"] = value; } }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool quickStartShown { get { return ((bool)(this["quickStartShown"])); } set { this["quickStartShown"] = value; } }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".264,.3g2,.3gp2,.3gpp,.3gpp2,.3mm,.3p2,.60d,0.787,.aaf,.aep,.aepx,.aet,.aetx,.ajp,.ale,.amv,.amx,.anim,.arf,.asf,.asx,.avb,.avd,.avi,.avp,.avs,.avs,.axm,.bdm,.bdmv,.bik,.bin,.bix,.bmk,.bnp,.box,.bs4,.bsf,.byu,.camproj,.camrec,.clpi,.cmmp,.cmmtpl,.cmproj,.cmrec,.cpi,.cst,.cvc,.d2v,.d3v,.dat,.dav,.dce,.dck,.ddat,.dif,.dir,.divx,.dlx,.dmb,.dmsd,.dmsd3d,.dmsm,.dmsm3d,.dmss,.dnc,.dpa,.dpg,.dream,.dsy,.dv,.dv-avi,.dv4,.dvdmedia,.dvr,.dvr-ms,.dvx,.dxr,.dzm,.dzp,.dzt,.edl,.evo,.eye,.f4p,.f4v,.fbr,.fbr,.fbz,.fcp,.fcproject,.flc,.flh,.fli,.flv,.flx,.gfp,.gl,.grasp,.gts,.gvi,.gvp,.h264,.hdmov,.hkm,.ifo,.bik,.bin,.bix,.bmk,.bnp,.box,.bs4,.bsf,.byu,.camproj,.camrec,.clpi,.cmmp,.cmmtpl,.cmproj,.cmrec,.cpi,.cst,.cvc,.d2v,.d3v,.dat,.dav,.dce,.dck,.ddat,.dif,.dir,.divx,.dlx,.dmb,.dmsd,.dmsd3d,.dmsm,.dmsm3d,.dmss,.dnc,.dpa,.dpg,.dream,.dsy,.dv,.dv-avi,.dv4,.dvdmedia,.dvr,.dvr-ms,.dvx,.dxr,.dzm,.dzp,.dzt,.edl,.evo,.eye,.f4p,.f4v,.fbr,.fbr,.fbz,.fcp,.fcproject,.flc,.flh,.fli,.flv,.flx,.gfp,.gl,.grasp,.gts,.gvi,.gvp,.h264,.hdmov,.hkm,.ifo,.irf,.ism,.ismc,.ismv,.iva,.ivf,.ivr,.ivs,.izz,.izzy,.jts,.jtv,.k3g,.lrec,.lsf,.lsx,.m15,.m1pg,.m1v,.m21,.m21,.m2a,.m2p,.m2t,.m2ts,.m2v,.m4e,.m4u,.m4v,.m75,.meta,.mgv,.mj2,.mjp,.mjpg,.mkv,.mmv,.mnv,.mob,.mod,.modd,.moff,.moi,.moov,.mov,.movie,.mp21,.mp21,.mp2v,.mp4,.mp4v,.mpe,.mpeg,.mpeg4,.mpf,.mpg,.mpg2,.mpl,.mpls,.mpsub,.mpv,.mpv2,.mqv,.msdvd,.mse,.msh,.mswmm,.mts,.mtv,.mvb,.mvc,.mvd,.mve,.mvp,.mvp,.mvy,.mxf,.mys,.ncor,.nsv,.nuv,.nvc,.ogm,.ogv,.ogx,.osp,.par,.pds,.pgi,.piv,.pmf,.pmv,.pns,.ppj,.prel,.pro,.prtl,.psh,.pssd,.pva,.pvr,.pxv,.qt,.qtch,.qtl,.qtm,.qtz,.r3d,.rdb,.rec,.rm,.rmd,.rmd,.rmp,.rms,.rmvb,.roq,.rp,.rsx,.rts,.rts,.rum,.rv,.sbk,.sbt,.scc,.scm,.scm,.scn,.sec,.seq,.sfd,.smi,.smil,.smk,.sml,.smv,.spl,.sqz,.url,.ssm,.stl,.str,.stx,.svi,.swf,.swi,.swt,.tda3mt,.tdx,.tivo,.tix,.tod,.tp,.tp0,.tpd,.tpr,.trp,.ts,.tsp,.tvs,.vc1,.vcpf,.vcr,.vcv,.vdo,.vdr,.veg,.vem,.vep,.vf,.vft,.vfw,.vfz,.vgz,.vid,.video,.viv,.vivo,.vlab,.vob,.vp3,.vp6,.vp7,.vpj,.vro,.vs4,.vse,.vsp,.w32,.wcp,.webm,.wlmp,.wm,.wmd,.wmmp,.wmv,.wmx,.wot,.wp3,.wpl,.wtv,.wvx,.xej,.xel,.xesc,.xfl,.xlmv,.xvid,.yuv,.zm1,.zm2,.zm3,.zmv,.imovieproject,.imovieproj,.mpgindex,.photoshow,.imovieproject,.imovieproj,.mpgindex,.photoshow,.playlist,.prproj,.viewlet,.sfvidcap")]
        public string ExtList { get { return ((string)(this["ExtList"])); } set { this["ExtList"] = value; } }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool NameChangeInterest { get { return ((bool)(this["NameChangeInterest"])); } set { this["NameChangeInterest"] = value; } }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FileActionLastSelectedPath { get { return ((string)(this["FileActionLastSelectedPath"])); } set { this["FileActionLastSelectedPath"] = value; } }
    }
}
