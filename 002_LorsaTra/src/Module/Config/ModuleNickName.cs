/*
 * Maps main account IDs to nicknames in a list that XmlSerializer writes as repeated Alias
 * elements under the VelrirelConfig root. The indexer scans the list for the first entry whose
 * MainAccount equals the key and returns it or null. Copy builds new entries so an edited copy
 * leaves the source unchanged.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LorsaTra.Module.Config
{
    [XmlRoot("VelrirelConfig")]
    public class ModuleNickName
    {
        [XmlAttribute]
        public string Descriptions = "ModuleNickName";

        [XmlElement("Alias")]
        public List<INickName> Alias = new List<INickName>();

        public INickName this[string accountID]
        {
            get
            {
                int position = 0;
                bool exists = false;
                for (int iLoop = 0; iLoop < Alias.Count; iLoop++)
                {
                    // Exact, case-sensitive match; with duplicate MainAccount values the earliest
                    // entry wins.
                    if (Alias[iLoop].MainAccount == accountID)
                    {
                        exists = true;
                        position = iLoop;
                        break;
                    }
                }
                if (exists == true)
                {
                    return Alias[position];
                }
                else
                {
                    return null;
                }
            }
        }

        //-------------------------------------------------------------------------------
        public ModuleNickName Copy()
        {
            List<INickName> alias = new List<INickName>();

            Alias.ForEach(i =>
            {
                alias.Add(i.Copy());
            });

            return new ModuleNickName()
            {
                Alias = alias,
                Descriptions = Descriptions,
            };
        }
    }

    /// <summary>
    /// Both values are written as child elements rather than attributes.
    /// </summary>
    public class INickName
    {
        [XmlElement]
        public string MainAccount = "";

        [XmlElement]
        public string AccountNickName = "";

        //-------------------------------------------------------------------------------
        public INickName Copy()
        {
            return new INickName()
            {
                AccountNickName = AccountNickName,
                MainAccount = MainAccount
            };
        }
    }
}
