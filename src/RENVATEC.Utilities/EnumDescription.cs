/*
 * Lets enum members carry a display text: the attribute goes on enum fields, and GetDescription
 * finds the field named by the value and returns that text, or the value's own name when the
 * attribute is absent.
 */
using System;

namespace RENVATEC.Utilities
{
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDescription : Attribute
    {
        public EnumDescription(string description)
        {
            Description = description;
        }

        public string Description { get; private set; }
    }

    public static class EnumUtils<T> where T : struct, Enum
    {
        public static string GetDescription(T value)
        {
            return value.GetDescription();
        }
    }

    public static class EnumExtensions
    {
        public static string GetDescription(this Enum value)
        {
            string name = value.ToString();
            // A value with no field of that name, such as (Color)42 giving "42" or a flags
            // combination giving "A, B", yields null here, so the name itself is returned.
            System.Reflection.FieldInfo field = value.GetType().GetField(name);
            EnumDescription attribute = field != null ? (EnumDescription)Attribute.GetCustomAttribute(field, typeof(EnumDescription)) : null;
            return attribute != null ? attribute.Description : name;
        }
    }
}
