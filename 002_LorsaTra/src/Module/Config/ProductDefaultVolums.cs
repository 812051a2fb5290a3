/*
 * Keeps default volume items keyed by Id and resolves which item applies: the two-key indexer
 * tries a specific id first and falls back to an item keyed by the product ID. XmlSerializer
 * writes items as repeated Item elements with attribute values. Copy builds new items so an edited
 * copy does not change the stored list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LorsaTra.Module.Config
{
    /// <summary>
    /// Default volumes keyed by Id, saved under the shared "VelrirelConfig" root. Its Descriptions
    /// default is "InstrumentGroup", the same as InstrumentGroups.
    /// </summary>
    [XmlRoot("VelrirelConfig")]
    public class ProductDefaultVolum
    {
        [XmlElement("Item")]
        public List<DefaultVolumItem> Items = new List<DefaultVolumItem>();

        [XmlAttribute]
        public string Descriptions = "InstrumentGroup";

        /// <summary>
        /// Case-sensitive match on Id; the first match or null.
        /// </summary>
        public DefaultVolumItem this[string id]
        {
            get
            {
                int position = 0;
                bool exists = false;
                for (int iLoop = 0; iLoop < Items.Count; iLoop++)
                {
                    if (Items[iLoop].Id == id)
                    {
                        exists = true;
                        position = iLoop;
                        break;
                    }
                }
                if (exists == true)
                {
                    return Items[position];
                }
                else
                {
                    return null;
                }
            }
        }

        public DefaultVolumItem this[string id, string productID]
        {
            get
            {
                int position = 0;
                int position1 = 0;
                bool exists = false;
                bool exists1 = false;

                // No break here, so for each key the last matching item in list order is kept.
                for (int iLoop = 0; iLoop < Items.Count; iLoop++)
                {
                    if (Items[iLoop].Id == id)
                    {
                        exists = true;
                        position = iLoop;
                    }
                    
                    if (Items[iLoop].Id == productID)
                    {
                        exists1 = true;
                        position1 = iLoop;
                    }
                }
                // With items for "A" and "P", asking for ("A", "P") returns the "A" item, asking
                // for ("B", "P") falls back to "P", and with neither present the result is null.
                if (exists == true)
                {
                    return Items[position];
                }
                else if (exists1 == true)
                {
                    return Items[position1];
                }
                else
                {
                    return null;
                }
            }
        }

        //-------------------------------------------------------------------------------
        public ProductDefaultVolum Copy()
        {
            List<DefaultVolumItem> items = new List<DefaultVolumItem>();
            
            Items.ForEach(i =>
            {
                items.Add(i.Copy());
            });

            return new ProductDefaultVolum()
            {
                Descriptions=Descriptions,
                Items=items
            };
        }
    }

    /// <summary>
    /// All four values are stored as text attributes; Volum is not parsed here.
    /// </summary>
    public class DefaultVolumItem
    {
        [XmlAttribute]
        public string Id = "";

        [XmlAttribute]
        public string Volum = "";

        [XmlAttribute]
        public string Type = "";

        [XmlAttribute]
        public string ProductID = "";

        //-------------------------------------------------------------------------------
        public DefaultVolumItem Copy()
        {
            return new DefaultVolumItem() { Id = Id, Type = Type, Volum = Volum, ProductID = ProductID};
        }
        
    }
}
