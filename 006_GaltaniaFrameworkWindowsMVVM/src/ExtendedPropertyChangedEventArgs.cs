using System;
using System.ComponentModel;

namespace Galtania.Framework.Windows.MVVM
{
  /// <summary>
  /// Stellt die Ereigsnisargumente der Änderung einer Eigenschaft dar bei der der alte Wert und der neue Wert bekannt sind.
  /// </summary>
  public class ExtendedPropertyChangedEventArgs : PropertyChangedEventArgs
  {
    private readonly Object _OldValue;
    private readonly Object _NewValue;

    /// <summary>
    /// Initialisiert eine neue <see cref="ExtendedPropertyChangedEventArgs"/> mit dem Namen der Eigenschaft, bei
    /// der sich der Wert geändert hat
    /// </summary>
    /// <param name="propertyName">Der Name der Eigenschaft, bei der sich der Wert geändert hat</param>
    /// <param name="oldValue">Der bisherige Wert der Eigenschaft, bevor eine Änderung aufgetreten ist</param>
    /// <param name="newValue">Der der Wert der Eigenschaft, nachdem die Änderung erfolgt ist</param>
    public ExtendedPropertyChangedEventArgs(String propertyName, Object oldValue, Object newValue)
      : base(propertyName)
    {
      _OldValue = oldValue;
      _NewValue = newValue;
    }

    /// <summary>
    /// Holt den alten Wert der <see cref="PropertyChangedEventArgs.PropertyName">Eigenschaft</see>. Damit kann man vor dem Verlust
    /// des alten Wertes noch darauf zugreifen
    /// </summary>
    public Object OldValue
    {
      get { return _OldValue; }
    }

    /// <summary>
    /// Holt den neuen Wert der <see cref="PropertyChangedEventArgs.PropertyName">Eigenschaft</see>.
    /// </summary>
    public Object NewValue
    {
      get { return _NewValue; }
    }
  }
}
