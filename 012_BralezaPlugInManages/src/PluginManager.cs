/*
 * Keeps one process-wide registry of plugins keyed by PlugInName and answers which plugins
 * subscribe to a given message. PluginManager exposes a single PlugInCollection. Add wraps each
 * plugin in a PlugInEntry, and Find asks each entry's Subscription() at the moment it is called.
 * Neither class synchronizes the Dictionary itself.
 */
using System.Collections.Generic;
using System.Linq;
using BralezaIPlugIn;
using LorsaTra.Trade.KNMessage;

namespace BralezaPlugInManages.PlugInManages
{
    /// <summary>
    /// 插件管理器：进程内唯一的插件集合
    /// </summary>
    public static class PluginManager
    {
        static readonly PlugInCollection plugins = new PlugInCollection();

        /// <summary>
        /// 已注册的插件。调用方在查找或注册时锁住它。
        /// </summary>
        public static PlugInCollection Plugins
        {
            get { return plugins; }
        }
    }

    /// <summary>
    /// 按插件名登记的插件
    /// </summary>
    public class PlugInCollection
    {
        readonly Dictionary<string, PlugInEntry> allPlugins = new Dictionary<string, PlugInEntry>();

        /// <summary>
        /// 插件名 → 插件
        /// </summary>
        public Dictionary<string, PlugInEntry> AllPlugins
        {
            get { return allPlugins; }
        }

        /// <summary>
        /// 以插件的 PlugInName 注册；同名的替换原有的
        /// </summary>
        public void Add(IPlugIn plugIn)
        {
            // Assigning through the indexer, unlike Dictionary.Add, does not throw on a repeated
            // name. A null PlugInName throws ArgumentNullException.
            allPlugins[plugIn.PlugInName] = new PlugInEntry(plugIn);
        }

        /// <summary>
        /// Subscription() 列有此消息的插件名
        /// </summary>
        public List<string> Find(KNApiEnumMsgType msgID)
        {
            // Subscription() is called again on each plugin for every lookup, so a change in what
            // a plugin returns shows at the next Find. Entries whose Instance is null are skipped,
            // and the order of names follows dictionary enumeration.
            return allPlugins.Where(p => p.Value.Instance != null && p.Value.Instance.Subscription().Contains(msgID)).Select(p => p.Key).ToList();
        }
    }

    /// <summary>
    /// 一个已注册的插件
    /// </summary>
    public class PlugInEntry
    {
        public PlugInEntry(IPlugIn instance)
        {
            Instance = instance;
        }

        public IPlugIn Instance { get; private set; }
    }
}
