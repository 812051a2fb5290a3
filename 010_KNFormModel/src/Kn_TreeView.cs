/*
 * A checkbox tree whose node names are compared with a list of granted keys. SetCheck enqueues a
 * Select against the given business with parameter types from the field map. ReceiveData turns the
 * reply's first column into that list, then, on the UI thread, walks every node at every depth and
 * checks exactly those whose Name appears in it. Error replies and non-Select replies leave the
 * tree unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using KN_ActionQueue;
using KN_Common;
using KN_ObjectController;

namespace KN_FormModel
{
    /// <summary>
    /// 操作员菜单权限树
    /// 说明：节点名为菜单键，SetCheck 读取权限业务后勾选已授权的节点
    /// </summary>
    public class Kn_TreeView : TreeView, Kn_IDataSync
    {
        /// <summary>
        /// 菜单数据源
        /// </summary>
        public string _Business = string.Empty;
        /// <summary>
        /// 操作员菜单权限数据源
        /// </summary>
        public string _OperMenuRightSource = string.Empty;
        /// <summary>
        /// 参数列表
        /// </summary>
        public List<string> _Params = new List<string>();

        public Kn_TreeView()
        {
            this.CheckBoxes = true;
        }

        /// <summary>
        /// 按权限勾选节点
        /// </summary>
        public void SetCheck(string business, List<string> paramList, Dictionary<string, string> fieldValue)
        {
            Dictionary<string, Type> paramTypes = new Dictionary<string, Type>();
            // A null paramList sends no parameter types, but fieldValue is still passed as given.
            if (paramList != null)
            {
                foreach (string key in paramList)
                {
                    paramTypes.Add(key, Kn_DataConstant._FieldNameMap.GetFieldType(key));
                }
            }
            Kn_QueueCore.EnqueueSingle(business, paramTypes, fieldValue, this, SqlExModule.Select, 0);
        }

        public void ReceiveData(string errorMsg, object data, SqlExModule module, int requestID)
        {
            if (errorMsg != string.Empty || module != SqlExModule.Select) return;
            DataTable dt = (DataTable)data;
            List<string> rights = new List<string>();
            foreach (DataRow dr in dt.Rows)
            {
                // Only the first column of each row is read, and it is compared as a string with
                // node names.
                rights.Add(dr[0].ToString());
            }
            this.Invoke(new Action(() =>
            {
                foreach (TreeNode node in Nodes)
                {
                    CheckNode(node, rights);
                }
            }));
        }

        private void CheckNode(TreeNode node, List<string> rights)
        {
            // Assigning rather than only setting true clears checks from an earlier reply. Each
            // assignment raises the TreeView check events.
            node.Checked = rights.Contains(node.Name);
            foreach (TreeNode child in node.Nodes)
            {
                CheckNode(child, rights);
            }
        }

        public bool IsDestroyed()
        {
            return IsDisposed;
        }
    }
}
