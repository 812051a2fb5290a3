/*
 * A Windows Forms control that supplies named system values. GetValue queues a
 * "Kn_SettlementConfig.Select" request through Kn_QueueCore, passing itself as the receiver.
 * ReceiveData then copies the first returned row's dates and flags into the shared static fields
 * of Kn_DataMemory, or fills in defaults when no row came back, and sets _Status. GetRealityValue
 * reads those shared fields by _FieldName, so the date and flag values reflect the query only
 * after ReceiveData has run, which DataSuccess reports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using KN_Common;
using KN_ActionQueue;

namespace KN_FormModel
{
    public class Kn_GetConstant : Control, Kn_IControl, Kn_IDataSync
    {
        private object _Value = null;
        public string _FieldName=string.Empty;
        public bool _Status = false;
        public DataTable _tempData = new DataTable();
        private IContainer components = null;

        public Kn_GetConstant()
        {
        }

        /// <summary>
        /// Picks the shared value by an exact, case-sensitive match on _FieldName; any name not
        /// listed returns an empty string.
        /// </summary>
        public string GetRealityValue()
        {
            if (_FieldName == "OperID")
            {
                return Kn_DataMemory._OperID;
            }
            else if (_FieldName == "SysDate")
            {
                return Kn_DataMemory._SysDate;
            }
            else if (_FieldName == "LastTradeDate")
            {
                return Kn_DataMemory._LastTradeDate;
            }
            else if (_FieldName == "SettlementFlag")
            {
                return Kn_DataMemory._SettlementFlag;
            }
            else if (_FieldName == "InitialFlag")
            {
                return Kn_DataMemory._InitialFlag;
            }
            else if (_FieldName == "BackDB")
            {
                 return Kn_DataMemory._Config.BackDBAddress;
            }
            else if (_FieldName == "DataName")
            {
                return Kn_DataMemory._Config.BackDBName;
            }
            else if (_FieldName == "DiskDescribe")
            {
                // Builds a description from the backup database name, so a name of "Main" yields
                // "Main backUp".
                return Kn_DataMemory._Config.BackDBName + " backUp";
            }
            else return string.Empty;
        }

        public void SetRealityValue(object value)
        {
            _Value = value;
        }

        public string GetKeyRealityValue()
        {
            return string.Empty;
        }

        public void GetValue()
        {

            // Request ID 0 is the value ReceiveData checks to treat the reply as a fetch of
            // settlement data.
            Kn_QueueCore.EnqueueSingle("Kn_SettlementConfig.Select",null, null, this, SqlExModule.MODULE_GET, 0);
            
        }

        public void UpdateData(Dictionary<string, string> fieldValue)
        {

        }

        public bool DataSuccess()
        {
            return _Status;
        }

        public void ReceiveData(string errorMsg, object data, SqlExModule module, int requestID)
        {
            // A non-empty error ends handling here, leaving _Status unchanged, so DataSuccess
            // stays false if no fetch has succeeded.
            if (errorMsg != string.Empty)
            {
                return;
            }
            if (module == SqlExModule.MODULE_GET)
            {
                DataTable backData = new DataTable();
                backData = (DataTable)data;
                if (requestID == 0)             //获取数据
                {
                    // Only the first row is read; any further rows are ignored.
                    if (backData.Rows.Count != 0)
                    {
                        Kn_DataMemory._SysDate = backData.Rows[0]["SysDate"].ToString();
                        Kn_DataMemory._LastTradeDate = backData.Rows[0]["LastTradeDate"].ToString();
                        Kn_DataMemory._SettlementFlag = backData.Rows[0]["SettlementFlag"].ToString();
                        Kn_DataMemory._InitialFlag = backData.Rows[0]["InitialFlag"].ToString();
                    }
                    else
                    {
                        // Defaults: SysDate is today and LastTradeDate the day before, both as
                        // eight-digit yyyyMMdd strings, with SettlementFlag "0" and InitialFlag
                        // "1".
                        Kn_DataMemory._SysDate = DateTime.Now.ToString("yyyyMMdd");
                        Kn_DataMemory._LastTradeDate = DateTime.Now.AddDays(-1).ToString("yyyyMMdd");
                        Kn_DataMemory._SettlementFlag = "0";
                        Kn_DataMemory._InitialFlag = "1";
                    }
                    // Set after either branch, so an empty result still counts as success.
                    _Status = true;
                }
            }
            else if (SqlExModule.MODULE_UPDATE == module)
            { 
                
            }
            return;
        }

        public bool IsDestroyed()
        {
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the component container only on an explicit dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
