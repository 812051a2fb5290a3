/*
 * Exposes string entries from the assembly's embedded "BrariRia.Properties.Resources" resource set
 * as static, read-only properties. Each property asks one shared ResourceManager, created on first
 * use, for a single key and passes the Culture value along. The manager and the culture are the
 * only state, and neither property caches the string it returns. Setting Culture before reading a
 * property therefore changes which localized value every later read returns.
 */
namespace BrariRia.Properties
{
	/// <summary>
	/// 一个强类型的资源类，用于查找本地化的字符串等。
	/// </summary>
	// 此类是由 StronglyTypedResourceBuilder
	// 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
	// 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
	// （以 /str 作为命令选项），或重新生成 VS 项目。
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Resources
	{
		/// <summary>
		/// Cached manager that stays null until ResourceManager is first read; every string
		/// property below reaches its value through it.
		/// </summary>
		private static global::System.Resources.ResourceManager resourceMan;

		/// <summary>
		/// Culture handed to each lookup; while it is null, GetString resolves against the current
		/// thread's UI culture.
		/// </summary>
		private static global::System.Globalization.CultureInfo resourceCulture;

		internal Resources()
		{
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			// Creates the manager on the first call and returns that same instance afterwards, so
			// the resource set is opened once and shared by all properties.
			get
			{
				if (object.ReferenceEquals(Resources.resourceMan, null))
				{
					// The base name must match the embedded resource's full name in this assembly,
					// or lookups throw MissingManifestResourceException.
					global::System.Resources.ResourceManager resourceManager = new global::System.Resources.ResourceManager("BrariRia.Properties.Resources", typeof(Resources).Assembly);
					Resources.resourceMan = resourceManager;
				}
				return Resources.resourceMan;
			}
		}
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return Resources.resourceCulture;
			}
			// Changing the culture affects all later property reads at once, because each read
			// performs a fresh lookup with this value.
			set
			{
				Resources.resourceCulture = value;
			}
		}
		/// <summary>
		/// Returns the entry stored under "Alarm_Green"; GetString yields null when the key exists
		/// neither in the chosen culture nor in the fallback resources. The properties below follow
		/// the same pattern, with the key text equal to the property name.
		/// </summary>
		internal static string Alarm_Green
		{
			get
			{
				return ResourceManager.GetString("Alarm_Green", resourceCulture);
			}
		}
		internal static string Alarm_Orange
		{
			get
			{
				return ResourceManager.GetString("Alarm_Orange", resourceCulture);
			}
		}
		internal static string Alarm_Red
		{
			get
			{
				return ResourceManager.GetString("Alarm_Red", resourceCulture);
			}
		}
		internal static string Alarm_Tip_Title
		{
			get
			{
				return ResourceManager.GetString("Alarm_Tip_Title", resourceCulture);
			}
		}
		internal static string Alarm_Yellow
		{
			get
			{
				return ResourceManager.GetString("Alarm_Yellow", resourceCulture);
			}
		}
		internal static string Buy
		{
			get
			{
				return ResourceManager.GetString("Buy", resourceCulture);
			}
		}
		internal static string Config
		{
			get
			{
				return ResourceManager.GetString("Config", resourceCulture);
			}
		}
		internal static string Config_LossProfit
		{
			get
			{
				return ResourceManager.GetString("Config_LossProfit", resourceCulture);
			}
		}
		/// <summary>
		/// Path entries are returned exactly as stored; nothing here combines them with a base
		/// directory or checks that the target exists.
		/// </summary>
		internal static string ConfigPath
		{
			get
			{
				return ResourceManager.GetString("ConfigPath", resourceCulture);
			}
		}
		internal static string ConfigTradeParamFile
		{
			get
			{
				return ResourceManager.GetString("ConfigTradeParamFile", resourceCulture);
			}
		}
		internal static string Connect_Image_Path
		{
			get
			{
				return ResourceManager.GetString("Connect_Image_Path", resourceCulture);
			}
		}
		internal static string DefaultConfig_Path
		{
			get
			{
				return ResourceManager.GetString("DefaultConfig_Path", resourceCulture);
			}
		}
		internal static string Disconnect_Image_Path
		{
			get
			{
				return ResourceManager.GetString("Disconnect_Image_Path", resourceCulture);
			}
		}
		internal static string FontName
		{
			get
			{
				return ResourceManager.GetString("FontName", resourceCulture);
			}
		}
		/// <summary>
		/// Returned as text, so callers must parse it into a number themselves and handle a null or
		/// malformed value.
		/// </summary>
		internal static string FontSize
		{
			get
			{
				return ResourceManager.GetString("FontSize", resourceCulture);
			}
		}
		/// <summary>
		/// A missing key makes this null rather than an empty string, so callers that format grid
		/// cells with it should expect null.
		/// </summary>
		internal static string Grid_Default_Value
		{
			get
			{
				return ResourceManager.GetString("Grid_Default_Value", resourceCulture);
			}
		}
		internal static string Menu_Alarm
		{
			get
			{
				return ResourceManager.GetString("Menu_Alarm", resourceCulture);
			}
		}
		internal static string Menu_AllData
		{
			get
			{
				return ResourceManager.GetString("Menu_AllData", resourceCulture);
			}
		}
		internal static string Menu_Auto
		{
			get
			{
				return ResourceManager.GetString("Menu_Auto", resourceCulture);
			}
		}
		internal static string Menu_Column
		{
			get
			{
				return ResourceManager.GetString("Menu_Column", resourceCulture);
			}
		}
		internal static string Menu_ColumnHeader
		{
			get
			{
				return ResourceManager.GetString("Menu_ColumnHeader", resourceCulture);
			}
		}
		internal static string Menu_ImportData
		{
			get
			{
				return ResourceManager.GetString("Menu_ImportData", resourceCulture);
			}
		}
		internal static string Menu_Style
		{
			get
			{
				return ResourceManager.GetString("Menu_Style", resourceCulture);
			}
		}
		internal static string Menu_ThisAllData
		{
			get
			{
				return ResourceManager.GetString("Menu_ThisAllData", resourceCulture);
			}
		}
		internal static string Path_img_remove
		{
			get
			{
				return ResourceManager.GetString("Path_img_remove", resourceCulture);
			}
		}
		internal static string PlugInDescription
		{
			get
			{
				return ResourceManager.GetString("PlugInDescription", resourceCulture);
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
		/// <summary>
		/// The key literal repeats the property name character for character; renaming only one
		/// side still compiles but makes the lookup return null at runtime.
		/// </summary>
		internal static string PluglnName_SetProfitLoss
		{
			get
			{
				return ResourceManager.GetString("PluglnName_SetProfitLoss", resourceCulture);
			}
		}
		/// <summary>
		/// Returned as a string even though callers may treat it as a quantity, so any numeric
		/// conversion and its failure handling happen at the call site.
		/// </summary>
		internal static string PorductDefaultVolum
		{
			get
			{
				return ResourceManager.GetString("PorductDefaultVolum", resourceCulture);
			}
		}
		internal static string ProfitLoss_Path
		{
			get
			{
				return ResourceManager.GetString("ProfitLoss_Path", resourceCulture);
			}
		}
		internal static string ProfitParams_Path
		{
			get
			{
				return ResourceManager.GetString("ProfitParams_Path", resourceCulture);
			}
		}
		/// <summary>
		/// Last entry; like the others it reads the Culture set at call time, so the text can
		/// differ between two reads if Culture changes in between.
		/// </summary>
		internal static string Sell
		{
			get
			{
				return ResourceManager.GetString("Sell", resourceCulture);
			}
		}
	}
}
