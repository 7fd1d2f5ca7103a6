using System;
using System.ComponentModel;

namespace CalviNor.Utils
{
    public static class EnumHelper
    {
        /// <summary>
        /// The [Description] text of an enum value, else its name (null gives an empty string).
        /// Takes object so that values enumerated from Enum.GetValues can be passed as they are.
        /// </summary>
        public static string GetEnumDescription(object value)
        {
            if (value == null)
                return string.Empty;
            var field = value.GetType().GetField(Enum.GetName(value.GetType(), value) ?? value.ToString());
            var description = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return description != null ? description.Description : value.ToString();
        }
    }
}
