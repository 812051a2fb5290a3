/*
 * Generic XML read and write via XmlSerializer. Writing creates any missing folder, overwrites the
 * file and uses indented output in the encoding from FuncHelper.getEncoding. Reading lets the
 * serializer detect the encoding from the file. A type written with one T must be read back with
 * the same T.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace LorsaTra
{
    /// <summary>
    /// 配置文件的XML序列化助手：各插件的配置类都通过它读写
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// 把对象序列化到XML文件（文件不存在则创建，存在则覆盖），编码取资源 Encoding
        /// </summary>
        public static void XmlSerializeToFile<T>(T o, string path)
        {
            // Backslashes become forward slashes before the folder is taken; a bare file name
            // yields an empty folder, so nothing is created and the file goes to the current
            // directory.
            string dir = Path.GetDirectoryName(path.Replace('\\', '/'));
            if (!string.IsNullOrEmpty(dir))
            {
                Directory.CreateDirectory(dir);
            }
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = FuncHelper.getEncoding };
            // FileMode.Create truncates an existing file before writing.
            using (FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write))
            using (XmlWriter writer = XmlWriter.Create(file, settings))
            {
                new XmlSerializer(typeof(T)).Serialize(writer, o);
            }
        }

        /// <summary>
        /// 从XML文件反序列化对象（编码按文件头的声明读取）
        /// </summary>
        public static T XmlDeserializeFromFile<T>(string path)
        {
            // FileMode.Open throws if the file does not exist, so callers must handle a missing
            // config file themselves.
            using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(file);
            }
        }
    }
}
