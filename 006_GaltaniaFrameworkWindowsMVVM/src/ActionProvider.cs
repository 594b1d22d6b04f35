using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Galtania.Framework.Common;
using Galtania.Framework.Windows.MVVM;

namespace Galtania.Framework.Windows.MVVM
{
  /// <summary>
  /// Implementiert den Mechanismus, der auf bestimmte Eigenschaftsänderungen reagiert
  /// </summary>
  public sealed class ActionProvider
  {
    private Dictionary<String, Action> _ActionsByPropertyName;
    private Dictionary<String, Action<Object>> _ExternalActionsByPropertyName;
    private List<NestedPropertyAction> _NestedPropertyActions;

    /// <summary>
    /// Holt den Wert, der angibt, daß in Abhängigkeit von der Eigenschaft <see cref="PropertyChangedEventArgs.PropertyName"/> einer
    /// <see cref="ExtendedPropertyChangedEventArgs"/> zusätzliche Informationen zur Verfügung stehen
    /// </summary>
    public static Boolean HasPropertyChangeInfo
    {
      get { return PropertyChangedEventArgs != null; }
    }

    /// <summary>
    /// Die Aktion, die bei einer Eigenschaftsänderung das <see cref="INotifyPropertyChanged.PropertyChanged"/>-Ereignis des Eigentümers auslöst
    /// </summary>
    private readonly Action<PropertyChangedEventArgs> _RaisePropertyChangeAction;

    [ThreadStatic]
    internal static PropertyChangedEventArgs PropertyChangedEventArgs;
    private NotificationDeferral _NotificationDeferral;

    /// <summary>
    /// Initialisiert eine neue <see cref="ActionProvider"/> und legt deren Aktion fest, die immer dann ausgeführt wird,
    /// wenn es zu einer Eigentschaftsänderung gekommen ist
    /// </summary>
    /// <param name="raisePropertyChangeAction">Die Aktion, die im Falle einer Eigenschaftsänderung ausgeführt werden soll</param>
    /// <exception cref="ArgumentNullException">
    /// Wenn der Parameter <paramref name="raisePropertyChangeAction"/> <c>null</c> ist
    /// </exception>
    public ActionProvider(Action<PropertyChangedEventArgs> raisePropertyChangeAction)
    {
      if (raisePropertyChangeAction == null)
      {
        throw new ArgumentNullException(nameof(raisePropertyChangeAction), "The parameter must not be null.");
      }

      _RaisePropertyChangeAction = raisePropertyChangeAction;
    }

    /// <summary>
    /// Aufschub von Benachrichtungen aktivieren
    /// </summary>
    /// <returns>Objekt, das wieder entsorgt werden muss, wenn der Aufschub der Benachrichtungen nicht mehr gewünscht ist. Es dürfen Objekte verschachtelt werden.</returns>
    public IDisposable DeferNotifications()
    {
      if (_NotificationDeferral != null)
      {
        _NotificationDeferral.IncreaseCount();
      }
      else
      {
        _NotificationDeferral = new NotificationDeferral(this);
        NotificationsSuspended.RaiseEvent(this);
      }
      return _NotificationDeferral;
    }

    private void ResumeNotifications()
    {
      var notificationDeferral = _NotificationDeferral;
      _NotificationDeferral = null;
      if (notificationDeferral.NotifyAll)
      {
        Notify(new PropertyChangedEventArgs(String.Empty));
      }
      else
      {
        foreach (var item in notificationDeferral.CollectedChanges)
        {
          Notify(item.Value);
        }
      }
      NotificationsResumed.RaiseEvent(this);
    }
    /// <summary>
    /// Tritt ein, wenn die Benachrichtigung über Änderungen unterdrückt wird.
    /// </summary>
    public event EventHandler NotificationsSuspended;

    /// <summary>
    /// Tritt ein, wenn die Benachrichtigung über Änderungen wieder verwendet wird.
    /// </summary>
    public event EventHandler NotificationsResumed;

