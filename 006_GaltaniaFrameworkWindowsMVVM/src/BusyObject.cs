using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Galtania.Framework.Common;

namespace Galtania.Framework.Windows.MVVM
{
  /// <summary>
  /// Stellt die Basis für Klassen dar, die Methoden mit potentiell längerer Ausführungszeit beinhalten.
  /// </summary>
  /// <remarks>
  /// <para>
  /// In diesem Zusammenhang wird <strong>Kontext</strong> folgendermaßen verwendet: Die Verschachtelung von Aufrufen von
  /// Methoden (also Pfad vom Anwendungseinstiegspunkt bis zur aktuellen Methode). Beispiel: <c><![CDATA[M() -> N() -> O()]]></c>
  /// Der einzige Kontext aer Operationen, die in <c>O()</c> gestartet wurden, ist der Aufrufstapel <c><![CDATA[M()->N()->O()]]></c>.
  /// </para>
  /// </remarks>
  public abstract class BusyObject : AbstractBusinessObjectBase, IActivatable
  {
    //Operationen im aktuellen Aufrufkontext. Muß auf einen Aufrufstapel pro Methodenaufruf abbilden
    private readonly AsyncLocal<BusyObjectOperation[]> _CallContext = new AsyncLocal<BusyObjectOperation[]>();

    private ObservableCollection<BusyObjectOperation> _InternalOperations;

    /// <summary>
    /// Interne Liste aller enthaltenen Operationen
    /// </summary>
    private ObservableCollection<BusyObjectOperation> InternalOperations
    {
      get { return _InternalOperations ?? (_InternalOperations = new ObservableCollection<BusyObjectOperation>()); }
    }

    private void AddCallContextOperation(BusyObjectOperation operation)
    {
      var ctx = _CallContext.Value;
      if (ctx == null)
      {
        _CallContext.Value = new[] { operation };
      }
      else
      {
        var newCtx = new BusyObjectOperation[ctx.Length + 1];
        ctx.CopyTo(newCtx, 0);
        newCtx[newCtx.Length - 1] = operation;
        _CallContext.Value = newCtx;
      }
    }

    private void RemoveCallContextOperation(BusyObjectOperation operation)
    {
      var ctx = _CallContext.Value;
      if (ctx != null)
      {
        var remaining = ctx.Where(item => item != operation).ToArray();
        if (remaining.Length == 0)
        {
          remaining = null;
        }
        _CallContext.Value = remaining;
      }
    }

    /// <summary>
    /// Holt den Wert, der angibt, ob in einem anderen als im aktuellen Aufrufkontext Aktivitäten ausgeführt werden.
    /// </summary>
    protected bool IsBusyInDifferentCallContext
    {
      get
      {
        if (!IsBusy)
        {
          return false;
        }

        var callContextOperations = _CallContext.Value;
        return InternalOperations.Any(item => (item.IsBlocking && callContextOperations?.Contains(item) != true));
      }
    }

    /// <summary>
    /// Holt den Wert, der angibt, ob der aktuelle Aufrufkontext Aktivitäten ausführt.
    /// </summary>
    protected bool IsBusyInCurrentCallContext
    {
      get
      {
        if (!IsBusy)
        {
          return false;
        }

        var callContextOperations = _CallContext.Value;
        return callContextOperations?.Any(item => item.IsBlocking) == true;
      }
    }

    /// <summary>
    /// Diese Methode startet einen neuen <see cref="BusyObjectOperation"/> und ordnet ihn dem
    /// aktuellen <see cref="BusyObject">Parent</see> zu
    /// </summary>
    /// <returns>Das neue <see cref="BusyObjectOperation"/></returns>
    protected BusyObjectOperation BeginOperation()
    {
      return BeginOperation(null, true, false);
    }

    /// <summary>
    /// Diese Methode startet einen neuen <see cref="BusyObjectOperation"/>
    /// </summary>
    /// <param name="isBlocking"><c>true</c>, wenn die Benutzeroberfläche blockiert werden soll</param>
    /// <returns>Das neue <see cref="BusyObjectOperation"/></returns>
    protected BusyObjectOperation BeginOperation(Boolean isBlocking)
    {
      return BeginOperation(null, isBlocking, false);
    }

    /// <summary>
    /// Diese Methode startet einen neuen <see cref="BusyObjectOperation"/> und ordnet ihn dem
    /// aktuellen <see cref="BusyObject">Parent</see> zu
    /// </summary>
    /// <param name="description">Die Beschreibung der Operation</param>
    /// <param name="isBlocking"><c>true</c>, wenn die Benutzeroberfläche blockiert werden soll</param>
    /// <returns>Das neue <see cref="BusyObjectOperation"/></returns>
    protected BusyObjectOperation BeginOperation(String description, Boolean isBlocking)
    {
      return BeginOperation(description, isBlocking, false);
    }

