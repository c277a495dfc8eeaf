using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Syvetix.GSUtils
{
    public static class Conversions
    {
        /// <summary>
        /// The display text of an enum member: the Description of the first member name with that
        /// value that has one, else the member's name.
        /// </summary>
        public static string EnumToString(Enum value)
        {
            var description = value.GetType().GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.GetValue(null).Equals(value))
                .Select(f => f.GetCustomAttribute<DescriptionAttribute>())
                .FirstOrDefault(d => d != null);
            return description != null ? description.Description : value.ToString();
        }
    }
}
