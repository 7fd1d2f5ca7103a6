// Stand-in for ComponentFactory.Krypton.Toolkit (see README "Stand-ins in stubs/"): the designers bind a
// KryptonCheckBox's CheckState to a bool property (Binding("CheckState", source, "Flag", true)). The .NET
// binding converts bool and CheckState itself; Mono's asks the types' converters, so this assembly gives
// CheckState a converter to and from bool when it loads.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    internal class CheckStateConverter : EnumConverter
    {
        public CheckStateConverter() : base(typeof(CheckState)) { }

        [ModuleInitializer]
        internal static void Register()
        {
            TypeDescriptor.AddAttributes(typeof(CheckState), new TypeConverterAttribute(typeof(CheckStateConverter)));
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(bool) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is bool)
                return (bool)value ? CheckState.Checked : CheckState.Unchecked;
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(bool) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(bool) && value is CheckState)
                return (CheckState)value != CheckState.Unchecked;
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>The attribute C# needs to emit a module initializer (not in net48).</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}