    /// <summary>
    /// Diese Methode startet einen neuen <see cref="BusyObjectOperation"/> und ordnet ihn dem
    /// aktuellen <see cref="BusyObject">Parent</see> zu
    /// </summary>
    /// <param name="description">Die Beschreibung der Operation</param>
    /// <param name="isBlocking"><c>true</c>, wenn die Benutzeroberfläche blockiert werden soll</param>
    /// <param name="isCancellable"><c>true</c>, wenn die Operation abbrechbar ist</param>
    /// <returns>Das neue <see cref="BusyObjectOperation"/></returns>
    protected BusyObjectOperation BeginOperation(String description, Boolean isBlocking, Boolean isCancellable)
    {
      return BeginOperation(description, isBlocking, isCancellable, CancellationToken.None);
    }

    /// <summary>
    /// Diese Methode startet einen neuen <see cref="BusyObjectOperation"/> und ordnet ihn dem
    /// aktuellen <see cref="BusyObject">Parent</see> zu
    /// </summary>
    /// <param name="description">Die Beschreibung der Operation</param>
    /// <param name="isBlocking"><c>true</c>, wenn die Benutzeroberfläche blockiert werden soll</param>
    /// <param name="isCancellable"><c>true</c>, wenn die Operation abbrechbar ist</param>
    /// <param name="cancellationToken">Das Token, um die Operation extern abzubrechen.</param>
    /// <returns>Das neue <see cref="BusyObjectOperation"/></returns>
    protected virtual BusyObjectOperation BeginOperation(String description, Boolean isBlocking, Boolean isCancellable, CancellationToken cancellationToken)
    {
      BusyObjectOperation operationToReturn = null;
      try
      {
        operationToReturn = new BusyObjectOperation(description, isBlocking, isCancellable, cancellationToken);
        Enlist(operationToReturn);
      }
      catch
      {
        operationToReturn?.Dispose();
        throw;
      }
      return operationToReturn;
    }

    /// <summary>
    /// Diese Methode nimmt einen neuen <see cref="BusyObjectOperation"/> zu dieser <see cref="BusyObject"/> und
    /// gegebenfalls dem übergeordneten <see cref="BusyObject">Parent</see> auf.
    /// </summary>
    /// <param name="operation">Der <see cref="BusyObjectOperation"/>, der aufgnommen werden soll.</param>
    /// <returns><c>false</c>, wenn die Operation schon fertig oder bereits in der Liste vorhanden ist.</returns>
    /// <exception cref="ArgumentNullException">Wenn der Parameter <paramref name="operation"/> <c>null</c> ist.</exception>
    protected bool Enlist(BusyObjectOperation operation)
    {
      if (operation == null)
      {
        throw new ArgumentNullException(nameof(operation), "The parameter must not be null.");
      }

      if (operation.IsCompleted || InternalOperations.Contains(operation))
      {
        return false;
      }

      InternalOperations.Add(operation);
      operation.Completed += Operation_Completed;
      AddCallContextOperation(operation);

      var oldBusy = _IsBusy;
      var oldProcessing = _IsProcessing;

      _IsBusy = InternalOperations.Any(item => item.IsBlocking);
      _IsProcessing = InternalOperations.Count > 0;

      _Parent?.Enlist(operation);

      OnOperationEnlisted(operation);

      if (_IsBusy != oldBusy)
      {
        OnPropertyChanged("IsBusy");
      }
      if (_IsProcessing != oldProcessing)
      {
        OnPropertyChanged("IsProcessing");
      }
      if (oldBusy && !_IsBusy)
      {
        OnBlockingOperationsCompleted();
      }
      if (oldProcessing && !_IsProcessing)
      {
        OnOperationsCompleted();
      }
      return true;
    }

    /// <summary>
    /// Diese Methode wird nach der Eingliederung einer <see cref="BusyObjectOperation"/> aufgerufen.
    /// </summary>
    /// <param name="operation">Der <see cref="BusyObjectOperation"/>, der aufgnommen wurde.</param>
    protected virtual void OnOperationEnlisted(BusyObjectOperation operation)
    {
    }