    /// <summary>
    /// Diese Methode fügt eine <see cref="Action"/> hinzu, die bei der Änderung einer Eigenschaft ausgeführt wird.
    /// Word eine Eigenschaftsänderung angezeigt, wird die eingegebene Aktion ausgeführt
    /// </summary>
    /// <param name="propertyName">Der Name der Eigenschaft, deren Änderung überwacht werden soll</param>
    /// <param name="actionToAdd">Die Methode, die aufgerufen werden soll, wenn sich die Eigenschaft ändert</param>
    /// <exception cref="ArgumentNullException">
    /// Wenn der Parameter <paramref name="propertyName"/> oder <paramref name="actionToAdd"/> <c>null</c> ist
    /// </exception>
    /// <exception cref="ArgumentException">
    /// Wenn der Parameter <paramref name="actionToAdd"/> in dieser <see cref="ActionProvider"/> für die angegebene Eigenschaft
    /// bereits registriert ist.
    /// </exception>
    /// <remarks>
    /// <para>
    /// <strong>Vorsicht:</strong> Als <paramref name="actionToAdd"/> darf kein Methode aufgerufen werden, in der
    /// eine unbehandelte Ausnahme hervorgerufen werden kann.
    /// </para>
    /// </remarks>
    public void AddPropertyAction(String propertyName, Action actionToAdd)
    {
      if (String.IsNullOrEmpty(propertyName))
      {
        throw new ArgumentNullException(nameof(propertyName), "The parameter must not be null.");
      }
      if (actionToAdd == null)
      {
        throw new ArgumentNullException(nameof(actionToAdd), "The parameter must not be null.");
      }
      if (_ActionsByPropertyName == null)
      {
        _ActionsByPropertyName = new Dictionary<String, Action>();
      }

      Action propertyChangeAction;
      if (!_ActionsByPropertyName.TryGetValue(propertyName, out propertyChangeAction))
      {
        propertyChangeAction = actionToAdd;
      }
      else
      {
        if (propertyChangeAction.GetInvocationList().Contains(actionToAdd))
        {
          throw new ArgumentException("Handler können nicht mehrfach hinzugefügt werden", nameof(actionToAdd));
        }
        else
        {
          propertyChangeAction += actionToAdd;
        }
      }
      _ActionsByPropertyName[propertyName] = propertyChangeAction;
    }

    /// <summary>
    /// Diese Methode entfernt eine <see cref="Action"/>, die bei der Änderung einer Eigenschaft ausgeführt wird.
    /// </summary>
    /// <param name="propertyName">Der Name der Eigenschaft, deren Änderung überwacht wird</param>
    /// <param name="actionToRemove">Die Methode, die entfernt werden soll</param>
    /// <exception cref="ArgumentNullException">
    /// Wenn der Parameter <paramref name="propertyName"/> oder <paramref name="actionToRemove"/> <c>null</c> ist
    /// </exception>
    public void RemovePropertyAction(String propertyName, Action actionToRemove)
    {
      if (String.IsNullOrEmpty(propertyName))
      {
        throw new ArgumentNullException(nameof(propertyName), "The parameter must not be null.");
      }
      if (actionToRemove == null)
      {
        throw new ArgumentNullException(nameof(actionToRemove), "The parameter must not be null.");
      }
      if (_ActionsByPropertyName == null)
      {
        return;
      }

      Action registeredAction;
      if (_ActionsByPropertyName.TryGetValue(propertyName, out registeredAction))
      {
        registeredAction -= actionToRemove;
        if (registeredAction == null)
        {
          _ActionsByPropertyName.Remove(propertyName);
        }
        else
        {
          _ActionsByPropertyName[propertyName] = registeredAction;
        }
      }
    }

    /// <summary>
    /// Definiert die auszuführenden Aktionen für eine Eigenschaft.
    /// </summary>
    /// <param name="propertyName">Der Name der Eigenschaft</param>
    /// <param name="actionsToSet">Die Aktionen, die ausgeführt wird, wenn die Eigenschaft geändert wird.</param>
    /// <exception cref="ArgumentNullException">
    /// Wenn der Parameter <paramref name="propertyName"/> <c>null</c> ist
    /// </exception>
    public void SetPropertyActions(String propertyName, Action actionsToSet)
    {
      if (propertyName == null)
      {
        throw new ArgumentNullException(nameof(propertyName), "The parameter must not be null.");
      }
      if (actionsToSet == null)
      {
        _ActionsByPropertyName?.Remove(propertyName);
      }
      else
      {
        if (_ActionsByPropertyName == null)
        {
          _ActionsByPropertyName = new Dictionary<String, Action>();
        }
        _ActionsByPropertyName[propertyName] = actionsToSet;
      }
    }

