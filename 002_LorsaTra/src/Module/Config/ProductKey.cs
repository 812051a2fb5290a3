/*
 * Keeps a list of DefaultKeyItem entries, each tying an Id and a ProductID to a Key string and a
 * Type. It offers three lookups over that list: an exact match on Id, a match on Id with a second
 * Id to fall back on, and a match on Key that ignores case. All three are linear scans that return
 * null when nothing matches. Copy rebuilds every item, so the copy is independent of the original.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LorsaTra.Module.Config
{
    /// <summary>
    /// Shares the VelrirelConfig root with the other settings classes; Descriptions tells them
    /// apart.
    /// </summary>
    [XmlRoot("VelrirelConfig")]
    public class ProductKey
    {

        /// <summary>
        /// Each item is an Item child of the root, with its fields written as attributes.
        /// </summary>
        [XmlElement("Item")]
        public List<DefaultKeyItem> Items = new List<DefaultKeyItem>();

        [XmlAttribute]
        public string Descriptions = "InstrumentGroup";


        /// <summary>
        /// 用于品种索引
        /// </summary>
        public DefaultKeyItem this[string id]
        {
            get
            {
                bool flag = false;
                int index = 0;
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i].Id == id)
                    {
                        flag = true;
                        index = i;
                        break;
                    }
                }
                if (flag)
                {
                    return Items[index];
                }
                return null;
            }
        }

        //品种+合约索引
        public DefaultKeyItem this[string id, string productID]
        {
            // Neither test stops the loop, so the last item whose Id equals id wins; only when
            // there is none is the last item whose Id equals productID returned. Both arguments
            // are compared with Id, not with the ProductID field. With items whose Ids are "IF"
            // and "IF1405", ["IF", "IF1405"] gives the "IF" item and ["X", "IF1405"] the "IF1405"
            // one.
            get
            {
                int index1 = 0;
                int index2 = 0;
                bool flag1 = false;
                bool flag2 = false;
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i].Id == id)
                    {
                        flag1 = true;
                        index1 = i;
                    }
                    if (Items[i].Id == productID)
                    {
                        flag2 = true;
                        index2 = i;
                    }
                }
                if (flag1)
                {
                    return Items[index1];
                }
                if (flag2)
                {
                    return Items[index2];
                }
                return null;
            }
        }
        //快捷方式(true)索引
        public DefaultKeyItem this[string key, bool flag]
        {
            // Upper-cases both sides before comparing, so "f1" finds an item keyed "F1"; the first
            // match is returned, and a null key or a null item Key throws NullReferenceException.
            get
            {
                bool f = false;
                int index = 0;
                for (int i = 0; i < Items.Count; i++)
                {
                    //有可能数据括，以及其它不可见字符，造成找不着数据。这里可以根据ASCII值判断来处理

                    if (Items[i].Key.ToUpper() == key.ToUpper())
                    {
                        f = true;
                        index = i;
                        break;
                    }
                }
                if (f)
                {
                    return Items[index];
                }
                return null;
            }
        } 
        /// <summary>
        /// Items hold only strings, so copying each one through DefaultKeyItem.Copy leaves nothing
        /// shared with the original.
        /// </summary>
        public ProductKey Copy()
        {
            List<DefaultKeyItem> items = new List<DefaultKeyItem>();
            Items.ForEach(i => { items.Add(i.Copy()); });
            return new ProductKey { Descriptions = Descriptions, Items = items };
        }
    }


    //快捷键属性
    public class DefaultKeyItem
    {
        [XmlAttribute]
        public string Id = "";//产品ID .IF
        [XmlAttribute]
        public string Key = "";//键
        [XmlAttribute]
        public string Type = "";//下单类型 1:快速下单 2:报单
        [XmlAttribute]
        public string ProductID = "";//产品ID IF14051

        public DefaultKeyItem Copy()
        {
            return new DefaultKeyItem { Id = Id, Type = Type, Key = Key, ProductID = ProductID };
        }
    }
}
