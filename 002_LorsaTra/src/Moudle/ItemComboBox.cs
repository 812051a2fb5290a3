using System;

namespace LorsaTra.Moudle
{
    /// <summary>
    /// Drop-down item pairing a Key and a Value with the Show text the list displays. Because it is
    /// a struct with settable properties, every assignment copies it. Changing Key, Value or Show
    /// on an item taken out of a list leaves the stored item unchanged. default(ItemComboBox) holds
    /// default Key, Value and Show.
    /// </summary>
    public struct ItemComboBox<TKey, TValue, TShow> : IConvertible
    {
        public TKey Key { get; set; }
        public TValue Value { get; set; }
        public TShow Show { get; set; }
        /// <summary>
        /// Chaining to this() zeroes every backing field first. Without it, the C# compiler of this
        /// framework rejects assigning a struct's auto-properties inside its constructor.
        /// </summary>
        public ItemComboBox(TKey key, TValue value, TShow show)
            : this()
        {
            this.Key = key;
            this.Value = value;
            this.Show = show;
        }

        public override string ToString()
        {
            // Show must not be null. A null Show, including the Show of a default instance when
            // TShow is a reference type, makes ToString throw NullReferenceException. Controls
            // that call ToString to paint the item then fail as well.
            return this.Show.ToString();
        }
        #region IConvertible 成员

