using System;
using System.Threading;
using System.Threading.Tasks;

namespace Galtania.Framework.Windows.MVVM
{
  /// <summary>
  /// Stellt einen Arbeitsvorgang dar, der asynchron ausgeführt wird.
  /// </summary>
  /// <remarks>
  /// <para>
  /// In diesem Zusammenhang wird <strong>Kontext</strong> folgendermaßen verwendet: Die Verschachtelung von Aufrufen von
  /// Methoden (also Pfad vom Anwendungseinstiegspunkt bis zur aktuellen Methode). Beispiel: <c><![CDATA[M() -> N() -> O()]]></c>
  /// Der einzige Kontext aer Operationen, die in <c>O()</c> gestartet wurden, ist der Aufrufstapel <c><![CDATA[M()->N()->O()]]></c>.
  /// </para>
  /// </remarks>
  public sealed class BusyObjectOperation : IDisposable
  {
    internal BusyObjectOperation(String description, bool isBlocking, bool isCancellable, CancellationToken cancellationToken)
    {
      Description = description;
      IsBlocking = isBlocking;
      IsCancellable = isCancellable;
      if (isCancellable)
      {
        if (cancellationToken.CanBeCanceled)
        {
          CancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        }
        else
        {
          CancellationTokenSource = new CancellationTokenSource();
        }
        CancellationToken = CancellationTokenSource.Token;
      }
      else
      {
        CancellationToken = cancellationToken;
      }
    }

    private CancellationTokenSource CancellationTokenSource { get; set; }

    /// <summary>
    /// Holt die Beschreibung der Operation
    /// </summary>
    public String Description { get; }

    /// <summary>
    /// Holt den Wert, der angibt, ob die Operation blockierend ausgeführt wird.
    /// </summary>
    public Boolean IsBlocking { get; }

    /// <summary>
    /// Holt den Wert, der angibt, ob die Operation abbrechbar ist.
    /// </summary>
    public Boolean IsCancellable { get; }

    /// <summary>
    /// Holt den Wert, der angibt, ob die Operation abgebrochen wurde.
    /// </summary>
    public Boolean IsCancellationRequested
    {
      get { return CancellationToken.IsCancellationRequested; }
    }

    /// <summary>
    /// Holt den Wert, der angibt, ob die Operation abgeschlossen wurde.
    /// </summary>
    public Boolean IsCompleted { get; private set; }

    /// <summary>
    /// Holt den Abbruchtoken.
    /// </summary>
    public CancellationToken CancellationToken { get; }

    /// <summary>
    /// Diese Methode bricht die Operation ab.
    /// </summary>
    /// <exception cref="InvalidOperationException">Wenn <see cref="IsCancellable"/> <c>false</c> ist.</exception>
    public void Cancel()
    {
      if (!IsCancellable)
      {
        throw new InvalidOperationException("Diese Aktion ist nicht abbrechbar");
      }

      if (CancellationTokenSource != null)
      {
        CancellationTokenSource.Cancel();
        if (!IsBlocking)
        {
          Dispose();
        }
      }
    }

    /// <summary>
    /// Tritt ein, wenn der <see cref="BusyObjectOperation"/> abgeschlossen wurde.
    /// </summary>
    public event DataEventHandler<Boolean> Completed;

    /// <summary>
    /// Diese Methode schließt den <see cref="BusyObjectOperation">Busy-Vorgang</see> ab.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Die Methode löst das <see cref="Completed"/>-Ereignis aus und gibt alle internen Verweise frei, die sie hält.
    /// </para>
    /// </remarks>
    public void Dispose()
    {
      if (IsCompleted)
      {
        return;
      }

      IsCompleted = true;
      Completed.RaiseEvent(this, !IsCancellationRequested);
      Completed = null;

      CancellationTokenSource?.Dispose();
      CancellationTokenSource = null;
    }

    /// <summary>
    /// Warte, bis die Operation beendet wurde.
    /// </summary>
    /// <returns>Aufgabe, die die Warteaufgabe dazustellen.</returns>
    public Task<Boolean> WaitForCompletionAsync()
    {
      if (this.IsCompleted)
      {
        return Task.FromResult(!this.IsCancellationRequested);
      }
      var tcs = new TaskCompletionSource<Boolean>();

      Completed += (s, e) => tcs.SetResult(e.Data);
      return tcs.Task;
    }

    /// <summary>
    /// Konvertiert die <see cref="Description"/> in eine Zeichenfolgendarstellung.
    /// </summary>
    /// <returns>Zeichenfolgendarstellung der <see cref="Description"/>.</returns>
    public override String ToString()
    {
      return Description;
    }
  }
}
