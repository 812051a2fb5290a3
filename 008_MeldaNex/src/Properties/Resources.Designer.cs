namespace MeldaNex.Properties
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MeldaNex.Properties.Resources", typeof(Resources).Assembly);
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

        internal static string TradeParmaConfig
        {
            get
            {
                return ResourceManager.GetString("TradeParmaConfig", resourceCulture);
            }
        }

        internal static string PorductDefaultVolum
        {
            get
            {
                return ResourceManager.GetString("PorductDefaultVolum", resourceCulture);
            }
        }

        internal static string PorductKey
        {
            get
            {
                return ResourceManager.GetString("PorductKey", resourceCulture);
            }
        }

        internal static string OverPriceConfig
        {
            get
            {
                return ResourceManager.GetString("OverPriceConfig", resourceCulture);
            }
        }

        internal static string ApplictionConfig
        {
            get
            {
                return ResourceManager.GetString("ApplictionConfig", resourceCulture);
            }
        }

        internal static string PluginConfig
        {
            get
            {
                return ResourceManager.GetString("PluginConfig", resourceCulture);
            }
        }

        internal static string ParkedOrderConfig
        {
            get
            {
                return ResourceManager.GetString("ParkedOrderConfig", resourceCulture);
            }
        }

        internal static string MsgWindowString
        {
            get
            {
                return ResourceManager.GetString("MsgWindowString", resourceCulture);
            }
        }

        internal static string MsgWindowTip
        {
            get
            {
                return ResourceManager.GetString("MsgWindowTip", resourceCulture);
            }
        }

        internal static string OrderTipSound
        {
            get
            {
                return ResourceManager.GetString("OrderTipSound", resourceCulture);
            }
        }

        internal static string Sound_BuyOpen
        {
            get
            {
                return ResourceManager.GetString("Sound_BuyOpen", resourceCulture);
            }
        }

        internal static string Sound_SellOpen
        {
            get
            {
                return ResourceManager.GetString("Sound_SellOpen", resourceCulture);
            }
        }

        internal static string Sound_BuyClose
        {
            get
            {
                return ResourceManager.GetString("Sound_BuyClose", resourceCulture);
            }
        }

        internal static string Sound_SellClose
        {
            get
            {
                return ResourceManager.GetString("Sound_SellClose", resourceCulture);
            }
        }

        internal static string Sound_Cancel
        {
            get
            {
                return ResourceManager.GetString("Sound_Cancel", resourceCulture);
            }
        }

        internal static string Sound_Clear
        {
            get
            {
                return ResourceManager.GetString("Sound_Clear", resourceCulture);
            }
        }

        internal static string Btn_BackImg
        {
            get
            {
                return ResourceManager.GetString("Btn_BackImg", resourceCulture);
            }
        }
    }
}
