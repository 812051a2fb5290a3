/*
 * Reads a data-form definition file into a Kn_DataFormDefine and turns YAML mapping nodes into
 * string dictionaries. AnalysisDataYaml loads the file, passes its text through DecodeString and
 * parses the first YAML document. It then copies each known top-level key into the definition.
 * GetChildren and GetValues build the two-level and flat maps used for fields and panels.
 * VerifyField, VerifyButton and SetDictionary use the same helpers to fill the edit-form
 * definition.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using YamlDotNet.RepresentationModel;

namespace KN_Common
{
    public static partial class Kn_YamlAnalysis
    {
        /// <summary>
        /// 解析数据窗体定义文件 .\DefineFile\命名空间\类名.txt
        /// </summary>
        public static Kn_DataFormDefine AnalysisDataYaml(string namespaceName, string className, ref string errorMsg)
        {
            Kn_DataFormDefine kdfd = new Kn_DataFormDefine();
            try
            {
                // The path is relative to the process's current directory: namespace "A" and class
                // "B" give .\DefineFile\A\B.txt.
                string src = File.ReadAllText(@".\DefineFile\" + namespaceName + @"\" + className + ".txt");
                string yaml = DecodeString(src);

                StringReader reader = new StringReader(yaml);

                YamlStream yaml1 = new YamlStream();
                yaml1.Load(reader);
                // The first document's root must be a mapping; anything else fails the cast and
                // ends in the catch.
                YamlMappingNode node = (YamlMappingNode)yaml1.Documents[0].RootNode;
                foreach (var entry in node.Children)
                {
                    // Keys match case-sensitively, and any key not listed below is skipped.
                    switch (entry.Key.ToString())
                    {
                        case "formText":
                            kdfd.FormText = entry.Value.ToString();
                            break;
                        case "formWidth":
                            kdfd.FormWidth = entry.Value.ToString();
                            break;
                        case "formHeight":
                            kdfd.FormHeight = entry.Value.ToString();
                            break;
                        case "source":
                            kdfd.Source = entry.Value.ToString();
                            break;
                        case "firstSource":
                            kdfd.FirstSource = entry.Value.ToString();
                            break;
                        case "structSource":
                            kdfd.StructSource = entry.Value.ToString();
                            break;
                        case "params":
                            // No trimming is done, and an empty value still gives a list holding
                            // one empty string.
                            kdfd.ParamsList = entry.Value.ToString().Split(';').ToList();
                            break;
                        case "checkBox":
                            kdfd.CheckBox = entry.Value.ToString();
                            break;
                        case "btnSaveVisible":
                            kdfd.BtnSaveVisible = entry.Value.ToString();
                            break;
                        case "visibleBtn":
                            kdfd.VisibleBtn = entry.Value.ToString();
                            break;
                        case "filterRow":
                            kdfd.FilterRow = entry.Value.ToString();
                            break;
                        case "mainText":
                            kdfd.MainText = entry.Value.ToString();
                            break;
                        case "fields":
                            kdfd.Fields = GetChildren(entry.Value);
                            break;
                        case "buttonPanel":
                            kdfd.ButtonPanel = GetChildren(entry.Value);
                            break;
                        case "filterPanel":
                            kdfd.FilterPanel = GetChildren(entry.Value);
                            break;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure sets this message, whether a missing file, bad YAML or a wrong node
                // shape. errorMsg is not touched on success. The definition is returned either
                // way, holding whatever was filled before the failure.
                errorMsg = "定义文件不可被识别";
            }

            return kdfd;
        }

        /// <summary>
        /// 字段定义
        /// </summary>
        private static void VerifyField(Kn_EditFormDefine ketfd, YamlMappingNode node, KeyValuePair<YamlNode, YamlNode> entry)
        {
            ketfd.Field = GetChildren(entry.Value);
        }

        /// <summary>
        /// 按钮定义
        /// </summary>
        private static void VerifyButton(Kn_EditFormDefine ketfd, YamlMappingNode node, KeyValuePair<YamlNode, YamlNode> entry)
        {
            ketfd.Button = GetChildren(entry.Value);
        }

        /// <summary>
        /// 全局验证与提交方式：Verify、Comb、Loop、Independence、AppointNum
        /// </summary>
        private static void SetDictionary(Kn_EditFormDefine ketfd, YamlMappingNode node, KeyValuePair<YamlNode, YamlNode> entry, string type)
        {
            // type picks the target. Verify keeps the two-level shape, and the four submit kinds
            // get flat key-value maps. Any other type changes nothing.
            switch (type)
            {
                case "Verify":
                    ketfd.VerifyGlobal = GetChildren(entry.Value);
                    break;
                case "Comb":
                    ketfd.CombSubmit = GetValues(entry.Value);
                    break;
                case "Loop":
                    ketfd.LoopSubmit = GetValues(entry.Value);
                    break;
                case "Independence":
                    ketfd.IndependenceSubmit = GetValues(entry.Value);
                    break;
                case "AppointNum":
                    ketfd.AppointNumSubmit = GetValues(entry.Value);
                    break;
            }
        }

        //名称 → 键值
        private static Dictionary<string, Dictionary<string, string>> GetChildren(YamlNode value)
        {
            Dictionary<string, Dictionary<string, string>> dic = new Dictionary<string, Dictionary<string, string>>();
            // Each child value must itself be a mapping; a scalar or list there makes the cast
            // throw.
            foreach (var child in ((YamlMappingNode)value).Children)
            {
                dic.Add(child.Key.ToString(), GetValues(child.Value));
            }
            return dic;
        }

        //键 → 值
        private static Dictionary<string, string> GetValues(YamlNode value)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (var child in ((YamlMappingNode)value).Children)
            {
                // Values are stored as their node's text; nested nodes are not walked into.
                dic.Add(child.Key.ToString(), child.Value.ToString());
            }
            return dic;
        }
    }
}
