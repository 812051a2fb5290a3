/*
 * Holds batch groups as a three-level tree that XmlSerializer reads and writes: BatchGroups has a
 * list of BatchGroup, each with a list of Batch. Indexers find an entry by scanning their list in
 * order and return the first match or null, so callers must check for null. Copy works bottom-up,
 * each level calling Copy on its children, so the result shares no list or item object with the
 * source and can be edited, then kept or dropped.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LorsaTra.Module.Config
{
    /// <summary>
    /// Batch groups saved under the shared "VelrirelConfig" root.
    /// </summary>
    [XmlRoot("VelrirelConfig")]
    public class BatchGroups
    {
        [XmlAttribute]
        public string Descriptions = "BatchGroup";

        /// <summary>
        /// Each group is written as a repeated BatchGroup element directly under the root, with no
        /// wrapping list element.
        /// </summary>
        [XmlElement("BatchGroup")]
        public List<BatchGroup> RGs = new List<BatchGroup>();

        /// <summary>
        /// Compares GroupName with ordinal string equality, so case matters; with duplicate names
        /// the earliest entry wins, and an empty list or no match gives null.
        /// </summary>
        public BatchGroup this[string groupName]
        {
            get
            {
                int position = 0;
                bool exists = false;
                for (int iLoop = 0; iLoop < RGs.Count; iLoop++)
                {
                    if (RGs[iLoop].GroupName == groupName)
                    {
                        exists = true;
                        position = iLoop;
                        break;
                    }
                }
                if (exists == true)
                {
                    return RGs[position];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// GroupID is stored as text, so the number is turned into its decimal string first; for
        /// example 7 matches only "7", not "07" or " 7".
        /// </summary>
        public BatchGroup this[int groupID]
        {
            get
            {
                int position = 0;
                bool exists = false;
                for (int iLoop = 0; iLoop < RGs.Count; iLoop++)
                {
                    if (RGs[iLoop].GroupID == groupID.ToString())
                    {
                        exists = true;
                        position = iLoop;
                        break;
                    }
                }
                if (exists == true)
                {
                    return RGs[position];
                }
                else
                {
                    return null;
                }
            }
        }

        //-------------------------------------------------------------------------------
        public BatchGroups Copy()
        {
            // A new BatchGroup is made for every entry, so edits to the copy's groups leave this
            // tree untouched.
            List<BatchGroup> iGroups = new List<BatchGroup>();

            RGs.ForEach(i =>
            {
                iGroups.Add(i.Copy());
            });

            return new BatchGroups()
            {
                RGs = iGroups,
                Descriptions = Descriptions,
            };
        }
    }

    /// <summary>
    /// One group of batches; GroupID, GroupName, BatchAccount and BatchAvailable are attributes on
    /// the BatchGroup element, and its batches are child elements.
    /// </summary>
    public class BatchGroup
    {
        [XmlAttribute]
        public string GroupID = "";

        [XmlAttribute]
        public string GroupName = "";

        [XmlAttribute]
        public string BatchAccount = "";

        [XmlAttribute]
        public bool BatchAvailable = false;

        [XmlElement("Batch")]
        public List<Batch> Batchs = new List<Batch>();

        public Batch this[string BatchName]
        {
            get
            {
                int position = 0;
                bool exists = false;
                for (int iLoop = 0; iLoop < Batchs.Count; iLoop++)
                {
                    // The key is tried against both BatchID and BatchName of each item, so callers
                    // may pass either; the first item where either one matches is returned.
                    if (Batchs[iLoop].BatchID == BatchName || Batchs[iLoop].BatchName == BatchName)
                    {
                        exists = true;
                        position = iLoop;
                        break;
                    }
                }
                if (exists == true)
                {
                    return Batchs[position];
                }
                else
                {
                    return null;
                }
            }
        }

        //-------------------------------------------------------------------------------
        public BatchGroup Copy()
        {
            List<Batch> BatchsTemp = new List<Batch>();
            Batchs.ForEach(
               i =>
               {
                   BatchsTemp.Add(i.Copy());
               });
            // Carries the four scalar values across with a fresh list of copied batches.
            return new BatchGroup()
            {
                Batchs = BatchsTemp,
                GroupID = GroupID,
                GroupName = GroupName,
                BatchAccount = BatchAccount,
                BatchAvailable = BatchAvailable
            };
        }
    }

    /// <summary>
    /// A leaf with three attribute values; Rate has no initializer, so it is 0 when the attribute
    /// is missing on read.
    /// </summary>
    public class Batch
    {
        [XmlAttribute]
        public string BatchID = "";

        [XmlAttribute]
        public string BatchName = "";

        [XmlAttribute]
        public int Rate;

        //-------------------------------------------------------------------------------
        public Batch Copy()
        {
            return new Batch()
            {
                BatchID = BatchID,
                BatchName = BatchName,
                Rate = Rate
            };
        }
    }
}
