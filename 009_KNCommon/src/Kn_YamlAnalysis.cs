/*
 * Loads an encrypted form-definition file, decrypts it to YAML text and fills a Kn_EditFormDefine
 * from its top-level keys. AnalysisEditYaml reads the file, passes the Base64 text to
 * DecodeString, and parses the first YAML document. It hands the field, button and submit/verify
 * sections to VerifyField, VerifyButton and SetDictionary. DecodeString swallows its own errors
 * and returns an empty string, so a decryption failure surfaces only when parsing fails in
 * AnalysisEditYaml.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using YamlDotNet.Core;
using YamlDotNet.RepresentationModel;

namespace KN_Common
{
    public static partial class Kn_YamlAnalysis
    {
        /// <summary>
        /// Reverses a Base64-wrapped DES encryption. The decoded input length must be a multiple of
        /// the eight-byte block, since it is decrypted with the .NET defaults of CBC mode and PKCS7
        /// padding, and the output is read back as UTF-8.
        /// </summary>
        public static string DecodeString(string src)
        {
            try
            {
                String szKey = "YOUR_DECRYPTION_KEY_HERE", szResult = "";//默认密钥
                byte[] rgbIV = {
                    //默认向量
                    0x12, 0x34, 0x56, 0x78, 0x90, 0xAB,
                    0xCD, 0xEF
                };

                // DES takes an eight-byte key, so only the first eight characters of the key
                // string are encoded.
                byte[] byteskey = Encoding.UTF8.GetBytes(szKey.Substring(0, 8)),
                    bytesIV = rgbIV,
                    inputByteArray = Convert.FromBase64String(src);
                DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream,
                    DES.CreateDecryptor(byteskey, bytesIV),
                    CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                // Processes the last block and strips its padding; without this call the final
                // block stays buffered and the result is truncated. A wrong key or corrupted input
                // fails here with a padding error.
                cStream.FlushFinalBlock();
                szResult = Encoding.UTF8.GetString(mStream.ToArray());

                return szResult;
            }
            catch (Exception ex)
            {
                // Any failure, such as bad Base64 or bad padding, is written to stderr and turned
                // into an empty string instead of an exception.
                Console.Error.WriteLine(ex.ToString());
                return "";
            }
        }

        private static string GetFormYaml(string filePath)
        {
            return string.Empty;
        }

        /// <summary>
        /// On failure errorMsg is set and the returned object keeps whatever was filled before the
        /// error. On success errorMsg is left untouched, so callers must clear it beforehand.
        /// </summary>
        public static Kn_EditFormDefine AnalysisEditYaml(string namespaceName, string className, string bussinessType, ref string errorMsg)
        {
            Kn_EditFormDefine ketfd = new Kn_EditFormDefine();
            try
            {
                // The path is relative to the working directory: namespace A, class B and type C
                // read .\DefineFile\A\B\C.txt, and a missing file throws into the catch below.
                string src = File.ReadAllText(@".\DefineFile\" + namespaceName + @"\" + className + @"\" + bussinessType + ".txt");
                string yaml = DecodeString(src);

                StringReader reader = new StringReader(yaml);

                YamlStream yaml1 = new YamlStream();
                yaml1.Load(reader);
                // Only the first document is read, and the cast throws if its root is not a
                // mapping. Empty text from a failed decryption yields no document, so this lookup
                // throws and the file is reported as unrecognised.
                YamlMappingNode node = (YamlMappingNode)yaml1.Documents[0].RootNode;
                // Keys not listed below are ignored, and values are stored as text without
                // conversion, so formWidth stays a string.
                foreach (var entry in node.Children)
                {
                    switch (entry.Key.ToString())
                    {
                        case "formText":
                            ketfd.FormText = entry.Value.ToString();
                            break;
                        case "formWidth":
                            ketfd.FormWidth = entry.Value.ToString();
                            break;
                        case "formHeight":
                            ketfd.FormHeight = entry.Value.ToString();
                            break;
                        case "colNum":
                            ketfd.ColNum = entry.Value.ToString();
                            break;
                        case "ToDisable":
                            ketfd.ToDisable = entry.Value.ToString();
                            break;
                        case "updateData":
                            string str1 = entry.Value.ToString();
                            ketfd.UpdateData = str1;
                            break;
                        case "firstMsg":
                            ketfd.FirstMsg = entry.Value.ToString();
                            break;
                        case "actionMsg":
                            string str2 = entry.Value.ToString();
                            ketfd.ActionMsg = str2;
                            break;
                        case "submitBtn":
                            ketfd.SubmitBtn = entry.Value.ToString();
                            break;
                        case "submitLocation":
                            ketfd.SubmitLocation = entry.Value.ToString();
                            break;
                        case "submitSize":
                            ketfd.SubmitSize = entry.Value.ToString();
                            break;
                        case "exitBtn":
                            ketfd.ExitBtn = entry.Value.ToString();
                            break;
                        case "exitLocation":
                            ketfd.ExitLocation = entry.Value.ToString();
                            break;
                        case "exitSize":
                            ketfd.ExitSize = entry.Value.ToString();
                            break;
                        case "source":
                            ketfd.Source = entry.Value.ToString();
                            break;
                            case "params":
                                // Splitting keeps empty entries, so "a;b;" yields a, b and an
                                // empty string.
                                ketfd.ParamsList = entry.Value.ToString().Split(';').ToList();
                                break;
                        case "field":
                            // These helpers get the whole root node along with the current entry.
                            VerifyField(ketfd, node, entry);
                            break;
                        case "button":
                            VerifyButton(ketfd, node, entry);
                            break;
                        case "verifyGlobal":
                            // The same helper handles five sections, told apart by the tag string
                            // passed last.
                            SetDictionary(ketfd, node, entry, "Verify");
                            break;
                        case "combSubmit":
                            SetDictionary(ketfd, node, entry, "Comb");
                            break;
                        case "loopSubmit":
                            SetDictionary(ketfd, node, entry, "Loop");
                            break;
                        case "independenceSubmit":
                            SetDictionary(ketfd, node, entry, "Independence");
                            break;
                        case "appointNumSubmit":
                            SetDictionary(ketfd, node, entry, "AppointNum");
                            break;
                    }
                }
            }
            catch (Exception)
            {
                errorMsg = "定义文件不可被识别";
            }

            return ketfd;
        }
    }
}
