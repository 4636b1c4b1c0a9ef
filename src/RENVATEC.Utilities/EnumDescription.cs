using System;
using System.Reflection;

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

    public static class EnumDescriptionExtensions
    {
        public static string GetDescription(this Enum value)
        {
            var name = value.ToString();
            var field = value.GetType().GetField(name);
            var attribute = field == null ? null : field.GetCustomAttribute<EnumDescription>();
            return attribute == null ? name : attribute.Description;
        }
    }
}
