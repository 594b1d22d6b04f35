using Galtania.Framework.Common;

using System;

namespace Galtania.Framework.Windows.MVVM
{
  /// <summary>
  /// Dieses Attribut kennzeichnet eine Methode oder Eigenschaft, die von einer Eigenschaft abhängt.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field, Inherited = true, AllowMultiple = true)]
  public sealed class DependsOnAttribute : DependsOnPropertyAttribute
  {
    /// <summary>
    /// Diese Methode initialisiert eine neue <see cref="DependsOnAttribute"/> auf der in der <paramref name="name"/> angegebenen Eigenschaft.
    /// </summary>
    /// <param name="name">Der Name der Eigenschaft, von der die Methode oder Eigenschaft abhängt.</param>
    public DependsOnAttribute(String name) : base(name)
    {
    }
  }
}
