/*
 * A combo box that loads its list asynchronously through a request queue and passes selection
 * changes on to other controls of its form. Loader methods enqueue a business number with this
 * control as receiver and a numeric request ID, and ReceiveData handles each reply on its own
 * background thread, choosing what to do by that ID. Table-bearing replies are trimmed and stored
 * in _DtSource under _SourceLock, then bound on the UI thread through Invoke; OnHandleCreated
 * repeats the same binding when the handle is created after data arrived. OnSelectedValueChanged
 * copies the value into text boxes, manages percent labels, filters other lists and reloads linked
 * combos, grids and trees. _AllowUpdate is lowered while bindings are rebuilt so the exclusion and
 * linkage part of that handler is skipped during rebinding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using KN_ObjectController;
using KN_Common;
using KN_ActionQueue;
using System.Threading;

namespace KN_FormModel
{
    /// <summary>
    /// Instances pass themselves to Kn_QueueCore.EnqueueSingle as the receiver, so each request
    /// made here comes back to ReceiveData with the request ID it was sent with.
    /// </summary>
    public class Kn_ComBox : ComboBox ,Kn_IControl , Kn_IDataSync 
    {
        #region 变量定义
        /// <summary>
        /// Assigned in SetArray from the configured language and read only for the font name of the
        /// generated percent labels.
        /// </summary>
        ComponentResourceManager _Resource = null;
        /// <summary>
        /// 下拉框的数据显示字段
        /// </summary>
        public string _DisplayMember=string.Empty;
        /// <summary>
        /// 下拉框的数据值字段
        /// </summary>
        public string _ValueMember=string.Empty;
        /// <summary>
        /// 下拉框的默认成员配置
        /// </summary>
        List<string[]> _DefaultMember = new List<string[]>();
        /// <summary>
        /// 说明:下拉框的联动配置
        /// </summary>
        public List<string[]> _Linkage = new List<string[]>();
        /// <summary>
        /// 数据类型
        /// </summary>
        public Type _DataType = typeof(string);
        /// <summary>
        /// Set by GetDisplayPercent from a "business|column" string: element 0 is the business
        /// number that is enqueued, and element 1 is the column whose values a request-2 reply adds
        /// to _FundRiskParamIDS.
        /// </summary>
        public string[] _percentSource;
        /// <summary>
        /// 说明：下拉框取数据的业务
        /// </summary>
        public string _Business = string.Empty;
        /// <summary>
        /// 参数列表
        /// </summary>
        public Dictionary<string, Type> _ParamList = new Dictionary<string, Type>();
        /// <summary>
        /// 取数据的参数字段
        /// </summary>
        public List<string> _Params = new List<string>();
        /// <summary>
        /// 字段-字段的值 模式
        /// </summary>
        public Dictionary<string, string> _FieldValue = new Dictionary<string, string>();
        /// <summary>
        /// 包含Org身份机构ID的字段名称
        /// </summary>
        public string _OrgIDfield = string.Empty;
        /// <summary>
        /// 说明：取数据的请求ID
        /// </summary>
        public int _RequestID = -1;
        /// <summary>
        /// 说明：下拉框的默认值
        /// </summary>
        private object _DefaultValue = null;
        /// <summary>
        /// 传入的串“业务号|字段”eg: 风险承受度|FundRiskParamID
        /// </summary>
        public string _PercentSource = string.Empty;
        /// <summary>
        /// 传入的串"控件名称"；位置跟随该控件eg：label10位置会跟随ExpiryDate而变化
        /// </summary>
        public string _PercentLocationCon = string.Empty;
        /// <summary>
        /// 传入的串决定其是否显示;eg: ExpiryDate | EndValue
        /// </summary>
        public string _PercentVisible = string.Empty;
        /// <summary>
        /// 接收其动态产生的控件，eg  label5、label6；每次判断是删除之前加载的控件
        /// </summary>
        public List<string> _ConName = new List<string>();
        /// <summary>
        /// Holds a copy of the table bound by a request-2 reply; SetArray replaces it with an empty
        /// table when percent values are configured.
        /// </summary>
        public DataTable _PercentDT = null;
        /// <summary>
        /// Selected values for which "%" labels are shown. It is filled from SetArray's percent
        /// list and from request-2 replies, and entries are only ever appended here. While it is
        /// non-empty, OnSelectedValueChanged runs the percent handling on every selection change.
        /// </summary>
        public List<string> _FundRiskParamIDS = new List<string>();
        /// <summary>
        /// 是否完成数据的获取
        /// </summary>
        public bool _DataSuccess = true;
        /// <summary>
        /// 被联动改变的控件
        /// </summary>
        public string _ColName = string.Empty;
        /// <summary>
        /// While false, OnSelectedValueChanged stops after the text-box and percent steps, so no
        /// exclusion or linkage runs for the selection changes caused by rebinding.
        /// </summary>
        private bool _AllowUpdate = true;
        public string _ControlName = string.Empty;
        /// <summary>
        /// Decides what linked combo boxes receive: the real selected value when true,
        /// Kn_DataMemory._ParamSplitChar4 when false. It is false only around the SelectedIndex =
        /// -1 resets, so a linkage fired by that reset passes the placeholder rather than a value.
        /// </summary>
        public bool _Existent = false;
        /// <summary>
        /// 说明：取反配置
        /// </summary>
        public string _ExcludeRate = string.Empty;
        /// <summary>
        /// 说明:下拉框需要排除的静态值
        /// 格式:1001 
        /// </summary>
        public string _ExcludeValue = string.Empty;
        /// <summary>
        /// 说明:控件下拉框需要排除的字段
        /// UseType
        /// </summary>
        public string _ExcludeField = string.Empty;
        /// <summary>
        /// 所有获取到的数据
        /// </summary>
        DataTable _DtSource = new DataTable();
        /// <summary>
        /// 主数据下拉框不到数据时用备份数据源进行绑定
        /// 存储费用历史使用
        /// </summary> 
        public DataTable _SpareSource = new DataTable();
        /// <summary>
        /// 备份数据源的业务号
        /// </summary>
        public string _SpareSerNum = string.Empty;
        /// <summary>
        /// 是否使用备份数据源
        /// </summary>
        public bool _IsSpare = false;
        /// <summary>
        /// 线程 存在线程在页面加载完毕后会一直存着，在页面存在情况下还会处置调用异常
        /// </summary>
        public List<Thread> threads = new List<Thread>();
        /// <summary>
        /// 是否去select后的text
        /// </summary>
        public bool _GetText = false;
        /// <summary>
        /// True between OnHandleDestroyed and the next OnHandleCreated.
        /// </summary>
        bool _IsDestroyed = false;
        /// <summary>
        /// Held by a reply thread while it replaces, trims and binds _DtSource. Because Invoke
        /// blocks until the UI work ends, one reply's binding finishes before another reply thread
        /// can swap the table.
        /// </summary>
        private readonly object _SourceLock = new object();
        #endregion
    
        /// <summary>
        /// 控件句柄创建后重新绑定已取得的数据
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleCreated(EventArgs e)
        {
            // Data that came back before the handle existed, or a handle recreated after binding,
            // is bound again here with the same steps ReceiveData runs on the UI thread.
            base.OnHandleCreated(e);
            _IsDestroyed = false;
            if (_DtSource.Rows.Count!=0)
            {
                // Clearing the selection first means the rebinding starts from no item. Any change
                // event raised by this reset sees _Existent false and passes the placeholder to
                // linked combos.
                _Existent = false;
                this.SelectedIndex = -1;
                _Existent = true;
                //下拉框数据变更后会触发下拉框的SelectedIndexChanged和SelectedValueChanged事件，
                //但此时下拉框中的值并不是业务真正需要的值，所以取数据和做联动处理无法继续，
                //下面先屏蔽事件的发生在下拉框初始化OK之后再接受这两个事件。
                //事件由_AllowUpdate这个标志控制

                _AllowUpdate = false;
                //DisplayMember属性只能从实现了IList的数据源中选择一个。而DataSource属性本身是可读写的
                this.DisplayMember = _DisplayMember;
                // The member names are set before DataSource so the new binding uses the trimmed
                // display and value columns at once.
                this.ValueMember = _ValueMember;
                DataSource = _DtSource;
                // Only rebinds when an exclude value is set. It then binds a filtered copy, so
                // DataSource no longer refers to _DtSource itself.
                SetExcludeValue(_ExcludeValue);
                if (DataSource!=null && _DtSource.Rows.Count != 0)
                {
                    if(Items.Count>0)
                        this.SelectedIndex = 0;
                }
                // Updates are enabled again before the final selection, so the explicit
                // OnSelectedValueChanged calls below do run exclusion and linkage.
                _AllowUpdate = true;
                if (_DefaultValue != null)
                {
                    // A default stored by SetRealityValue or by a request-6 reply takes precedence
                    // over the first row. The handler is called directly so linkage runs even when
                    // the assignment does not change the selection.
                    this.SelectedValue = _DefaultValue;
                    OnSelectedValueChanged(new EventArgs());
                }
                else
                {
                    // With no default, the first item is selected and the handler is called
                    // explicitly for the same reason.
                    if (DataSource!=null && _DtSource.Rows.Count != 0)
                    {
                        if(Items.Count>0)
                            this.SelectedIndex = 0;
                    }
                    OnSelectedValueChanged(new EventArgs());
                }
            }
        }


        /// <summary>
        /// 控件句柄销毁时终止取数据的线程
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            _IsDestroyed = true;
            // Only threads recorded by ReceiveData are in this list; the delayed enqueue thread
            // started by the three-argument SetDataSource is not recorded.
            for (int i = 0; i < threads.Count; i++)
            {
               threads[i].Abort();
            }
            threads.Clear();
        }

        #region IControl 成员

        /// <summary>
        /// 真实的数据值
        /// </summary>
        /// <returns></returns>
        public string GetRealityValue()
        {
            // With _GetText the trimmed text is returned with every single quote removed, e.g. "
            // a'b " gives "ab". Otherwise it is the string form of SelectedValue, or "" when
            // nothing is selected.
            string value="";
            if (_GetText)
            {
                value = Text.Trim().Replace("'","");
            }
            else
            {
                if (SelectedValue != null)
                {
                    value = SelectedValue.ToString();
                }
            }
            return value;
        }

        /// <summary>
        /// 设置真实的数据值
        /// </summary>
        /// <param name="value"></param>
        public void SetRealityValue(object value)
        {
            // Keeping the value as _DefaultValue too makes every later rebind, from a data reply
            // or from handle creation, select it again.
            SelectedValue = value;
            _DefaultValue = value;
        }
        /// <summary>
        /// 说明：key值
        /// </summary>
        /// <returns></returns>
        public string GetKeyRealityValue()
        {
            // Same rules as GetRealityValue: quote-stripped text when _GetText is set, otherwise
            // SelectedValue as a string or "".
            string value = "";
            if (_GetText)
            {
                value = Text.Trim().Replace("'", "");
            }
            else
            {
                if (SelectedValue != null)
                {
                    value = SelectedValue.ToString();
                }
            }
            return value;
        }

        #endregion

        #region Kn_IControlReceiveData 成员

        /// <summary>
        /// 接受数据业务的回调函数
        /// </summary>
        /// <param name="errorMsg"></param>
        /// <param name="data"></param>
        /// <param name="module"></param>
        /// <param name="requestID"></param>
        public void ReceiveData(string errorMsg, object data, SqlExModule module, int requestID)
        {
            // Each reply gets a new background thread, and all control changes go through Invoke.
            // Any exception inside, including failed casts of data, is written to the console and
            // the reply is dropped.
            Thread thread = new Thread(() =>
            {
                try
                {
                        switch (module)
                        {
                            case SqlExModule.DataBase:
                                // Request 5 comes from SetEnabled: an empty result enables the
                                // combo box, and a non-empty one leaves Enabled unchanged.
                                if (requestID == 5)
                                {
                                    DataTable dt5 = (DataTable)data;
                                    if (dt5.Rows.Count == 0)
                                    {
                                        this.Invoke(new Action(() =>
                                        {
                                            this.Enabled = true;
                                        }));
                                    }
                                }
                                else if (requestID == 6)
                                {
                                    DataTable dt6 = (DataTable)data;
                                    try
                                    {
                                        // Request 6 comes from SetValue: the first cell of the
                                        // first row becomes the default, applied at the next
                                        // rebind rather than to the current selection. An empty
                                        // table raises here and the message box is shown from this
                                        // background thread.
                                        _DefaultValue = dt6.Rows[0][0].ToString();
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show(ex.ToString());
                                    }

                                }
                                else
                                {

                                
                                 // Every other ID carries list data: 0 from the three-argument
                                 // SetDataSource, 1 from UpdateData, 2 from GetDisplayPercent, 3
                                 // and 4 from the spare and primary requests of the four-argument
                                 // SetDataSource.
                                 lock (_SourceLock)
                                 {
                                 _DtSource = (DataTable)data;
                                    _DataSuccess = true;
                                    // The received table is trimmed in place to the display and
                                    // value columns, so every later step, including the request-2
                                    // column read, sees only those two columns.
                                    List<string> removeColumn = new List<string>();
                                    foreach (DataColumn item in _DtSource.Columns)
                                    {
                                        if (item.ColumnName != _DisplayMember && item.ColumnName != _ValueMember)
                                        {
                                            removeColumn.Add(item.ColumnName);
                                        }
                                    }
                                    for (int i = 0; i < removeColumn.Count; i++)
                                    {
                                        _DtSource.Columns.Remove(removeColumn[i]);
                                    }
                                    if (requestID == 3)
                                    {
                                        // The fallback field keeps its own copy, so rows inserted
                                        // into _DtSource further down do not land in _SpareSource.
                                        _SpareSource = _DtSource.Copy();
                                    }
                                    //如果主数据为空，则使用备份数据
                                    if (requestID == 4)
                                    {
                                        // A primary reply is ignored unless the four-argument
                                        // SetDataSource set _IsSpare. An empty primary result is
                                        // replaced by a copy of whatever _SpareSource holds at
                                        // this moment, which is the request-3 data only if that
                                        // reply was processed first.
                                        if (!_IsSpare) return;
                                        if (_DtSource.Rows.Count == 0)
                                            _DtSource = _SpareSource.Copy();

                                    }
                                    //每次构建载入数据源之前依次插入默认成员
                                    //此操作最后倒序，导致越名配置靠近数据源
                                    if (_DefaultMember.Count() != 0)
                                    {
                                        // Each member is inserted at index 0, so configured
                                        // members A, B, C end up as C, B, A ahead of the fetched
                                        // rows. This happens for every list reply, including spare
                                        // (3) replies.
                                        foreach (string[] row in _DefaultMember)
                                        {
                                            DataRow dr = _DtSource.NewRow();
                                            // A member field is written only when the matching
                                            // column exists after trimming; otherwise that cell
                                            // stays empty.
                                            if (_DtSource.Columns.Contains(_ValueMember))
                                            {
                                                // The literal token "NULL" in the configuration
                                                // becomes an empty value. In this merge the first
                                                // field of each member is the display text and the
                                                // second is the value.
                                                dr[_ValueMember] = row[1] == "NULL" ? "" : row[1];
                                            }
                                            if (_DtSource.Columns.Contains(_DisplayMember))
                                            {
                                                dr[_DisplayMember] = row[0] == "NULL" ? "" : row[0];
                                            }
                                            _DtSource.Rows.InsertAt(dr, 0);
                                        }
                                    }

                                    //风险估测中需要的数据代码
                                    if (requestID == 2)
                                    {
                                        // Request 2 records every row's value from column
                                        // _percentSource[1] as a percent trigger and keeps a copy
                                        // of the table in _PercentDT.
                                        foreach (DataRow dr in _DtSource.Rows)
                                        {
                                            _FundRiskParamIDS.Add(dr[_percentSource[1]].ToString());
                                        }
                                        _PercentDT = _DtSource.Copy();
                                    }


                                    // Runs synchronously on the UI thread while _SourceLock is
                                    // still held by this reply thread.
                                    this.Invoke(new Action(() =>
                                    {
                                         _Existent = false;
                                        this.SelectedIndex = -1;
                                        _Existent = true;
                                        _AllowUpdate = false;
                                        this.DisplayMember = _DisplayMember;
                                        this.ValueMember = _ValueMember;
                                        //下拉框初始化的要求而设置的，当数据源为null时，下拉框中就没有items集合，
                                        //当数据绑定后就可以通过items集合来设置默认行了
                                        if (_Business == "Kn_Dictionary.SelectRangeValueRight")
                                        {
                                            DataRow dr = _DtSource.NewRow();
                                            dr["FundRiskParamID"] = "0";
                                            dr["FundRiskParamName"] = "无预先条件";
                                            _DtSource.Rows.InsertAt(dr, 0);
                                        }
                                        DataSource = _DtSource;
                                        // The first item is selected before SetExcludeValue
                                        // rebinds to a filtered copy, all while updates are
                                        // suppressed.
                                        if (Items.Count > 0)
                                            this.SelectedIndex = 0;
                                        SetExcludeValue(_ExcludeValue);
                                        // From here the steps match OnHandleCreated: a stored
                                        // default wins, otherwise the first item, and linkage is
                                        // fired explicitly.
                                        _AllowUpdate = true;
                                        if (_DefaultValue != null)
                                        {
                                            this.SelectedValue = _DefaultValue;
                                            OnSelectedValueChanged(new EventArgs());
                                        }
                                        else
                                        {
                                            if (Items.Count > 0)
                                                this.SelectedIndex = 0;
                                            OnSelectedValueChanged(new EventArgs());
                                        }

                                        // An UpdateData reply ends on the first item, even if a
                                        // default was selected just above.
                                        if (requestID == 1)
                                        {
                                            if (Items.Count > 0)
                                                this.SelectedIndex = 0;
                                        }
                                    }));
                                 }
                                }
                                break;
                            case SqlExModule.File:

                                break;
                        }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            });
            // A background thread does not keep the process alive after the forms close.
            thread.IsBackground = true;
            thread.Start();
            threads.Add(thread);
        }

        /// <summary>
        /// 设置下拉框的数据，主数据为空时使用备份数据
        /// </summary>
        /// <param name="business">说明：主数据的业务号</param>
        /// <param name="pareSource">说明：备份数据的业务号</param>
        /// <param name="paramList">说明：参数字段</param>
        /// <param name="fieldValue">说明：字段的值</param>
        public void SetDataSource(string business,string pareSource, List<string> paramList, Dictionary<string, string> fieldValue)
        {
            // Setting _IsSpare is what lets a request-4 reply be bound. Unlike the other overload,
            // fieldValue is not stored in _FieldValue.
            _IsSpare = true;
            _Business = business;
            _SpareSerNum = pareSource;
            _Params = paramList;
            _DataSuccess = false;
            _ParamList.Clear();
            // Each call adds another subscription of the same handler; it only marks quote keys as
            // handled, so the repeats change nothing.
            this.KeyPress += new KeyPressEventHandler(Kn_ComBox_KeyPress);
            //参数列表形成
            if (paramList != null)
            {
                foreach (string str in paramList)
                {
                    // Dictionary.Add throws on a repeated parameter name, which aborts the call
                    // before any request is queued.
                    _ParamList.Add(str, Kn_DataConstant._FieldNameMap.GetFieldType(str));
                }
            }

            //先获取备份数据
            Kn_QueueCore.EnqueueSingle(pareSource, _ParamList, fieldValue, this, SqlExModule.DataBase, 3);
            //获取业务号主数据
            Kn_QueueCore.EnqueueSingle(_Business, _ParamList, fieldValue, this, SqlExModule.DataBase, 4);
        }

        /// <summary>
        /// 设置下拉框的数据
        /// </summary>
        /// <param name="business">说明：数据的业务号</param>
        /// <param name="fieldValue">说明：字段的值</param>
        public void SetDataSource(string business, List<string> paramList, Dictionary<string, string> fieldValue)
        {
            _Business = business;
            _Params = paramList;
            _FieldValue = fieldValue;
            _DataSuccess = false;
            _ParamList.Clear();
            this.KeyPress += new KeyPressEventHandler(Kn_ComBox_KeyPress);
            //参数列表形成
            if (paramList != null)
            {
                foreach (string str in paramList)
                {
                    _ParamList.Add(str, Kn_DataConstant._FieldNameMap.GetFieldType(str));
                }
            }
            // The request is queued after a 100 ms delay from a background thread. _Business and
            // _ParamList are read when it runs, so a second call within that time sends the newer
            // values for both requests, while each keeps its own fieldValue. The reply uses ID 0.
            Thread thread = new Thread(() =>
            {
                Thread.Sleep(100);
                Kn_QueueCore.EnqueueSingle(_Business, _ParamList, fieldValue, this, SqlExModule.DataBase, 0);
            });
            thread.IsBackground = true;
            thread.Start();
        }
        /// <summary>
        /// 页面显示下拉框内容时，将下拉框设置为不可点击，以便给予数据库执行相应的查询时间
        /// </summary>
        /// <param name="business"></param>
        /// <param name="paramList"></param>
        public void SetEnabled(string business, List<string> paramList)
        {
            // This local dictionary shadows the field, so the parameters kept for UpdateData are
            // not touched; the reply is request 5.
            Dictionary<string, Type> _ParamList = new Dictionary<string, Type>();
            //参数列表形成
            if (paramList != null)
            {
                foreach (string str in paramList)
                {
                    _ParamList.Add(str, Kn_DataConstant._FieldNameMap.GetFieldType(str));
                }
            }
            Kn_QueueCore.EnqueueSingle(business, _ParamList, null, this, SqlExModule.DataBase, 5);
        }
        /// <summary>
        /// 设置下拉框的值
        /// </summary>
        public void SetValue(string business)
        {
            // Request 6 is sent without parameters; its reply only stores a default value.
            Kn_QueueCore.EnqueueSingle(business, null, null, this, SqlExModule.DataBase, 6);
        }

        /// <summary>
        /// 说明:设置下拉框需要排除的值
        /// 格式:1001
        /// </summary>
        /// <param name="excludeVlaue">排除的限制种类</param>
        public void SetExcludeValue(string excludeVlaue)
        {
            // An empty string returns without rebinding. The internal exclusion in
            // OnSelectedValueChanged passes GetRealityValue here, so with no selection the target
            // list stays as it is.
            if (excludeVlaue == string.Empty) return;
            //赋值
            _ExcludeValue = excludeVlaue;
            // Filtering always starts from a copy of the full _DtSource, so exclusions do not
            // stack: excluding "1001" and then "1002" leaves 1001 in the list and removes only
            // 1002.
            DataTable dtNew = _DtSource.Copy();
            DataSource = null;
            // Builds an equality filter on the value column with single quotes doubled, e.g. a
            // value a'b gives ValueColumn='a''b'.
            DataRow[] rows = dtNew.Select(_ValueMember + "='" + (_ExcludeValue ?? string.Empty).Replace("'", "''") + "'");
            for (int i = 0; i < rows.Count(); i++)
            {
                dtNew.Rows.Remove(rows[i]);
            }
            // Updates are suppressed during the rebind and set back to true afterwards, whatever
            // their value was when this method was called.
            _AllowUpdate = false;
            DisplayMember = _DisplayMember;
            ValueMember = _ValueMember;
            DataSource = dtNew;
            _AllowUpdate = true;
        }

        /// <summary>
        /// 设置下拉框的默认值 联动配置 按值显示配置.
        /// </summary>
        /// <param name="defaultMember">类型文本串如:文本1|1001,文本2|1002</param>
        /// <param name="linkage">类型文本串如:Control1|1001,Control2|1002</param>
        /// <param name="percentSource">需要显示百分号的值，以|分隔</param>
        public void SetArray(string defaultMember, string linkage, string percentSource)
        {
            // The language only chooses the resource set used for the label font name; any other
            // language leaves _Resource as it was.
            if (Kn_DataMemory._Config.Language == KN_Language.Chinese)
            {
                _Resource = new ComponentResourceManager(typeof(Properties.Resource_Chinese));
                LorsaTra.DevExpressLocalizerHelper.SetSimpleChinese();
            }
            else if (Kn_DataMemory._Config.Language == KN_Language.English)
            {
                _Resource = new System.ComponentModel.ComponentResourceManager(typeof(Properties.Resource_English));
            }
            // Each parsed linkage entry is used with element 0 as a control name or "this" and
            // element 1 as the field spec passed to Kn_CombCmd.ReplaceFieldValue.
            _Linkage = Kn_CombCmd.AnalyticComBoxParam(linkage);
            // Any percent values configured here turn on the percent handling in
            // OnSelectedValueChanged, even before a request-2 reply arrives.
            if (percentSource != string.Empty)
            {
                string[] percentParam = percentSource.Split('|');
                foreach (string percent in percentParam)
                {
                    _FundRiskParamIDS.Add(percent);
                }
                _PercentDT = new DataTable();
            }
          // Call order matters here: if SetDataSource ran first, _Business is set and these
          // members are merged into each fetched list; otherwise they become the whole static list
          // below.
          _DefaultMember = Kn_CombCmd.AnalyticComBoxParam(defaultMember);
            // Without a business, the default members form the whole list. Here the first field is
            // displayed and the second is the value, the same order used when default
            // members are merged into fetched data.
            if (_Business == string.Empty)
            {
                // The static list uses the literal column names DisplayMember and ValueMember
                // rather than _DisplayMember and _ValueMember.
                DataTable dt = new DataTable();
                dt.Columns.Add("DisplayMember");
                dt.Columns.Add("ValueMember");
                for (int i = 0; i <_DefaultMember.Count(); i++)
                {
                    DataRow dr = dt.NewRow();
                    dr["DisplayMember"] = _DefaultMember[i][0];
                    dr["ValueMember"] = _DefaultMember[i][1];
                    dt.Rows.Add(dr);
                }
                this.DisplayMember = "DisplayMember";
                this.ValueMember = "ValueMember";
                DataSource = dt;
            }
        }

        /// <summary>
        /// 下拉框的选中值改变事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectedValueChanged(EventArgs e)
        {
            try
            {
                // _ColName is a semicolon-separated list of control names; every one that is a
                // Kn_TextBox gets its _Default prefix followed by the selected value. A name not
                // found on the form raises, and handling ends in the catch below.
                if (_ColName!=string.Empty)
                {
                    string[] colNames = _ColName.Split(';');
                    for (int i = 0; i < colNames.Count(); i++)
                    {
                        Form fr = FindForm();
                        if (fr.Controls.Find(colNames[i], true)[0] is Kn_TextBox)
                        {
                            Kn_TextBox tbx = (Kn_TextBox)fr.Controls.Find(colNames[i], true)[0];
                            tbx.Text = tbx._Default+SelectedValue; 
                        }
                    }
                }
                //基金风险估测中用到的百分号的处理
                if (_FundRiskParamIDS.Count != 0)
                {
                    if (SelectedValue != null)
                    {
                        int alter = 0;
                        Kn_TextBox tbxBeginValue = (Kn_TextBox)FindForm().Controls.Find("BeginValue", true)[0];
                        Kn_TextBox tbxEndValue = (Kn_TextBox)FindForm().Controls.Find("EndValue", true)[0];
                        Kn_ComBox cmbSubAccount = (Kn_ComBox)FindForm().Controls.Find("SubAccount", true)[0];

                        // "0" disables both range boxes; any other value enables them only while
                        // SubAccount is enabled.
                        if (SelectedValue.ToString() == "0")
                        {
                            tbxBeginValue.Enabled = false;
                            tbxEndValue.Enabled = false;
                        }
                        else
                        {
                            if (cmbSubAccount.Enabled)
                            {
                                tbxBeginValue.Enabled = true;
                                tbxEndValue.Enabled = true;
                            }
                            else
                            {
                                tbxBeginValue.Enabled = false;
                                tbxEndValue.Enabled = false;
                            }
                        }

                        // For a trigger value a "%" label is placed right of each control named in
                        // _PercentLocationCon. A control at (100, 40) with width 80 gets a label
                        // at (182, 43), named after the control plus a running counter, e.g.
                        // ExpiryDate0 and then EndValue1.
                        if (_FundRiskParamIDS.Contains(SelectedValue.ToString()))
                        {
                            // The list of generated labels is reset before new ones are added.
                            // Labels from a previous percent selection are removed first.
                            foreach (string oldName in _ConName)
                            {
                                Control[] oldLabels = FindForm().Controls.Find(oldName, true);
                                // Generated labels are added to the form's own Controls
                                // collection, so removing them from there finds them.
                                if (oldLabels.Count() != 0)
                                    FindForm().Controls.Remove(oldLabels[0]);
                            }
                            _ConName.Clear();
                            string[] locationCon = _PercentLocationCon.Split('|');
                            foreach (string con in locationCon)
                            {
                                int x = 0;
                                int y = 0;
                                Control[] con1 = FindForm().Controls.Find(con, true);
                                if (con1.Count() != 0)
                                {
                                    Control conTxt = FindForm().Controls.Find(con, true)[0];
                                    x = conTxt.Location.X + conTxt.Width + 2;
                                    y = conTxt.Location.Y + 3;
                                }
                                // A location control that was not found leaves (0, 0), and no
                                // label is made for it.
                                if (x == 0 && y == 0)
                                    continue;
                                Label lab = new Label();
                                lab.Name = con + (alter++);
                                _ConName.Add(lab.Name);
                                lab.Text = "%";
                                lab.Font = Kn_FuncCenter.GetFont(_Resource.GetString("Kn_YaHei"), 9, false, false, false, false);
                                lab.Location = new Point(x, y);
                                FindForm().Controls.Add(lab);
                            }
                            //当为“无前置条件时”，_PercentVisible后面的控件不可见
                            if (_PercentVisible != string.Empty)
                            {
                                Form fr1 = FindForm();
                                string[] visible = _PercentVisible.Split('|');
                                foreach (string percent in visible)
                                {
                                    Control con = fr1.Controls.Find(percent, true)[0];
                                    con.Visible = false;
                                }
                            }
                        }
                        else
                        {
                            //当转换为其他下拉框时必须控件动态生成的控件
                            foreach (string str in _ConName)
                            {
                                Control[] con1 = FindForm().Controls.Find(str, true);
                                if (con1.Count() != 0)
                                {
                                    Control con = FindForm().Controls.Find(str, true)[0];
                                    FindForm().Controls.Remove(con);
                                }
                                if (_PercentVisible != string.Empty)
                                {
                                    Form fr = FindForm();
                                    string[] visible = _PercentVisible.Split('|');
                                    foreach (string percent in visible)
                                    {
                                        Control con = fr.Controls.Find(percent, true)[0];
                                        con.Visible = true;
                                    }
                                }
                            }
                        }
                    }
                }
                // Everything below runs only for selection changes that do not come from
                // rebinding.
                if (!_AllowUpdate) return;

                // Each entry reads "value|ControlName", and the named control must be a
                // Kn_ComView. An entry with fewer than two parts ends the whole handler, so
                // linkage and internal exclusion are skipped too.
                if (_ExcludeRate != string.Empty)
                {
                    string[] exclu = _ExcludeRate.Split(';');
                    foreach (string str in exclu)
                    {
                        string[] exc = str.Split('|');
                        if (exc.Count() < 2) return;
                        Form fm = FindForm();
                        Control con = fm.Controls.Find(exc[1], true)[0];
                        Kn_ComView combox = (Kn_ComView)con;
                        DataTable dt = (DataTable)DataSource;
                        if (dt.Rows.Count!=0)
                        {
                            combox.SetExcludeRow(SelectedValue.ToString(), exc[0]);
                        }
                    }
                }
                // With no linkage configured the handler returns here, which also skips the
                // _ExcludeField step below.
                if (_Linkage.Count() == 0) return;
                //设置显示关联
                foreach (string[] link in _Linkage)
                {
                    //主要处理取模板的编辑界面，取自增ID：格式:Kn_ComBox.SelectedValueChanged||ControlName|KeyWord;
                    Form fr = FindForm();
                    if (fr == null) return;

                    // The entry "this" makes the form itself the target: it must be a Kn_EditForm,
                    // which is cleared and reloaded with link[1] set to this combo's value.
                    if (link[0].Equals("this"))
                    {
                        //kn_EditFrom特有方法
                        Kn_EditForm editFrom = (Kn_EditForm)FindForm();
                        Dictionary<string, string> fieldsValue = new Dictionary<string, string>();
                        fieldsValue.Add(link[1], GetRealityValue());
                        editFrom.ClearControlValue();
                        editFrom.GetBusinessData(fieldsValue);
                        continue;
                    }
                    Control con = fr.Controls.Find(link[0], true)[0];
                    if (con is Kn_ComBox)
                    {
                        Kn_ComBox combox = (Kn_ComBox)con;

                        string value = string.Empty;
                        // See _Existent: during a selection reset the placeholder separator is
                        // sent instead of a value.
                        if (_Existent)
                        {
                            value = GetRealityValue();
                        }
                        else
                        {
                            value = Kn_DataMemory._ParamSplitChar4;
                        }

                        Dictionary<string, string> dicValue = Kn_CombCmd.ReplaceFieldValue(link[1], value, combox._Business);
                        // When the target has an org field, it is added once to the target's
                        // parameters. The text of FundAccount is sent under it, plus FuturesID's
                        // selected value if that combo is bound and the key is not already
                        // present; both controls must exist on the form.
                        if (combox._OrgIDfield != string.Empty)
                        {
                            if (!combox._Params.Contains(combox._OrgIDfield))
                            {
                                combox._Params.Add(combox._OrgIDfield);
                            }
                            Kn_ComBox cmboux1 = (Kn_ComBox)fr.Controls.Find("FundAccount", true)[0];
                            Kn_ComBox cmboux2 = (Kn_ComBox)fr.Controls.Find("FuturesID", true)[0];
                            dicValue.Add(combox._OrgIDfield, cmboux1.Text);
                            if (!dicValue.Keys.Contains("FuturesID"))
                            {
                                if (cmboux2.DataSource != null)
                                    dicValue.Add("FuturesID", cmboux2.SelectedValue.ToString());
                            }
                        }
                        // A target that has a spare business reloads through the spare-and-primary
                        // overload, otherwise through the single-request overload; either way it
                        // reloads asynchronously.
                        if (combox._SpareSerNum != string.Empty)
                        {
                            combox.SetDataSource(Kn_CombCmd.GetBusinessNumberNotSplit(combox._Business), combox._SpareSerNum, combox._Params, dicValue);
                        }
                        else
                        {
                            combox.SetDataSource(Kn_CombCmd.GetBusinessNumberNotSplit(combox._Business), combox._Params, dicValue);
                        }
                        continue;
                    }
                    // Grid and tree targets get their own reload calls; a control of any other
                    // type is skipped.
                    if (con is Kn_ComView)
                    {
                        Kn_ComView combox = (Kn_ComView)con;
                        Dictionary<string, string> dicValue = Kn_CombCmd.ReplaceFieldValue(link[1], GetRealityValue(), combox._GridSource);
                        combox.SetGridView(Kn_CombCmd.GetBusinessNumberNotSplit(combox._GridSource), combox._GridParams, dicValue);
                        continue;
                    }
                    if (con is Kn_TreeView)
                    {
                        Kn_TreeView combox = (Kn_TreeView)con;
                        Dictionary<string, string> dicValue = Kn_CombCmd.ReplaceFieldValue(link[1], GetRealityValue(), combox._Business);
                        combox.SetCheck(Kn_CombCmd.GetBusinessNumberNotSplit(combox._OperMenuRightSource), combox._Params, dicValue);
                        continue;
                    }
                }
                //内部排除联动
                if (_ExcludeField != string.Empty)
                {
                    // Each named Kn_ComBox is rebound without the row equal to this combo's value,
                    // so two combos set up this way cannot both show the same choice.
                    string[] excludeParm = _ExcludeField.Split(';');
                    foreach (string str in excludeParm)
                    {
                        Form fr = FindForm();
                        Control con = fr.Controls.Find(str, true)[0];
                        if (con is Kn_ComBox)
                        {
                            Kn_ComBox comboBox = (Kn_ComBox)con;
                            DataTable dt = (DataTable)comboBox.DataSource;
                            comboBox.SetExcludeValue(GetRealityValue());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Missing controls, failed casts and duplicate keys all end up here, and any steps
                // left in the handler are skipped.
                Console.WriteLine(ex.StackTrace.ToString());
            }
        }

        #endregion

        #region Kn_IDataSync 成员

        /// <summary>
        /// 基金风险估测中例外百分号取后台数据列表赋值
        /// </summary>
        /// <param name="business"></param>
        public void GetDisplayPercent(string business)
        {
            // The business string must be "number|column"; the number is queued as request 2, and
            // the column is read from the reply.
            _percentSource = business.Split('|');
            Kn_QueueCore.EnqueueSingle(_percentSource[0], null, null, this, SqlExModule.DataBase, 2);
        }

        /// <summary>
        /// 更新数据的接口
        /// </summary>
        /// <param name="fieldValue"></param>
        public void UpdateData(Dictionary<string, string> fieldValue)
        {
            // Reuses the business and parameter types stored by the last SetDataSource; the reply
            // (ID 1) rebinds and ends on the first item.
            Kn_QueueCore.EnqueueSingle(_Business, _ParamList, fieldValue, this, SqlExModule.DataBase, 1);
        }

        #endregion
        /// <summary>
        /// 设置组合框参数
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Kn_ComBox
            // 
            this.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            //以下属性为了解决乱码添加 否者会乱码
            this.Font = new System.Drawing.Font(_Resource.GetString("Kn_YaHei"), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Size = new System.Drawing.Size(121, 20);
            this.ResumeLayout(false);

        }
    
        /// <summary>
        /// 下拉框中的键盘事件，屏蔽'
        /// </summary>
        private void Kn_ComBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallowing typed single quotes matches the quote removal in GetRealityValue.
            if (e.KeyChar == '\'')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// 数据加载完成
        /// </summary>
        /// <returns></returns>
        public bool DataSuccess()
        {
            // False from a SetDataSource call until a list reply is processed; request 5 and 6
            // replies do not change it.
            return _DataSuccess;
        }
        public bool IsDestroyed()
        {
            return false;
        }
    }
}