    /// <summary>
    /// Holt die Aktionen, die bei einer Eigenschaftsänderung ausgeführt werden
    /// </summary>
    /// <param name="propertyName">Der Name der Eigenschaft</param>
    /// <returns>Die Liste der auszuführenden Aktionen oder <c>null</c>, wenn es keine gibt.</returns>
    public Action GetPropertyActions(String propertyName)
    {
      Action actions;
      if (_ActionsByPropertyName == null)
      {
        actions = null;
      }
      else
      {
        _ActionsByPropertyName.TryGetValue(propertyName, out actions);
      }
      return actions;
    }
    /// <summary>
    /// Löst die Benachrichtigung über die Eigenschaftsänderung aus, falls für diese Änderung Aktionen registriert worden sind,
    /// sowie externe Listener
    /// und anschließend das <see cref="INotifyPropertyChanged.PropertyChanged"/>-Ereignis des besitzenden Eigentümers
    /// </summary>
    /// <param name="e">Die Ereignisargumente mit dem Namen der Eigenschaft, deren Wert geändert wurde</param>
    public void Notify(PropertyChangedEventArgs e)
    {
      if (e == null)
      {
        throw new ArgumentNullException(nameof(e));
      }

      if (_NotificationDeferral != null)
      {
        _NotificationDeferral.Collect(e);
        return;
      }

      var currentState = PropertyChangedEventArgs;
      PropertyChangedEventArgs = e;
      try
      {
        if (_ActionsByPropertyName != null)
        {
          if (String.IsNullOrEmpty(e.PropertyName))
          {
            foreach (var action in _ActionsByPropertyName.Values)
            {
              action();
            }
          }
          else
          {
            if (_ActionsByPropertyName.TryGetValue(e.PropertyName, out var action) && action != null)
            {
              action();
            }
          }
        }
        if (_ExternalActionsByPropertyName != null)
        {
          if (String.IsNullOrEmpty(e.PropertyName))
          {
            foreach (var action in _ExternalActionsByPropertyName.Values)
            {
              action(_RaisePropertyChangeAction.Target);
            }
          }
          else
          {
            if (_ExternalActionsByPropertyName.TryGetValue(e.PropertyName, out var action) && action != null)
            {
              action(_RaisePropertyChangeAction.Target);
            }
          }
        }
        _RaisePropertyChangeAction(e);
      }
      finally
      {
        PropertyChangedEventArgs = currentState;
      }
    }

    internal static void NotifyExternal(Action<PropertyChangedEventArgs> raisePropertyChangeAction, PropertyChangedEventArgs e)
    {
      var currentState = PropertyChangedEventArgs;
      PropertyChangedEventArgs = e;
      try
      {
        raisePropertyChangeAction(e);
      }
      finally
      {
        PropertyChangedEventArgs = currentState;
      }
    }

    /// <summary>
    /// Holt den Namen der geänderten Eigenschaft.
    /// Falls keine Ereignisdaten zur Verfügung stehen, wird ein <see cref="InvalidOperationException"/> ausgelöst.
    /// </summary>
    public static string PropertyChangePropertyName
    {
      get
      {
        var eventArgs = PropertyChangedEventArgs;
        if (eventArgs == null)
        {
          throw new InvalidOperationException("Zugriff nur innerhalb einer Eigenschaftsänderung möglich");
        }
        return eventArgs.PropertyName;
      }
    }

    /// <summary>
    /// Holt den bisherigen Wert der geänderten Eigenschaft.
    /// Falls keine Ereignisdaten zur Verfügung stehen, wird ein <see cref="InvalidOperationException"/> ausgelöst.
    /// </summary>
    public static object PropertyChangeOldValue
    {
      get
      {
        var eventArgs = PropertyChangedEventArgs;
        if (eventArgs == null)
        {
          throw new InvalidOperationException("Zugriff nur innerhalb einer Eigenschaftsänderung möglich");
        }
        var extEventArgs = eventArgs as ExtendedPropertyChangedEventArgs;
        if (extEventArgs == null)
        {
          return PropertyChangeUnsetValue;
        }
        return extEventArgs.OldValue;
      }
    }

    /// <summary>
    /// Holt den neuen Wert der geänderten Eigenschaft.
    /// Falls keine Ereignisdaten zur Verfügung stehen, wird ein <see cref="InvalidOperationException"/> ausgelöst.
    /// </summary>
    public static object PropertyChangeNewValue
    {
      get
      {
        var eventArgs = PropertyChangedEventArgs;
        if (eventArgs == null)
        {
          throw new InvalidOperationException("Zugriff nur innerhalb einer Eigenschaftsänderung möglich");
        }
        var extEventArgs = eventArgs as ExtendedPropertyChangedEventArgs;
        if (extEventArgs == null)
        {
          return PropertyChangeUnsetValue;
        }
        return extEventArgs.NewValue;
      }
    }

