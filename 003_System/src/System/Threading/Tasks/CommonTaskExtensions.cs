using System;
using System.Threading;

namespace System.Threading.Tasks
{
	public static class CommonTaskExtensions
	{
		/// <summary>
		/// Bestimmt, dass ein Task ausgeführt wird, jedoch kein Rückgabewert benötigt wird.
		/// </summary>
		/// <param name="source">Der zu verarbeitende Task.</param>
		public static async void Forget(this Task source)
		{
			try
			{
				await source.ConfigureAwait(false);
			}
			catch (Exception)
			{
				// Die Exception wird bewusst ignoriert.
				// Dies darf im Produktivbetrieb nur gemacht werden, wenn man
				// weiß, dass die verarbeitenden Methoden selber Logging etc.
				// betreiben.
			}
		}

		/// <summary>
		/// Wandelt ein Task mit einem Rückgabewert in einen abbrechbaren Task um.
		/// </summary>
		/// <typeparam name="T">Resultat des Tasks</typeparam>
		/// <param name="source">Der abzubrechende Task.</param>
		/// <param name="cancellationToken">Cancellation-Token.</param>
		/// <returns>Der umgewandelte Task.</returns>
		public static async Task<T> WithCancellationAsync<T>(this Task<T> source, CancellationToken cancellationToken)
		{
			if (source == null)
				throw new ArgumentNullException("source", "The parameter must not be null.");

			if (cancellationToken.CanBeCanceled)
			{
				var cancellationTask = new TaskCompletionSource<bool>();
				using (cancellationToken.Register(s => ((TaskCompletionSource<bool>)s).TrySetResult(true), cancellationTask, false))
				{
					if (source != await Task.WhenAny(source, cancellationTask.Task).ConfigureAwait(false))
					{
						source.Forget();
						throw new OperationCanceledException(cancellationToken);
					}
				}
			}
			return await source.ConfigureAwait(false);
		}

		/// <summary>
		/// Wandelt ein Task in einen abbrechbaren Task um.
		/// </summary>
		/// <param name="source">Der abzubrechende Task.</param>
		/// <param name="cancellationToken">Cancellation-Token.</param>
		/// <returns>Der umgewandelte Task.</returns>
		public static async Task WithCancellationAsync(this Task source, CancellationToken cancellationToken)
		{
			if (source == null)
				throw new ArgumentNullException("source", "The parameter must not be null.");

			if (cancellationToken.CanBeCanceled)
			{
				var cancellationTask = new TaskCompletionSource<bool>();
				using (cancellationToken.Register(s => ((TaskCompletionSource<bool>)s).TrySetResult(true), cancellationTask, false))
				{
					if (source != await Task.WhenAny(source, cancellationTask.Task).ConfigureAwait(false))
					{
						source.Forget();
						throw new OperationCanceledException(cancellationToken);
					}
				}
			}
			await source.ConfigureAwait(false);
		}
	}
}
