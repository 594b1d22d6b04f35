/*
 * Markup extension that resolves a static value named in XAML. Member holds either just the member
 * name, with MemberType giving the type, or a type prefix and a member name separated by the first
 * dot, where the prefix is resolved through the IXamlTypeResolver service. An enum type yields the
 * parsed enum value. Any other type yields a public static field or, failing that, a public static
 * property, and inherited members are searched as well.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;

namespace Galtania.Silverlight.Extensions.MarkupExtensions
{
    public class StaticExtension : MarkupExtension
    {
        #region MarkupExtension Members

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            object retVal = null;
            Type type = MemberType;
            string memberFieldName = null;
            string memberName = null;

            // Member is required; without it an InvalidOperationException is thrown.
            if (Member != null)
            {
                if (MemberType != null)
                {
                    memberFieldName = Member;
                    memberName = String.Format("{0}.{1}", type.FullName, Member);
                }
                else
                {
                    // Splits at the first dot: 'local:Colors.Red' gives type 'local:Colors' and
                    // member 'Red', while 'a.b.c' gives type 'a' and member 'b.c'. A Member
                    // without a dot throws.
                    int delim = Member.IndexOf('.');

                    if (delim == -1)
                    {
                        throw new InvalidOperationException(string.Format("Ungültiger Pfad: {0}", Member));
                    }

                    memberFieldName = Member.Substring(delim + 1);
                    var typeProvider = serviceProvider.GetService(typeof(IXamlTypeResolver)) as IXamlTypeResolver;

                    // Without a type resolver the value is left unset rather than failing.
                    if (typeProvider == null)
                    {
                        return DependencyProperty.UnsetValue;
                    }

                    type = typeProvider.Resolve(Member.Substring(0, delim));
                }

                if (type == null)
                {
                    throw new InvalidOperationException("Member");
                }

                if (type.IsEnum)
                {
                    // Enum names match case-insensitively, and Enum.Parse throws for an unknown
                    // name.
                    retVal = Enum.Parse(type, memberFieldName, true);
                }
                else
                {
                    // isStaticFQuery stays true until a field or property is found, and while it
                    // is true the ArgumentException below is thrown.
                    bool isStaticFQuery = true;
                    // Members declared on the type are tried first; FlattenHierarchy then also
                    // finds public static members of base types.
                    FieldInfo fi = type.GetField(memberFieldName, BindingFlags.Static | BindingFlags.Public);

                    if (fi == null)
                    {
                        fi = type.GetField(memberFieldName, BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);
                    }

                    if (fi != null)
                    {
                        isStaticFQuery = false;
                        retVal = fi.GetValue(null);
                    }
                    else
                    {
                        PropertyInfo pi = type.GetProperty(memberFieldName, BindingFlags.Static | BindingFlags.Public);

                        if (pi == null)
                        {
                            pi = type.GetProperty(memberFieldName, BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);
                        }

                        if (pi != null)
                        {
                            isStaticFQuery = false;
                            retVal = pi.GetValue(null, null);
                        }
                    }

                    if (isStaticFQuery)
                    {
                        throw new ArgumentException(memberName);
                    }
                }
            }
            else
            {
                throw new InvalidOperationException();
            }

            return retVal;
        }
        #endregion

        #region Properties

        public string Member { get; set; }

        public Type MemberType { get; set; }

        #endregion
    }
}