    /// <summary>
    /// Diese Methode fügt eine <see cref="Action{T}"/> hinzu, um eine externen Eigenschaftsänderung zu erkennen.
    /// Word eine Eigenschaftsänderung angezeigt, wird die eingegebene Aktion ausgeführt
    /// </summary>
    /// <param name="businessObject">Das Businessobject, von den die Relation abhängt</param>
    /// <param name="propertyName">Der Name oder Pfad der Eigenschaft, deren Änderung überwacht werden soll</param>
    /// <param name="actionToAdd">Die Methode, die aufgerufen werden soll, wenn sich die Eigenschaft ändert</param>
    /// <exception cref="ArgumentNullException">
    /// Wenn der Parameter <paramref name="propertyName"/> oder <paramref name="actionToAdd"/> <c>null</c> ist
    /// </exception>
    /// <exception cref="ArgumentException">
    /// Wenn der Parameter <paramref name="actionToAdd"/> in dieser <see cref="ActionProvider"/> für die angegebene Eigenschaft
    /// bereits registriert ist.
    /// </exception>
    /// <remarks>
    /// <para>
    /// <strong>Vorsicht:</strong> Als <paramref name="actionToAdd"/> darf kein Methode aufgerufen werden, in der
    /// eine unbehandelte Ausnahme hervorgerufen werden kann.
    /// </para>
    /// </remarks>
    public void AddPropertyAction(IAbstractBusinessObjectBase businessObject, String propertyName, Action<Object> actionToAdd)
    {
      if (String.IsNullOrEmpty(propertyName))
      {
        throw new ArgumentNullException(nameof(propertyName), "The parameter must not be null.");
      }
      if (actionToAdd == null)
      {
        throw new ArgumentNullException(nameof(actionToAdd), "The parameter must not be null.");
      }
      if (_ExternalActionsByPropertyName == null)
      {
        _ExternalActionsByPropertyName = new Dictionary<String, Action<Object>>();
      }
      if (_NestedPropertyActions == null)
      {
        _NestedPropertyActions = new List<NestedPropertyAction>();
      }

      var indexOfDot = propertyName.IndexOf('.');
      if (indexOfDot != -1)
      {
        if (_NestedPropertyActions.Any(item => item.PropertyPath == propertyName && item.Action == actionToAdd))
        {
          throw new ArgumentException("Handler können nicht mehrfach hinzugefügt werden", nameof(actionToAdd));
        }

        var subItemAction = new NestedPropertyAction
          {
            PropertyPath = propertyName,
            PropertyName = propertyName.Substring(0, indexOfDot),
            SubPropertyPath = propertyName.Substring(indexOfDot + 1),
            Action = actionToAdd,
          };

        subItemAction.Register(businessObject);

        AddPropertyAction(businessObject, subItemAction.PropertyName, subItemAction.OnPropertyChanged);
        if (!_NestedPropertyActions.Any(item => item.PropertyName == subItemAction.PropertyName && item.Action == subItemAction.Action))
        {
          AddPropertyActionInternal(subItemAction.PropertyName, actionToAdd);
        }
        _NestedPropertyActions.Add(subItemAction);
      }
      else
      {
        AddPropertyActionInternal(propertyName, actionToAdd);
      }
    }

    private void AddPropertyActionInternal(String propertyName, Action<Object> actionToAdd)
    {
      Action<Object> propertyChangeAction;
      if (!_ExternalActionsByPropertyName.TryGetValue(propertyName, out propertyChangeAction))
      {
        propertyChangeAction = actionToAdd;
      }
      else
      {
        if (propertyChangeAction.GetInvocationList().Contains(actionToAdd))
        {
          throw new ArgumentException("Handler können nicht mehrfach hinzugefügt werden", nameof(actionToAdd));
        }
        else
        {
          propertyChangeAction += actionToAdd;
        }
      }
      _ExternalActionsByPropertyName[propertyName] = propertyChangeAction;
    }