    /// <summary>
    /// Diese Methode nimmt einen zugeordneten <see cref="BusyObjectOperation"/> aus dieser <see cref="BusyObject"/> und gegebenfalls
    /// dem übergeordneten <see cref="Parent"/> heraus.
    /// </summary>
    /// <param name="operation">Der <see cref="BusyObjectOperation"/>, der herauszunehmen ist.</param>
    /// <returns><c>false</c>, if then <see cref="BusyObjectOperation"/> wasn't found.</returns>
    /// <exception cref="ArgumentNullException">Wenn der Parameter <paramref name="operation"/> <c>null</c> ist.</exception>
    protected bool Unlist(BusyObjectOperation operation)
    {
      if (operation == null)
      {
        throw new ArgumentNullException(nameof(operation), "The parameter must not be null.");
      }

      if (!InternalOperations.Remove(operation))
      {
        return false;
      }

      operation.Completed -= Operation_Completed;
      RemoveCallContextOperation(operation);

      var oldBusy = _IsBusy;
      var oldProcessing = _IsProcessing;

      _IsBusy = InternalOperations.Any(item => item.IsBlocking);
      _IsProcessing = InternalOperations.Count > 0;

      _Parent?.Unlist(operation);

      OnOperationUnlisted(operation);

      if (_IsBusy != oldBusy)
      {
        OnPropertyChanged("IsBusy");
      }
      if (_IsProcessing != oldProcessing)
      {
        OnPropertyChanged("IsProcessing");
      }
      if (oldBusy && !_IsBusy)
      {
        OnBlockingOperationsCompleted();
      }
      if (oldProcessing && !_IsProcessing)
      {
        OnOperationsCompleted();
      }
      return true;
    }

    /// <summary>
    /// Diese Methode wird nach der Herausnahme einer <see cref="BusyObjectOperation"/> aufgerufen.
    /// </summary>
    /// <param name="operation">Der <see cref="BusyObjectOperation"/>, der herausgenommen wurde.</param>
    protected virtual void OnOperationUnlisted(BusyObjectOperation operation)
    {
    }
    /// <summary>
    /// Diese Ereignismethode wird aufgerufen, wenn die Ausführung einer <see cref="BusyObjectOperation"/> abgeschlossen ist,
    /// und nimmt die Operation aus dieser <see cref="BusyObject"/> und gegebenfalls dem übergeordneten <see cref="Parent"/> heraus.
    /// </summary>
    /// <param name="sender">Der <see cref="BusyObjectOperation"/> bei dem das Ereignis aufgetreten ist.</param>
    /// <param name="e">Ein Ereignisargument, das bestimmt, ob die Operation erfolgreich abgeschlossen wurde.</param>
    private void Operation_Completed(object sender, EventArgs<Boolean> e)
    {
      var operation = (BusyObjectOperation)sender;
      Unlist(operation);
    }

    private BusyObject _Parent;

    /// <summary>
    /// Holt oder setzt das übergeordnete Objekt, in das die <see cref="Operations"/> übernommen werden.
    /// </summary>
    protected BusyObject Parent
    {
      get
      {
        return _Parent;
      }

      set
      {
        if (_Parent == value)
        {
          return;
        }
        if (_Parent != null)
        {
          Operations.Foreach(item => _Parent.Unlist(item));
        }
        _Parent = value;
        if (_Parent != null)
        {
          Operations.Foreach(item => _Parent.Enlist(item));
        }
        OnPropertyChanged(nameof(Parent));
      }
    }

    private ReadOnlyObservableCollection<BusyObjectOperation> _Operations;

    /// <summary>
    /// Holt die Liste aller in dieser <see cref="BusyObject"/> angefangenen Operationen.
    /// </summary>
    public ReadOnlyObservableCollection<BusyObjectOperation> Operations
    {
      get { return _Operations ?? (_Operations = new ReadOnlyObservableCollection<BusyObjectOperation>(InternalOperations)); }
    }

    /// <summary>
    /// Warte, bis alle blockenden Operationen beendet worden sind.
    /// </summary>
    /// <returns>Aufgabe, die die Warteaufgabe dazustellen.</returns>
    public Task<Boolean> WaitForBlockingOperationsAsync()
    {
      return WaitForBlockingOperationsAsync(CancellationToken.None);
    }

    /// <summary>
    /// Warte bis alle blockenden Operationen auf einer <see cref="BusyObject"/> beendet worden sind.
    /// </summary>
    /// <param name="timeout">Die maximal zu wartende Zeit.</param>
    /// <returns>Aufgabe, die die Warteaufgabe dazustellen.</returns>
    public async Task<bool> WaitForBlockingOperationsAsync(TimeSpan timeout)
    {
      if (!IsBusy)
      {
        return true;
      }
      using (var cts = new CancellationTokenSource(timeout))
      {
        return await WaitForBlockingOperationsAsync(cts.Token);
      }
    }

