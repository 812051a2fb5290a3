namespace IxveVan.Properties
{
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("IxveVan.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string PlugInName
        {
            get
            {
                return ResourceManager.GetString("PlugInName", resourceCulture);
            }
        }

        internal static string PlugInVersion
        {
            get
            {
                return ResourceManager.GetString("PlugInVersion", resourceCulture);
            }
        }

        internal static string PlugInDescription
        {
            get
            {
                return ResourceManager.GetString("PlugInDescription", resourceCulture);
            }
        }

        internal static string ConfigPath
        {
            get
            {
                return ResourceManager.GetString("ConfigPath", resourceCulture);
            }
        }

        internal static string ConfigInstrumentGroup
        {
            get
            {
                return ResourceManager.GetString("ConfigInstrumentGroup", resourceCulture);
            }
        }

        internal static string ConfigInstrumentGroupFile
        {
            get
            {
                return ResourceManager.GetString("ConfigInstrumentGroupFile", resourceCulture);
            }
        }

        internal static string ConfigTradeParamFile
        {
            get
            {
                return ResourceManager.GetString("ConfigTradeParamFile", resourceCulture);
            }
        }

        internal static string DefaultConfig_Path
        {
            get
            {
                return ResourceManager.GetString("DefaultConfig_Path", resourceCulture);
            }
        }

        internal static string DefaultConfigPath
        {
            get
            {
                return ResourceManager.GetString("DefaultConfigPath", resourceCulture);
            }
        }

        internal static string Cus_InstrumentGroup_Image
        {
            get
            {
                return ResourceManager.GetString("Cus_InstrumentGroup_Image", resourceCulture);
            }
        }

        internal static string Grid_Default_Value
        {
            get
            {
                return ResourceManager.GetString("Grid_Default_Value", resourceCulture);
            }
        }

        internal static string FontSize
        {
            get
            {
                return ResourceManager.GetString("FontSize", resourceCulture);
            }
        }

        internal static string Menu_ThisAllData
        {
            get
            {
                return ResourceManager.GetString("Menu_ThisAllData", resourceCulture);
            }
        }

        internal static string Menu_Auto
        {
            get
            {
                return ResourceManager.GetString("Menu_Auto", resourceCulture);
            }
        }

        internal static string Menu_Style
        {
            get
            {
                return ResourceManager.GetString("Menu_Style", resourceCulture);
            }
        }

        internal static string Menu_ColumnHeader
        {
            get
            {
                return ResourceManager.GetString("Menu_ColumnHeader", resourceCulture);
            }
        }

        internal static string Menu_InstrumentGroup
        {
            get
            {
                return ResourceManager.GetString("Menu_InstrumentGroup", resourceCulture);
            }
        }

        internal static string Menu_ImportData
        {
            get
            {
                return ResourceManager.GetString("Menu_ImportData", resourceCulture);
            }
        }

        internal static string ConfigSet_Dome1
        {
            get
            {
                return ResourceManager.GetString("ConfigSet_Dome1", resourceCulture);
            }
        }

        internal static string ConfigSet_Dome2
        {
            get
            {
                return ResourceManager.GetString("ConfigSet_Dome2", resourceCulture);
            }
        }

        internal static string ConfigSet_Dome3
        {
            get
            {
                return ResourceManager.GetString("ConfigSet_Dome3", resourceCulture);
            }
        }

        internal static string ConfigSet_StyleConfig
        {
            get
            {
                return ResourceManager.GetString("ConfigSet_StyleConfig", resourceCulture);
            }
        }

        internal static string ConfigSet_StyleConfig_ContentSet
        {
            get
            {
                return ResourceManager.GetString("ConfigSet_StyleConfig_ContentSet", resourceCulture);
            }
        }

        internal static string ConfigSet_StyleConfig_Content_BackColor
        {
            get
            {
                return ResourceManager.GetString("ConfigSet_StyleConfig_Content_BackColor", resourceCulture);
            }
        }

        internal static string ConfigSet_StyleConfig_Content_FontColor
        {
            get
            {
                return ResourceManager.GetString("ConfigSet_StyleConfig_Content_FontColor", resourceCulture);
            }
        }

        internal static string ConfigSet_StyleConfig_OtherSet
        {
            get
            {
                return ResourceManager.GetString("ConfigSet_StyleConfig_OtherSet", resourceCulture);
            }
        }

        internal static string ConfigSet_StyleConfig_Other_EvenColor
        {
            get
            {
                return ResourceManager.GetString("ConfigSet_StyleConfig_Other_EvenColor", resourceCulture);
            }
        }

        internal static string ConfigSet_StyleConfig_Other_GridColor
        {
            get
            {
                return ResourceManager.GetString("ConfigSet_StyleConfig_Other_GridColor", resourceCulture);
            }
        }

        internal static string ConfigSet_StyleConfig_Other_OddColor
        {
            get
            {
                return ResourceManager.GetString("ConfigSet_StyleConfig_Other_OddColor", resourceCulture);
            }
        }

        internal static string ConfigSet_StyleConfig_Other_ShowGrid
        {
            get
            {
                return ResourceManager.GetString("ConfigSet_StyleConfig_Other_ShowGrid", resourceCulture);
            }
        }

        internal static string ConfigSet_StyleConfig_Preset
        {
            get
            {
                return ResourceManager.GetString("ConfigSet_StyleConfig_Preset", resourceCulture);
            }
        }

        internal static string Control_Text_Param_Btn4
        {
            get
            {
                return ResourceManager.GetString("Control_Text_Param_Btn4", resourceCulture);
            }
        }

        internal static string Control_Text_Param_Btn5
        {
            get
            {
                return ResourceManager.GetString("Control_Text_Param_Btn5", resourceCulture);
            }
        }
    }
}
