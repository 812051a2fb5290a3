/*
 * Models instrument groups as a two-level list that XmlSerializer writes: InstrumentGroups holds
 * InstrumentGroup entries, each holding Instrument entries with ID and name attributes. Group and
 * instrument indexers scan in list order and return the first match or null. Copy rebuilds each
 * level with new objects, so an edited copy does not change the lists it came from.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LorsaTra.Module.Config
{
    /// <summary>
    /// Instrument groups saved under the shared "VelrirelConfig" root.
    /// </summary>
    [XmlRoot("VelrirelConfig")]
    public class InstrumentGroups
    {
        [XmlAttribute]
        public string Descriptions = "InstrumentGroup";

        /// <summary>
        /// Groups appear as repeated InstrumentGroup elements directly under the root.
        /// </summary>
        [XmlElement("InstrumentGroup")]
        public List<InstrumentGroup> IGs = new List<InstrumentGroup>();

        /// <summary>
        /// Case-sensitive match on GroupName; with duplicates the first one is returned, and no
        /// match gives null.
        /// </summary>
        public InstrumentGroup this[string groupName]
        {
            get
            {
                int position = 0;
                bool exists = false;
                for (int iLoop = 0; iLoop < IGs.Count; iLoop++)
                {
                    if (IGs[iLoop].GroupName == groupName)
                    {
                        exists = true;
                        position = iLoop;
                        break;
                    }
                }
                if (exists == true)
                {
                    return IGs[position];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// GroupID is text, so the number is converted first: 5 finds "5" but not "05".
        /// </summary>
        public InstrumentGroup this[int groupID]
        {
            get
            {
                int position = 0;
                bool exists = false;
                for (int iLoop = 0; iLoop < IGs.Count; iLoop++)
                {
                    if (IGs[iLoop].GroupID == groupID.ToString())
                    {
                        exists = true;
                        position = iLoop;
                        break;
                    }
                }
                if (exists == true)
                {
                    return IGs[position];
                }
                else
                {
                    return null;
                }
            }
        }

        //-------------------------------------------------------------------------------
        public InstrumentGroups Copy()
        {
            List<InstrumentGroup> iGroups = new List<InstrumentGroup>();

            IGs.ForEach(i =>
            {
                iGroups.Add(i.Copy());
            });

            return new InstrumentGroups()
            {
                IGs = iGroups,
                Descriptions = Descriptions,
            };
        }
    }

    /// <summary>
    /// A named group of instruments; GroupID and GroupName are attributes on its element.
    /// </summary>
    public class InstrumentGroup
    {
        [XmlAttribute]
        public string GroupID = "";

        [XmlAttribute]
        public string GroupName = "";

        /// <summary>
        /// Each instrument is written as a repeated Instrument child element.
        /// </summary>
        [XmlElement("Instrument")]
        public List<Instrument> Instruments = new List<Instrument>();

        public Instrument this[string instrumentName]
        {
            get
            {
                int position = 0;
                bool exists = false;
                for (int iLoop = 0; iLoop < Instruments.Count; iLoop++)
                {
                    // The key is tried against both InstrumentID and InstrumentName, so callers
                    // may pass either; the first instrument where either equals it is returned.
                    if (Instruments[iLoop].InstrumentID == instrumentName || Instruments[iLoop].InstrumentName == instrumentName)
                    {
                        exists = true;
                        position = iLoop;
                        break;
                    }
                }
                if (exists == true)
                {
                    return Instruments[position];
                }
                else
                {
                    return null;
                }
            }
        }

        //-------------------------------------------------------------------------------
        public InstrumentGroup Copy()
        {
            List<Instrument> instrumentsTemp = new List<Instrument>();
            Instruments.ForEach(
               i =>
               {
                   instrumentsTemp.Add(i.Copy());
               });
            // GroupID, GroupName and the copied instrument list are the only values to carry
            // across.
            return new InstrumentGroup()
            {
                Instruments = instrumentsTemp,
                GroupID = GroupID,
                GroupName = GroupName
            };
        }
    }

    /// <summary>
    /// Leaf entry with both values stored as XML attributes.
    /// </summary>
    public class Instrument
    {
        [XmlAttribute]
        public string InstrumentID = "";

        [XmlAttribute]
        public string InstrumentName = "";

        //-------------------------------------------------------------------------------
        public Instrument Copy()
        {
            return new Instrument()
            {
                InstrumentID = InstrumentID,
                InstrumentName = InstrumentName
            };
        }
    }
}
