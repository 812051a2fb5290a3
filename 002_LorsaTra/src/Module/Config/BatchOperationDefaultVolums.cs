/*
 * Keeps default order volumes as a flat list that XmlSerializer writes as repeated
 * BatchOperation_DefaultVolum elements. Entries are found by Id, or by batch number plus product,
 * with a linear scan that returns the first match or null. SetValue puts a given object in place
 * of the entries with a matching Id, and Copy builds new item objects, so an edited copy can be
 * handed back without sharing items with the source.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LorsaTra.Module.Config
{
    /// <summary>
    /// Default order volumes per batch and product, saved under the shared "VelrirelConfig" root.
    /// </summary>
    [XmlRoot("VelrirelConfig")]
    public class BatchOperationDefaultVolums
    {
        [XmlAttribute]
        public string Descriptions = "BatchOperation_DefaultVolum";

        [XmlElement("BatchOperation_DefaultVolum")]
        public List<BatchOperationDefaultVolum> LpList = new List<BatchOperationDefaultVolum>();

        /// <summary>
        /// Exact, case-sensitive match on Id; the first match or null.
        /// </summary>
        public BatchOperationDefaultVolum this[string id]
        {
            get
            {
                int position = 0;
                bool exists = false;
                for (int iLoop = 0; iLoop < LpList.Count; iLoop++)
                {
                    if (LpList[iLoop].Id == id)
                    {
                        exists = true;
                        position = iLoop;
                        break;
                    }
                }
                if (exists == true)
                {
                    return LpList[position];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// First item of the batch group (BatchNumber, compared as text) for the product, or null.
        /// </summary>
        public BatchOperationDefaultVolum this[int groupID, string name]
        {
            get
            {
                int position = 0;
                bool exists = false;
                for (int iLoop = 0; iLoop < LpList.Count; iLoop++)
                {
                    // Both tests must hold: groupID 3 with name "X" matches only an item whose
                    // BatchNumber is "3" and whose ProductID is "X".
                    if (LpList[iLoop].BatchNumber == groupID.ToString() && LpList[iLoop].ProductID == name)
                    {
                        exists = true;
                        position = iLoop;
                        break;
                    }
                }
                if (exists == true)
                {
                    return LpList[position];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The loop does not stop at the first hit, so every item with this Id is replaced by the
        /// same lp object, not a copy of it; if none match, nothing is added.
        /// </summary>
        public void SetValue(string id, BatchOperationDefaultVolum lp)
        {
            for (int iLoop = 0; iLoop < LpList.Count; iLoop++)
            {
                if (LpList[iLoop].Id == id)
                {
                    LpList[iLoop] = lp;
                }
            }
        }

        //-------------------------------------------------------------------------------
        public BatchOperationDefaultVolums Copy()
        {
            List<BatchOperationDefaultVolum> ilist = new List<BatchOperationDefaultVolum>();

            LpList.ForEach(i =>
            {
                ilist.Add(i.Copy());
            });

            return new BatchOperationDefaultVolums()
            {
                LpList = ilist,
                Descriptions = Descriptions,
            };
        }
    }

    /// <summary>
    /// One default volume; all four values are string attributes, so Volum is not checked as a
    /// number here.
    /// </summary>
    public class BatchOperationDefaultVolum
    {
        [XmlAttribute]
        public string Id = "";

        [XmlAttribute]
        public string BatchNumber = "";

        [XmlAttribute]
        public string ProductID = "";

        [XmlAttribute]
        public string Volum = "";

        //-------------------------------------------------------------------------------
        public BatchOperationDefaultVolum Copy()
        {
            return new BatchOperationDefaultVolum()
            {
                Id = Id,
                BatchNumber = BatchNumber,
                ProductID = ProductID,
                Volum = Volum
            };
        }

    }
}
