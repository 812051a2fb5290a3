/*
 * Describes one data field by name, caption and a one-character type code, and turns that code
 * into the matching .NET type.
 */
using System;

namespace KN_Common
{
    public class Kn_Field
    {

        //字段英文名
        private string fieldName;

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }

        //域中文名
        private string fieldCaption;

        public string FieldCaption
        {
            get { return fieldCaption; }
            set { fieldCaption = value; }
        }

        //数据类型
        private char fieldType;

        public char FieldType
        {
            get { return fieldType; }
            set { fieldType = value; }
        }

        //转化为c#数据类型
        public Type FieldDataType
        {
            get
            {
                // '1' gives Int32, '2' Double and '3' bool. Any other character, including the
                // default '\0' of a field whose type was never set, falls back to string.
                if (fieldType == '1')
                    return typeof(Int32);
                else
                    if (fieldType == '2')
                        return typeof(Double);
                    else
                        if (fieldType == '3')
                            return typeof(bool);
                        else
                            return typeof(string);
            }
        }

    }
}
