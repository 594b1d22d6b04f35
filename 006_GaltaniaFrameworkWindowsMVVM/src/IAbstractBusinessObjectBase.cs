using System;

namespace Galtania.Framework.Windows.MVVM
{
    /// <summary>
    /// Ein Geschäftsobjekt, bei dem Aktionen für Eigenschaftsänderungen von außen registriert werden können.
    /// </summary>
    public interface IAbstractBusinessObjectBase
    {
        void AddPropertyAction(string propertyName, Action<object> actionToAdd);

        void RemovePropertyAction(string propertyName, Action<object> actionToRemove);
    }
}
