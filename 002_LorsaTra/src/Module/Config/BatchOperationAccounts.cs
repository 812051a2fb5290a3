/*
 * Models account groups for batch operations as a tree that XmlSerializer reads and writes:
 * BatchOperationAccounts lists BatchOperationAccount groups, each listing Account entries.
 * Indexers scan their list in order and return the first match or null. Copy descends level by
 * level, building new group and account objects, so a copy can be edited without touching the
 * source.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LorsaTra.Module.Config
{
    /// <summary>
    /// Account groups used for batch operations, saved under the shared "VelrirelConfig" root.
    /// </summary>
    [XmlRoot("VelrirelConfig")]
    public class BatchOperationAccounts
    {
        [XmlAttribute]
        public string Descriptions = "BatchOperationAccount";

        /// <summary>
        /// Groups are written as repeated BatchOperationAccount elements under the root.
        /// </summary>
        [XmlElement("BatchOperationAccount")]
        public List<BatchOperationAccount> IGs = new List<BatchOperationAccount>();

        /// <summary>
        /// Exact, case-sensitive match on GroupName; the first match wins, and no match or an empty
        /// list gives null.
        /// </summary>
        public BatchOperationAccount this[string groupName]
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
        /// GroupID is text, so the number's decimal string is compared; 12 finds "12" but not
        /// "012".
        /// </summary>
        public BatchOperationAccount this[int groupID]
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
        public BatchOperationAccounts Copy()
        {
            List<BatchOperationAccount> iGroups = new List<BatchOperationAccount>();

            IGs.ForEach(i =>
            {
                iGroups.Add(i.Copy());
            });

            return new BatchOperationAccounts()
            {
                IGs = iGroups,
                Descriptions = Descriptions,
            };
        }
    }

    /// <summary>
    /// One account group. GroupID, GroupName and ThisAccount are attributes; the account list,
    /// GroupMoney and Num go out as child elements.
    /// </summary>
    public class BatchOperationAccount
    {
        [XmlAttribute]
        public string GroupID = "";

        [XmlAttribute]
        public string GroupName = "";

        /// <summary>
        /// Accounts are written under the element name Instrument, so XML read back must use that
        /// name, not Account.
        /// </summary>
        [XmlElement("Instrument")]
        public List<Account> Accounts = new List<Account>();

        [XmlAttribute]
        public string ThisAccount = "";

        /// <summary>
        /// With no Xml attribute, XmlSerializer writes this public field as a child element named
        /// GroupMoney.
        /// </summary>
        public bool GroupMoney = false;

        /// <summary>
        /// Also written as a child element; it is 0 unless set or read.
        /// </summary>
        public int Num;
        public Account this[string accountName]
        {
            get
            {
                int position = 0;
                bool exists = false;
                for (int iLoop = 0; iLoop < Accounts.Count; iLoop++)
                {
                    // One key is compared with both AccountID and AccountName, and the first
                    // account where either equals it is returned.
                    if (Accounts[iLoop].AccountID == accountName || Accounts[iLoop].AccountName == accountName)
                    {
                        exists = true;
                        position = iLoop;
                        break;
                    }
                }
                if (exists == true)
                {
                    return Accounts[position];
                }
                else
                {
                    return null;
                }
            }
        }

        //-------------------------------------------------------------------------------
        public BatchOperationAccount Copy()
        {
            List<Account> instrumentsTemp = new List<Account>();
            Accounts.ForEach(
               i =>
               {
                   instrumentsTemp.Add(i.Copy());
               });
            // Every field is carried over, GroupMoney and Num included, with a fresh list of
            // copied accounts.
            return new BatchOperationAccount()
            {
                Accounts = instrumentsTemp,
                GroupID = GroupID,
                GroupName = GroupName,
                GroupMoney = GroupMoney,
                Num = Num,
                ThisAccount = ThisAccount
            };
        }
    }

    /// <summary>
    /// A member account. AccountID and AccountName are attributes; Ratio and Refer become child
    /// elements.
    /// </summary>
    public class Account
    {
        [XmlAttribute]
        public string AccountID = "";

        [XmlAttribute]
        public string AccountName = "";

        /// <summary>
        /// Starts at 1 and stays 1 when the Ratio element is missing on read.
        /// </summary>
        public int Ratio = 1;

        public bool Refer = false;

        //-------------------------------------------------------------------------------
        public Account Copy()
        {
            return new Account()
            {
                AccountID = AccountID,
                AccountName = AccountName,
                Ratio = Ratio,
                Refer = Refer
            };
        }

    }
}
