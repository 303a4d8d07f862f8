/*
 * Turns an enum type into name-to-value maps or key/value lists. The two dictionary builders walk
 * Enum.GetValues and key each member by its name or by its Description text. The list builders
 * call them and copy each entry into an EnumScheme, optionally as "value:name". Each value is an
 * unboxing cast of the boxed member, so TValueType must be the enum itself or its exact underlying
 * type, or the cast throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Garretor.Middleware.Extensions
{
    public static class EnumerationUtils
    {
        /// <summary>
        /// 枚举转列，枚举成员名作为Key
        /// </summary>
        /// <typeparam name="TEnumType">枚举类型</typeparam>
        /// <typeparam name="TValueType">值的类型</typeparam>
        public static IDictionary<string,TValueType> ToDictionary<TEnumType,TValueType>() where TEnumType : Enum
        {
            var Dictionary = new Dictionary<string, TValueType>();
            foreach (var Item in Enum.GetValues(typeof(TEnumType)))
            {
                // If two members share one value, both yield the same ToString name, so Add throws
                // ArgumentException.
                Dictionary.Add(Item.ToString(), (TValueType)Item);
            }

            return Dictionary;
        }

        /// <summary>
        /// 枚举转列，优先枚举描述作为Key
        /// </summary>
        /// <typeparam name="TEnumType">枚举类型</typeparam>
        /// <typeparam name="TValueType">值的类型</typeparam>
        public static IDictionary<string,TValueType> ToDescriptionDictionary<TEnumType,TValueType>() where TEnumType : Enum
        {
            var Dictionary = new Dictionary<string, TValueType>();
            foreach (var Item in Enum.GetValues(typeof(TEnumType)))
            {
                var Name = Item.ToString();
                // Looks up the field by the member's name to read its attributes; only the first
                // DescriptionAttribute counts, and members without one keep their name. Example:
                // [Description("Running")] Run = 1 gives key "Running".
                var Field = Item.GetType().GetField(Name);
                var Attributes=Field.GetCustomAttributes(typeof(DescriptionAttribute),false);
                if (Attributes!=null&&Attributes.Length>0&&Attributes[0] is DescriptionAttribute Attribute)
                {
                    Name = Attribute.Description;
                }
                // Two members with the same description, or a description equal to another
                // member's key, make Add throw ArgumentException.
                Dictionary.Add(Name, (TValueType)Item);
            }

            return Dictionary;
        }

        /// <summary>
        /// 枚举转列表，枚举成员名作为Key
        /// </summary>
        public static IList<EnumScheme<TValueType>> ToList<TEnumType, TValueType>() where TEnumType : Enum
        {
            var ValueList = new List<EnumScheme<TValueType>>();

            var Dictionary = ToDictionary<TEnumType, TValueType>();
            foreach (var Item in Dictionary)
            {
                ValueList.Add(new EnumScheme<TValueType>() { Key = Item.Key, Value = Item.Value });
            }

            return ValueList;
        }

        /// <summary>
        /// 枚举转列表，"值:成员名"作为Key
        /// </summary>
        public static IList<EnumScheme<TValueType>> ToNumList<TEnumType, TValueType>() where TEnumType : Enum
        {
            var ValueList = new List<EnumScheme<TValueType>>();

            var Dictionary = ToDictionary<TEnumType, TValueType>();
            foreach (var Item in Dictionary)
            {
                // With TValueType int, member Idle = 2 becomes Key "2:Idle"; with the enum itself
                // as TValueType, the value prints as its name, giving "Idle:Idle".
                ValueList.Add(new EnumScheme<TValueType>() { Key = $"{Item.Value}:{Item.Key}", Value = Item.Value });
            }

            return ValueList;
        }

        public static IList<EnumScheme<TValueType>> ToNumDescriptionList<TEnumType, TValueType>() where TEnumType : Enum
        {
            var ValueList = new List<EnumScheme<TValueType>>();

            var Dictionary = ToDescriptionDictionary<TEnumType, TValueType>();
            foreach (var Item in Dictionary)
            {
                // Same "value:key" form, but the key part may be description text, such as
                // "1:Running".
                ValueList.Add(new EnumScheme<TValueType>() { Key = $"{Item.Value}:{Item.Key}", Value = Item.Value });
            }

            return ValueList;
        }


        /// <summary>
        /// Pair type returned by the list builders: Key holds the display text, Value the cast enum
        /// value.
        /// </summary>
        public class EnumScheme<TValueType>
        {
            public TValueType Value { get; set; }
            public string Key { get; set; }
        }

    }
}