        //
        // 摘要:
        //     Returns the value of this instance.
        //
        // 返回结果:
        //     The current Object instance.
        public object GetValue()
        {
            // Value is boxed here. Every boolean, numeric, char and DateTime conversion below goes
            // through Convert on this boxed Value, never through Key or Show.
            return this.Value;
        }
        //
        // 摘要:
        //     Returns the System.TypeCode for value type Object.
        //
        // 返回结果:
        //     The enumerated constant Object.
        public TypeCode GetTypeCode()
        {
            // Object is reported whatever TValue is, so code that switches on GetTypeCode never
            // sees a specific type for this item.
            return TypeCode.Object;
        }
        //
        // 摘要:
        //     Converts the current Object object to a Boolean using the specified culture-specific
        //     formatting information.
        //
        // 参数:
        //   provider:
        //     An System.IFormatProvider interface implementation that supplies culture-specific
        //     formatting information.
        //
        // 返回结果:
        //     A Boolean.
        public bool ToBoolean(IFormatProvider provider)
        {
            // Convert turns a null Value into false here, and into zero, '\0' or DateTime.MinValue
            // in the sibling methods. A Value of an unconvertible type throws
            // InvalidCastException, and unparsable text throws FormatException. The provider
            // argument is not passed on, so string Values are parsed with the current culture.
            return Convert.ToBoolean(GetValue());
        }
        //
        // 摘要:
        //     Converts the current Object object to an 8-bit unsigned integer using the specified
        //     culture-specific formatting information.
        //
        // 参数:
        //   provider:
        //     An System.IFormatProvider interface implementation that supplies culture-specific
        //     formatting information.
        //
        // 返回结果:
        //     An 8-bit unsigned integer.
        public byte ToByte(IFormatProvider provider)
        {
            // A Value outside the target range throws OverflowException. For example, a Value of
            // 300 fails here and in ToSByte, while ToInt16 returns 300.
            return Convert.ToByte(GetValue());
        }
        //
        // 摘要:
        //     Converts the current Object object to a Unicode character using the specified
        //     culture-specific formatting information.
        //
        // 参数:
        //   provider:
        //     An System.IFormatProvider interface implementation that supplies culture-specific
        //     formatting information.
        //
        // 返回结果:
        //     A Unicode character.
        public char ToChar(IFormatProvider provider)
        {
            return Convert.ToChar(GetValue());
        }
        //
        // 摘要:
        //     Converts the current instance to a System.DateTime using the specified culture-specific
        //     formatting information.
        //
        // 参数:
        //   provider:
        //     An System.IFormatProvider interface implementation that supplies culture-specific
        //     formatting information.
        //
        // 返回结果:
        //     A System.DateTime instance equivalent to the value of the current instance.
        public DateTime ToDateTime(IFormatProvider provider)
        {
            return Convert.ToDateTime(GetValue());
        }
        //
        // 摘要:
        //     Converts the current Object object to a System.Decimal number using the specified
        //     culture-specific formatting information.
        //
        // 参数:
        //   provider:
        //     An System.IFormatProvider interface implementation that supplies culture-specific
        //     formatting information.
        //
        // 返回结果:
        //     A System.Decimal number.
        public decimal ToDecimal(IFormatProvider provider)
        {
            return Convert.ToDecimal(GetValue());
        }
        //
        // 摘要:
        //     Converts the current Object object to a double-precision floating point number
        //     using the specified culture-specific formatting information.
        //
        // 参数:
        //   provider:
        //     An System.IFormatProvider interface implementation that supplies culture-specific
        //     formatting information.
        //
        // 返回结果:
        //     A double-precision floating point number.
        public double ToDouble(IFormatProvider provider)
        {
            return Convert.ToDouble(GetValue());
        }
        //
        // 摘要:
        //     Converts the current Object object to a 16-bit signed integer using the specified
        //     culture-specific formatting information.
        //
        // 参数:
        //   provider:
        //     An System.IFormatProvider interface implementation that supplies culture-specific
        //     formatting information.
        //
        // 返回结果:
        //     A 16-bit signed integer.
        public short ToInt16(IFormatProvider provider)
        {
            return Convert.ToInt16(GetValue());
        }
        //
        // 摘要:
        //     Converts the current Object object to a 32-bit signed integer using the specified
        //     culture-specific formatting information.
        //
        // 参数:
        //   provider:
        //     An System.IFormatProvider interface implementation that supplies culture-specific
        //     formatting information.
        //
        // 返回结果:
        //     A 32-bit signed integer.
        public int ToInt32(IFormatProvider provider)
        {
            // Fractional Values are rounded, not truncated. A Value of 2.5 gives 2 and 3.5 gives
            // 4, since Convert rounds halves to the even neighbour.
            return Convert.ToInt32(GetValue());
        }
        //
        // 摘要:
        //     Converts the current Object object to a 64-bit signed integer using the specified
        //     culture-specific formatting information.
        //
        // 参数:
        //   provider:
        //     An System.IFormatProvider interface implementation that supplies culture-specific
        //     formatting information.
        //
        // 返回结果:
        //     A 64-bit signed integer.
        public long ToInt64(IFormatProvider provider)
        {
            return Convert.ToInt64(GetValue());
        }
        //
        // 摘要:
        //     Converts the current Object object to an 8-bit signed integer using the specified
        //     culture-specific formatting information.
        //
        // 参数:
        //   provider:
        //     An System.IFormatProvider interface implementation that supplies culture-specific
        //     formatting information.
        //
        // 返回结果:
        //     An 8-bit signed integer.
        public sbyte ToSByte(IFormatProvider provider)
        {
            return Convert.ToSByte(GetValue());
        }
        //
        // 摘要:
        //     Converts the current Object object to a single-precision floating point number
        //     using the specified culture-specific formatting information.
        //
        // 参数:
        //   provider:
        //     An System.IFormatProvider interface implementation that supplies culture-specific
        //     formatting information.
        //
        // 返回结果:
        //     A single-precision floating point number.
        public float ToSingle(IFormatProvider provider)
        {
            return Convert.ToSingle(GetValue());
        }
        //
        // 摘要:
        //     Converts the current instance to an equivalent System.String representation
        //     using the specified culture-specific formatting information.
        //
        // 参数:
        //   provider:
        //     An System.IFormatProvider interface implementation that provides culture-specific
        //     formatting information.
        //
        // 返回结果:
        //     A System.String representation of the current instance as specified by provider.
        public string ToString(IFormatProvider provider)
        {
            // Unlike the other conversions, this returns the Show text. Convert.ToString(item)
            // therefore gives what the list displays rather than Value.
            return ToString();
        }
        //
        // 摘要:
        //     Converts the current Object object to an object of a specified type.
        //
        // 参数:
        //   conversionType:
        //     The desired type.
        //
        //   provider:
        //     An System.IFormatProvider implementation that supplies culture-specific formatting
        //     information.
        //
        // 返回结果:
        //     An object of type conversionType.
        public object ToType(Type conversionType, IFormatProvider provider)
        {
            return GetValue();
        }
        //
        // 摘要:
        //     Converts the current Object object to a 16-bit unsigned integer using the specified
        //     culture-specific formatting information.
        //
        // 参数:
        //   provider:
        //     An System.IFormatProvider interface implementation that supplies culture-specific
        //     formatting information.
        //
        // 返回结果:
        //     A 16-bit unsigned integer.
        public ushort ToUInt16(IFormatProvider provider)
        {
            return Convert.ToUInt16(GetValue());
        }
        //
        // 摘要:
        //     Converts the current Object object to a 32-bit unsigned integer using the specified
        //     culture-specific formatting information.
        //
        // 参数:
        //   provider:
        //     An System.IFormatProvider interface implementation that supplies culture-specific
        //     formatting information.
        //
        // 返回结果:
        //     A 32-bit unsigned integer.
        public uint ToUInt32(IFormatProvider provider)
        {
            return Convert.ToUInt32(GetValue());
        }
        //
        // 摘要:
        //     Converts the current Object object to a 64-bit unsigned integer using the specified
        //     culture-specific formatting information.
        //
        // 参数:
        //   provider:
        //     An System.IFormatProvider interface implementation that supplies culture-specific
        //     formatting information.
        //
        // 返回结果:
        //     A 64-bit unsigned integer.
        public ulong ToUInt64(IFormatProvider provider)
        {
            return Convert.ToUInt64(GetValue());
        }
        #endregion
    }
}