    /// <summary>
    /// Warte bis alle blockenden Operationen auf einer <see cref="BusyObject"/> beendet worden sind.
    /// </summary>
    /// <param name="cancellationToken">Das Token zum Abbruch der Warteabfrage.</param>
    /// <returns>Aufgabe, die die Warteaufgabe dazustellen.</returns>
    public async Task<bool> WaitForBlockingOperationsAsync(CancellationToken cancellationToken)
    {
      if (!IsBusy)
      {
        return true;
      }

      var tcs = new TaskCompletionSource<bool>();
      using (cancellationToken.Register(() => tcs.TrySetResult(false)))
      {
        EventHandler handler = (s, e) => tcs.TrySetResult(true);
        try
        {
          BlockingOperationsCompleted += handler;
          return await tcs.Task;
        }
        finally
        {
          BlockingOperationsCompleted -= handler;
        }
      }
    }

    private void OnBlockingOperationsCompleted()
    {
      BlockingOperationsCompleted?.Invoke(this, EventArgs.Empty);
    }
    /// <summary>
    /// Tritt ein, wenn alle blockierenden Operationen beendet sind.
    /// </summary>
    public event EventHandler BlockingOperationsCompleted;
    /// <summary>
    /// Warte bis alle auf einer <see cref="BusyObject"/> durchzuführenden Operationen beendet worden sind.
    /// </summary>
    /// <returns>Aufgabe, die die Warteaufgabe dazustellen.</returns>
    public Task<Boolean> WaitForOperationsAsync()
    {
      return WaitForOperationsAsync(CancellationToken.None);
    }

    /// <summary>
    /// Warte bis alle auf einer <see cref="BusyObject"/> durchzuführenden Operationen beendet worden sind.
    /// </summary>
    /// <param name="timeout">Die maximal zu wartende Zeit.</param>
    /// <returns>Aufgabe, die die Warteaufgabe dazustellen.</returns>
    public async Task<bool> WaitForOperationsAsync(TimeSpan timeout)
    {
      if (!IsProcessing)
      {
        return true;
      }
      using (var cts = new CancellationTokenSource(timeout))
      {
        return await WaitForOperationsAsync(cts.Token);
      }
    }

    /// <summary>
    /// Warte bis alle auf einer <see cref="BusyObject"/> durchzuführenden Operationen beendet worden sind.
    /// </summary>
    /// <param name="cancellationToken">Das Token zum Abbruch der Warteabfrage.</param>
    /// <returns>Aufgabe, die die Warteaufgabe dazustellen.</returns>
    public async Task<bool> WaitForOperationsAsync(CancellationToken cancellationToken)
    {
      if (!IsProcessing)
      {
        return true;
      }

      var tcs = new TaskCompletionSource<bool>();
      using (cancellationToken.Register(() => tcs.TrySetResult(false)))
      {
        EventHandler handler = (s, e) => tcs.TrySetResult(true);
        try
        {
          OperationsCompleted += handler;
          return await tcs.Task;
        }
        finally
        {
          OperationsCompleted -= handler;
        }
      }
    }

    private void OnOperationsCompleted()
    {
      OperationsCompleted?.Invoke(this, EventArgs.Empty);
    }
    /// <summary>
    /// Tritt ein wenn alle Operationen beendet sind.
    /// </summary>
    public event EventHandler OperationsCompleted;
    private bool _IsBusy;

    /// <summary>
    /// Holt den Wert, der angibt, ob mindestens ein blockierender <see cref="BusyObjectOperation"/> in <see cref="Operations"/> enthalten ist.
    /// </summary>
    public bool IsBusy
    {
      get { return _IsBusy; }
    }

    private bool _IsProcessing;

    /// <summary>
    /// Holt den Wert, der angibt, ob mindestens ein <see cref="BusyObjectOperation"/> in <see cref="Operations"/> enthalten ist.
    /// </summary>
    public bool IsProcessing
    {
      get { return _IsProcessing; }
    }
    private bool _IsActive;
    /// <summary>
    /// Holt oder setzt den Wert, der angibt, ob das Objekt aktiv ist
    /// </summary>
    public bool IsActive
    {
      get
      {
        return _IsActive;
      }
      set
      {
        if (_IsActive != value)
        {
          _IsActive = value;
          if (value)
          {
            OnActivated();
          }
          else
          {
            OnDeactivated();
          }
          OnPropertyChanged("IsActive");
        }
      }
    }
    /// <summary>
    /// Wird aufgerufen, wenn das Objekt aktiviert wird
    /// </summary>
    protected virtual void OnActivated()
    {
    }
    /// <summary>
    /// Wird aufgerufen, wenn das Objekt deaktiviert wird
    /// </summary>
    protected virtual void OnDeactivated()
    {
    }
  }
}