    /// <summary>
    /// Diese Methode entfernt eine <see cref="Action{T}"/>, die bei einer externen Eigenschaftsänderung ausgeführt wird.
    /// </summary>
    /// <param name="propertyName">Der Name oder Pfad der Eigenschaft, deren Änderung überwacht wird</param>
    /// <param name="actionToRemove">Die Methode, die entfernt werden soll</param>
    /// <exception cref="ArgumentNullException">
    /// Wenn der Parameter <paramref name="propertyName"/> oder <paramref name="actionToRemove"/> <c>null</c> ist
    /// </exception>
    public void RemovePropertyAction(String propertyName, Action<Object> actionToRemove)
    {
      if (String.IsNullOrEmpty(propertyName))
      {
        throw new ArgumentNullException(nameof(propertyName), "The parameter must not be null.");
      }
      if (actionToRemove == null)
      {
        throw new ArgumentNullException(nameof(actionToRemove), "The parameter must not be null.");
      }
      if (_ExternalActionsByPropertyName == null)
      {
        return;
      }

      if (propertyName.IndexOf('.') != -1)
      {
        var subItemActionToRemove = _NestedPropertyActions.FirstOrDefault(
          item => item.PropertyPath == propertyName && item.Action == actionToRemove);
        if (subItemActionToRemove != null)
        {
          _NestedPropertyActions.Remove(subItemActionToRemove);
          if (!_NestedPropertyActions.Any(item => item.PropertyName == subItemActionToRemove.PropertyName && item.Action == actionToRemove))
          {
            RemovePropertyActionInternal(subItemActionToRemove.PropertyName, actionToRemove);
          }

          subItemActionToRemove.Unregister();
          RemovePropertyActionInternal(subItemActionToRemove.PropertyName, subItemActionToRemove.OnPropertyChanged);
        }
      }
      else
      {
        RemovePropertyActionInternal(propertyName, actionToRemove);
      }
    }

    private void RemovePropertyActionInternal(String propertyName, Action<Object> actionToRemove)
    {
      Action<Object> registeredAction;
      if (_ExternalActionsByPropertyName.TryGetValue(propertyName, out registeredAction))
      {
        registeredAction -= actionToRemove;
        if (registeredAction == null)
        {
          _ExternalActionsByPropertyName.Remove(propertyName);
        }
        else
        {
          _ExternalActionsByPropertyName[propertyName] = registeredAction;
        }
      }
    }

    /// <summary>
    /// Ein nicht gesetzter Wert.
    /// </summary>
    public static Object PropertyChangeUnsetValue { get; } = new Object();
    class NestedPropertyAction
    {
      internal String PropertyPath
      {
        get;
        set;
      }

      internal String PropertyName
      {
        get;
        set;
      }

      internal String SubPropertyPath
      {
        get;
        set;
      }

      internal Action<Object> Action
      {
        get;
        set;
      }

      private IAbstractBusinessObjectBase CurrentItem
      {
        get;
        set;
      }

      internal void Register(IAbstractBusinessObjectBase item)
      {
        CurrentItem = (IAbstractBusinessObjectBase)item.GetType().GetProperty(PropertyName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(item, null);
        CurrentItem?.AddPropertyAction(SubPropertyPath, Action);
      }

      internal void Unregister()
      {
        if (CurrentItem != null)
        {
          CurrentItem.RemovePropertyAction(SubPropertyPath, Action);
          CurrentItem = null;
        }
      }

      internal void OnPropertyChanged(Object item)
      {
        Unregister();
        Register((IAbstractBusinessObjectBase)item);
      }
    }
    class NotificationDeferral : IDisposable
    {
      private ActionProvider _ActionProvider;
      public Dictionary<String, PropertyChangedEventArgs> CollectedChanges { get; } = new Dictionary<String, PropertyChangedEventArgs>();
      private int _Count = 1;

      public NotificationDeferral(ActionProvider actionProvider)
      {
        _ActionProvider = actionProvider;
      }

      public Boolean NotifyAll
      {
        get;
        set;
      }

      public void IncreaseCount()
      {
        _Count += 1;
      }

      public void Collect(PropertyChangedEventArgs e)
      {
        if (!NotifyAll)
        {
          if (String.IsNullOrEmpty(e.PropertyName))
          {
            NotifyAll = true;
            CollectedChanges.Clear();
          }
          else
          {
            var existingChange = default(PropertyChangedEventArgs);
            if (CollectedChanges.TryGetValue(e.PropertyName, out existingChange))
            {
              var existingExtChange = existingChange as ExtendedPropertyChangedEventArgs;
              var newExtChange = e as ExtendedPropertyChangedEventArgs;
              if (existingExtChange != null && newExtChange != null)
              {
                if (Object.Equals(existingExtChange.OldValue, newExtChange.NewValue))
                {
                  CollectedChanges.Remove(e.PropertyName);
                }
                else
                {
                  CollectedChanges[e.PropertyName] = new ExtendedPropertyChangedEventArgs(e.PropertyName, existingExtChange.OldValue, newExtChange.NewValue);
                }
              }
              else if (existingExtChange != null)
              {
                CollectedChanges[e.PropertyName] = e;
              }
            }
            else
            {
              CollectedChanges.Add(e.PropertyName, e);
            }
          }
        }
      }

      public void Dispose()
      {
        _Count -= 1;
        if (_Count == 0)
        {
          _ActionProvider.ResumeNotifications();
          _ActionProvider = null;
        }
      }
    }
  }
}
