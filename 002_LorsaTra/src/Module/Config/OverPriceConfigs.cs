/*
 * Holds price offset items in one list and picks the item that applies to a given key, direction
 * and region. Lookups scan the whole list, and an item whose Direction is "0" matches any
 * requested direction. The five-key indexer prefers an item keyed by id and falls back to one
 * keyed by productID. Copy builds new items so an edited copy leaves this list untouched.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LorsaTra.Module.Config
{
    /// <summary>
    /// Price offset settings saved under the shared "VelrirelConfig" root. Items are written as
    /// repeated "Item" elements.
    /// </summary>
    [XmlRoot("VelrirelConfig")]
    public class OverPriceConfig
    {
        [XmlElement("Item")]
        public List<OverPriceItem> Items = new List<OverPriceItem>();

        [XmlAttribute]
        public string Descriptions="OverPriceConfig";

        /// <summary>
        /// Exact match on Id only, ignoring direction and region; the first match or null.
        /// </summary>
        public OverPriceItem this[string id]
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

        public OverPriceItem this[string id,string direction]
        {
            get
            {
                int position = 0;
                bool exists = false;
                for (int iLoop = 0; iLoop < Items.Count; iLoop++)
                {
                    if (Items[iLoop].Id == id)
                    {
                        // An item stored with Direction "0" matches whatever direction is asked
                        // for; id "A" with direction "1" accepts an item with Direction "0" or
                        // "1", whichever comes first in the list.
                        if (Items[iLoop].Direction == "0" ||  Items[iLoop].Direction == direction)
                        {
                            exists = true;
                            position = iLoop;
                            break;
                        }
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

        /// <summary>
        /// Both key tests run in one loop with no break, so for each key the last matching item in
        /// the list is the one kept.
        /// </summary>
        public OverPriceItem this[string id,string productID, string direction,string useRegion,int t1]
        {
            get
            {
                int position = 0;
                int position1 = 0;
                bool exists = false;
                bool exists1 = false;

                for (int iLoop = 0; iLoop < Items.Count; iLoop++)
                {
                    if (Items[iLoop].Id == id)
                    {
                        if (Items[iLoop].Direction == direction || Items[iLoop].Direction == "0")
                        {
                            if (Items[iLoop].UseRegion == useRegion)
                            {
                                exists = true;
                                position = iLoop;
                            }
                        }
                    }
                    
                    // Checked in the same pass as the id test, but its result is used only when no
                    // item matched id.
                    if (Items[iLoop].Id == productID)
                    {
                        if (Items[iLoop].Direction == direction || Items[iLoop].Direction == "0")
                        {
                            if (Items[iLoop].UseRegion == useRegion)
                            {
                                exists1 = true;
                                position1 = iLoop;
                            }
                        }
                    }
                }
                // With items for id "X" and for productID "P" both matching, the "X" item is
                // returned; if only the "P" item matches, that one is returned; if neither, null.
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
        public OverPriceConfig Copy()
        {
            List<OverPriceItem> items = new List<OverPriceItem>();
            
            Items.ForEach(i =>
            {
                items.Add(i.Copy());
            });

            return new OverPriceConfig() 
            {
                Descriptions=Descriptions,
                Items=items
            };
        }
    }

    /// <summary>
    /// The fields carry no Xml attributes, so XmlSerializer writes each as a child element of Item;
    /// every value, OverPrice and Direction included, is kept as text.
    /// </summary>
    public class OverPriceItem
    {
        public string Id = "";
        public string Direction = "";
        public string OverPrice = "";
        public string UseRegion = "";
        public string Type = "";
        public string ProductID = "";

        //-------------------------------------------------------------------------------
        public OverPriceItem Copy()
        {
            return new OverPriceItem()
            {
                Id=Id,
                Direction=Direction,
                OverPrice=OverPrice,
                UseRegion=UseRegion,
                Type=Type,
                ProductID=ProductID
            };
        }
    }
}
