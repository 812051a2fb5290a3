/*
 * Shows a row of radio buttons built from a key-to-text dictionary and reports the key of the
 * checked one. The constructor picks the language resources, SetDataSource creates one button per
 * key and names it by that key, and GetRealityValue and SetRealityValue find those buttons again
 * by name, so SetDataSource must run before either of them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using KN_Common;
using KN_FormModel.Properties;

namespace KN_FormModel
{
    public partial class Kn_RadioButtonGroup : UserControl, Kn_IControl
    {
        /// <summary>
        /// 多语言资源文件
        /// </summary>
        private System.ComponentModel.ComponentResourceManager _Resource = null; 

        /// <summary>
        /// Key-to-text pairs from the last SetDataSource call; each key is also the Name of its
        /// radio button.
        /// </summary>
        private Dictionary<string, string> _KeyValue = new Dictionary<string, string>();
        public Kn_RadioButtonGroup()
        {

            // For any language other than Chinese or English no resource manager is created and
            // _Resource stays null.
            if(Kn_DataMemory._Config.Language == KN_Language.Chinese)
            {
                _Resource = new System.ComponentModel.ComponentResourceManager(typeof(KN_FormModel.Properties.Resource_Chinese));
                LorsaTra.DevExpressLocalizerHelper.SetSimpleChinese();
            }
            else if ( Kn_DataMemory._Config.Language == KN_Language.English)
            {
                _Resource = new System.ComponentModel.ComponentResourceManager(typeof(KN_FormModel.Properties.Resource_English));
            }
            InitializeComponent();
        }


        /// <summary>
        /// Adds one button per entry, 80 px apart starting at x=10, so three entries sit at x=10,
        /// 90 and 170. The buttons share this control as parent, so checking one unchecks the
        /// others. The first button is checked by default, and an empty dictionary leaves nothing
        /// checked.
        /// </summary>
        public void SetDataSource(Dictionary<string,string> fieldValue)
        {
            int x = 10;


            _KeyValue = fieldValue;

            RadioButton first = null;

            foreach(var info in fieldValue)
            {
                RadioButton rbtn = new RadioButton();
                if (first == null) first = rbtn;
                rbtn.Name = info.Key;
                rbtn.Text = info.Value;

                rbtn.Font = Kn_FuncCenter.GetFont(_Resource.GetString("Kn_YaHei"), 9f);

                this.Controls.Add(rbtn);
                rbtn.Location = new Point(x, 0);
                rbtn.AutoSize = true;

                x += 80;
            }

            if (first != null) first.Checked = true;
        }

        /// <summary>
        /// 获取实际值
        /// </summary>
        /// <returns></returns>
        public string GetRealityValue()
        {
            string result = string.Empty;
            // Returns the key of the checked button in dictionary order, or an empty string when
            // none is checked; a key with no matching control makes the [0] index throw.
            foreach(var info in _KeyValue)
            {
                RadioButton rb = (RadioButton)this.Controls.Find(info.Key, true)[0];

                if (rb.Checked)
                {
                    result = rb.Name;
                    break;
                }

            }

            return result;
        }

        /// <summary>
        /// 设置真实值
        /// </summary>
        /// <returns></returns>
        public void SetRealityValue(object value)
        {
            if (value == null || value.ToString() == string.Empty) return;

            // The body runs at most once, and only if _KeyValue has entries; it checks the button
            // whose Name equals value's text.
            foreach (var info in _KeyValue)
            {
                RadioButton rb = (RadioButton)this.Controls.Find(value.ToString(), true)[0];
                rb.Checked = true;
                break;
            }
        }


        public string GetKeyRealityValue()
        {

            return string.Empty;
           
        }

        public void UpdateData(Dictionary<string, string> fieldValue)
        {
        }

        public bool DataSuccess()
        {
            return true;
        }

    }
}
