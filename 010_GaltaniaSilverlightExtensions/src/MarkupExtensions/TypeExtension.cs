/*
 * Markup extension that returns a Type, either the one given directly or one looked up from
 * TypeName. A set Type wins. Otherwise TypeName must be non-blank, and the value stays unset when
 * there is no service provider or no IXamlTypeResolver. The type that is found is stored in Type,
 * so later calls return it without another lookup.
 */
using System;
using System.Windows;
using System.Windows.Markup;

namespace Galtania.Silverlight.Extensions.MarkupExtensions
{
    public class TypeExtension : MarkupExtension
    {
        #region Constructors

        public TypeExtension()
        {
        }

        public TypeExtension(Type type)
        {
            Type = type;
        }

        #endregion

        #region Properties

        public Type Type { get; set; }


        public string TypeName { get; set; }

        #endregion

        #region Overrides of MarkupExtension

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Type == null)
            {
                if (string.IsNullOrWhiteSpace(TypeName))
                {
                    throw new InvalidOperationException("No TypeName or Type specified.");
                }

                if (serviceProvider == null)
                {
                    return DependencyProperty.UnsetValue;
                }

                var typeResolver = serviceProvider.GetService(typeof(IXamlTypeResolver)) as IXamlTypeResolver;

                if (typeResolver == null)
                {
                    return DependencyProperty.UnsetValue;
                }

                // Names without a prefix colon are first tried with Type.GetType, and the XAML
                // resolver handles prefixed names and any that Type.GetType cannot find.
                if (!TypeName.Contains(":"))
                {
                    Type = Type.GetType(TypeName);
                }

                if (Type == null)
                {
                    Type = typeResolver.Resolve(TypeName);
                }
            }

            return Type;
        }

        #endregion
    }
}
