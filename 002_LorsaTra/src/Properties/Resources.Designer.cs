namespace LorsaTra.Properties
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LorsaTra.Properties.Resources", typeof(Resources).Assembly);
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

        internal static string Buy
        {
            get
            {
                return ResourceManager.GetString("Buy", resourceCulture);
            }
        }

        internal static string Sell
        {
            get
            {
                return ResourceManager.GetString("Sell", resourceCulture);
            }
        }

        internal static string Speculation
        {
            get
            {
                return ResourceManager.GetString("Speculation", resourceCulture);
            }
        }

        internal static string Arbitrage
        {
            get
            {
                return ResourceManager.GetString("Arbitrage", resourceCulture);
            }
        }

        internal static string Hedge
        {
            get
            {
                return ResourceManager.GetString("Hedge", resourceCulture);
            }
        }

        internal static string AllTraded
        {
            get
            {
                return ResourceManager.GetString("AllTraded", resourceCulture);
            }
        }

        internal static string Canceled
        {
            get
            {
                return ResourceManager.GetString("Canceled", resourceCulture);
            }
        }

        internal static string NoTradeNotQueueing
        {
            get
            {
                return ResourceManager.GetString("NoTradeNotQueueing", resourceCulture);
            }
        }

        internal static string NoTradeQueueing
        {
            get
            {
                return ResourceManager.GetString("NoTradeQueueing", resourceCulture);
            }
        }

        internal static string NotTouched
        {
            get
            {
                return ResourceManager.GetString("NotTouched", resourceCulture);
            }
        }

        internal static string PartTradedNotQueueing
        {
            get
            {
                return ResourceManager.GetString("PartTradedNotQueueing", resourceCulture);
            }
        }

        internal static string PartTradedQueueing
        {
            get
            {
                return ResourceManager.GetString("PartTradedQueueing", resourceCulture);
            }
        }

        internal static string Touched
        {
            get
            {
                return ResourceManager.GetString("Touched", resourceCulture);
            }
        }

        internal static string Unknown
        {
            get
            {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }

        internal static string ErrorOrder
        {
            get
            {
                return ResourceManager.GetString("ErrorOrder", resourceCulture);
            }
        }

        internal static string UserForceClose0
        {
            get
            {
                return ResourceManager.GetString("UserForceClose0", resourceCulture);
            }
        }

        internal static string UserForceClose1
        {
            get
            {
                return ResourceManager.GetString("UserForceClose1", resourceCulture);
            }
        }

        internal static string CombOffsetFlag0
        {
            get
            {
                return ResourceManager.GetString("CombOffsetFlag0", resourceCulture);
            }
        }

        internal static string CombOffsetFlag1
        {
            get
            {
                return ResourceManager.GetString("CombOffsetFlag1", resourceCulture);
            }
        }

        internal static string CombOffsetFlag3
        {
            get
            {
                return ResourceManager.GetString("CombOffsetFlag3", resourceCulture);
            }
        }

        internal static string CombOffsetFlag4
        {
            get
            {
                return ResourceManager.GetString("CombOffsetFlag4", resourceCulture);
            }
        }

        internal static string CombOffsetFlag5
        {
            get
            {
                return ResourceManager.GetString("CombOffsetFlag5", resourceCulture);
            }
        }

        internal static string CombOffsetFlag6
        {
            get
            {
                return ResourceManager.GetString("CombOffsetFlag6", resourceCulture);
            }
        }

        internal static string CombOffsetFlagDefault
        {
            get
            {
                return ResourceManager.GetString("CombOffsetFlagDefault", resourceCulture);
            }
        }

        internal static string Encoding
        {
            get
            {
                return ResourceManager.GetString("Encoding", resourceCulture);
            }
        }

        internal static string FontName
        {
            get
            {
                return ResourceManager.GetString("FontName", resourceCulture);
            }
        }

        internal static string FontSize
        {
            get
            {
                return ResourceManager.GetString("FontSize", resourceCulture);
            }
        }

        internal static string DefaultConfigPath
        {
            get
            {
                return ResourceManager.GetString("DefaultConfigPath", resourceCulture);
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

        internal static string ConfigSet_StyleConfig_UseAll
        {
            get
            {
                return ResourceManager.GetString("ConfigSet_StyleConfig_UseAll", resourceCulture);
            }
        }

        internal static string Compute_Col_ColName
        {
            get
            {
                return ResourceManager.GetString("Compute_Col_ColName", resourceCulture);
            }
        }

        internal static string Compute_Col_ColValue
        {
            get
            {
                return ResourceManager.GetString("Compute_Col_ColValue", resourceCulture);
            }
        }

        internal static string Const_Col_Account
        {
            get
            {
                return ResourceManager.GetString("Const_Col_Account", resourceCulture);
            }
        }

        internal static string Const_Col_AccountName
        {
            get
            {
                return ResourceManager.GetString("Const_Col_AccountName", resourceCulture);
            }
        }

        internal static string Control_Text_Param
        {
            get
            {
                return ResourceManager.GetString("Control_Text_Param", resourceCulture);
            }
        }

        internal static string Control_Text_Param_Tab1
        {
            get
            {
                return ResourceManager.GetString("Control_Text_Param_Tab1", resourceCulture);
            }
        }

        internal static string Control_Text_Param_Tab2
        {
            get
            {
                return ResourceManager.GetString("Control_Text_Param_Tab2", resourceCulture);
            }
        }

        internal static string Control_Text_Param_Lbl1
        {
            get
            {
                return ResourceManager.GetString("Control_Text_Param_Lbl1", resourceCulture);
            }
        }

        internal static string Control_Text_Param_Btn1
        {
            get
            {
                return ResourceManager.GetString("Control_Text_Param_Btn1", resourceCulture);
            }
        }

        internal static string Control_Text_Param_Btn2
        {
            get
            {
                return ResourceManager.GetString("Control_Text_Param_Btn2", resourceCulture);
            }
        }

        internal static string Control_Text_Param_Btn3
        {
            get
            {
                return ResourceManager.GetString("Control_Text_Param_Btn3", resourceCulture);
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

        internal static string Control_Text_ParamAdd
        {
            get
            {
                return ResourceManager.GetString("Control_Text_ParamAdd", resourceCulture);
            }
        }

        internal static string Control_Text_ParamUpdate
        {
            get
            {
                return ResourceManager.GetString("Control_Text_ParamUpdate", resourceCulture);
            }
        }

        internal static string Control_Text_ParamName
        {
            get
            {
                return ResourceManager.GetString("Control_Text_ParamName", resourceCulture);
            }
        }

        internal static string Control_Text_ItemValue
        {
            get
            {
                return ResourceManager.GetString("Control_Text_ItemValue", resourceCulture);
            }
        }

        internal static string Control_Text_UpdateItemValue
        {
            get
            {
                return ResourceManager.GetString("Control_Text_UpdateItemValue", resourceCulture);
            }
        }

        internal static string System_Tip
        {
            get
            {
                return ResourceManager.GetString("System_Tip", resourceCulture);
            }
        }

        internal static string Tip_Param_Const_ParamName
        {
            get
            {
                return ResourceManager.GetString("Tip_Param_Const_ParamName", resourceCulture);
            }
        }

        internal static string Tip_Param_Const_ParamName_Exists1
        {
            get
            {
                return ResourceManager.GetString("Tip_Param_Const_ParamName_Exists1", resourceCulture);
            }
        }

        internal static string Tip_Param_Const_RightDefaultValue
        {
            get
            {
                return ResourceManager.GetString("Tip_Param_Const_RightDefaultValue", resourceCulture);
            }
        }

        internal static string Tip_Param_Const_SenChar
        {
            get
            {
                return ResourceManager.GetString("Tip_Param_Const_SenChar", resourceCulture);
            }
        }

        internal static string Tip_Prarm_Compute_tip
        {
            get
            {
                return ResourceManager.GetString("Tip_Prarm_Compute_tip", resourceCulture);
            }
        }

        internal static string Tip_Prarm_Const_DCol
        {
            get
            {
                return ResourceManager.GetString("Tip_Prarm_Const_DCol", resourceCulture);
            }
        }

        internal static string Tip_Prarm_Const_Del_YesNo
        {
            get
            {
                return ResourceManager.GetString("Tip_Prarm_Const_Del_YesNo", resourceCulture);
            }
        }

        internal static string Tip_Prarm_Const_NoDel_Alarm
        {
            get
            {
                return ResourceManager.GetString("Tip_Prarm_Const_NoDel_Alarm", resourceCulture);
            }
        }

        internal static string Tip_Prarm_Const_NotDCol_Yy
        {
            get
            {
                return ResourceManager.GetString("Tip_Prarm_Const_NotDCol_Yy", resourceCulture);
            }
        }

        internal static string Tip_Prarm_Const_PSCol
        {
            get
            {
                return ResourceManager.GetString("Tip_Prarm_Const_PSCol", resourceCulture);
            }
        }

        internal static string Tip_Prarm_Const_UCol
        {
            get
            {
                return ResourceManager.GetString("Tip_Prarm_Const_UCol", resourceCulture);
            }
        }

        internal static string Tip_Prarm_Const_tip
        {
            get
            {
                return ResourceManager.GetString("Tip_Prarm_Const_tip", resourceCulture);
            }
        }
    }
}
