/*
 * Returns an object's instance fields through Type.GetFields, either public only or public and
 * non-public; static fields are never included.
 */
using System.Reflection;

namespace LorsaTra
{
    /// <summary>
    /// 反射助手
    /// </summary>
    public static class ReflectionHelper
    {
        /// <summary>
        /// 取对象的实例字段（含私有字段，窗体设计器生成的控件都是私有字段）
        /// </summary>
        /// <param name="obj">对象</param>
        /// <param name="onlyPublic">true 只取公有字段</param>
        public static FieldInfo[] GetFields(object obj, bool onlyPublic)
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public;
            if (!onlyPublic)
            {
                // NonPublic adds the private fields declared on the runtime type; private fields
                // declared only on base classes are not returned by GetFields.
                flags |= BindingFlags.NonPublic;
            }
            return obj.GetType().GetFields(flags);
        }
    }
}
