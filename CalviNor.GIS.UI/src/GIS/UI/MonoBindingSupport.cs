using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace System.Runtime.CompilerServices
{
    /// <summary>Marks a method the runtime runs when the assembly is loaded (the C# 9 attribute, absent from net48).</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace CalviNor.GIS.UI
{
    /// <summary>
    /// The GIS dialogs bind check boxes' CheckState to bool properties. The .NET binding turns a
    /// bool into a CheckState itself; Mono's asks the type converters, so CheckState gets one that
    /// converts from and to bool when the assembly loads.
    /// </summary>
    internal static class MonoBindingSupport
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Register()
        {
            if (!(TypeDescriptor.GetConverter(typeof(CheckState)) is CheckStateConverter))
                TypeDescriptor.AddAttributes(typeof(CheckState), new TypeConverterAttribute(typeof(CheckStateConverter)));
        }

        internal class CheckStateConverter : EnumConverter
        {
            public CheckStateConverter() : base(typeof(CheckState)) { }

            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            {
                return sourceType == typeof(bool) || base.CanConvertFrom(context, sourceType);
            }

            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                if (value is bool) return (bool)value ? CheckState.Checked : CheckState.Unchecked;
                return base.ConvertFrom(context, culture, value);
            }

            public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
            {
                return destinationType == typeof(bool) || base.CanConvertTo(context, destinationType);
            }

            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                if (destinationType == typeof(bool) && value is CheckState) return (CheckState)value != CheckState.Unchecked;
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }
    }
}
