using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace BelneLia.Common.Library
{
    /// <summary>
    /// Shows each enum member as the resource string named EnumTypeName_MemberName, read from the
    /// Properties.Resources of the enum's own namespace and assembly, and reads that text back.
    /// Where no such string exists, it behaves as EnumConverter.
    /// </summary>
    public class ResourceEnumConverter : EnumConverter
    {
        private readonly ResourceManager resourceManager;

        public ResourceEnumConverter(Type type) : base(type)
        {
            resourceManager = new ResourceManager(type.Namespace + ".Properties.Resources", type.Assembly);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value,
            Type destinationType)
        {
            if (destinationType == typeof(string) && value != null && value.GetType() == EnumType)
            {
                string text = resourceManager.GetString(EnumType.Name + "_" + value, culture);
                if (text != null)
                {
                    return text;
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string text)
            {
                foreach (string name in Enum.GetNames(EnumType))
                {
                    if (resourceManager.GetString(EnumType.Name + "_" + name, culture) == text)
                    {
                        return Enum.Parse(EnumType, name);
                    }
                }
            }

            return base.ConvertFrom(context, culture, value);
        }
    }
}
