/*
 * Exercises the MVVM base classes: change notifications with old and new values, DependsOn
 * forwarding to computed members, nested paths and commands, deferred notifications, and busy
 * operations that also mark the parent. It also covers relay commands with parameter conversion
 * and their events, can-execute checks and async commands on a SynchronizationContext, redirect
 * and action commands, the ItemLoader and LoadingCollection states, the ValidationProvider and a
 * nested loading count. CustomerViewModel is the shared subject of most tests.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Galtania.Framework.Windows.MVVM;
using Galtania.Framework.Windows.MVVM.Commands;
using Xunit;

namespace MiniWebShop.Tests
{
    public class MvvmTests
    {
        /// <summary>
        /// A plain model whose City change must reach the view model's Label through the path
        /// Address.City.
        /// </summary>
        private class Address : AbstractModelBase
        {
            private string _City;
            public string City { get => _City; set => SetProperty(ref _City, value); }
        }

        private class CustomerViewModel : BusyObject
        {
            public CustomerViewModel()
            {
                // Both commands are created before RegisterDependingActions runs, so the
                // attributed field already holds one. Each must raise CanExecuteChanged when
                // Amount changes.
                SaveCommand = new RelayCommand(() => Saved++, CanSave);
                _RefreshCommand = new RelayCommand(() => { }, () => Amount > 1);
                RegisterDependingActions();
            }

            public int Saved;
            public RelayCommand SaveCommand { get; }

            /// <summary>
            /// DependsOn is used on a private command field and on a private can-execute method as
            /// well as on properties.
            /// </summary>
            [DependsOn(nameof(Amount))]
            private readonly RelayCommand _RefreshCommand;
            public RelayCommand RefreshCommand => _RefreshCommand;

            private int _Amount;
            public int Amount { get => _Amount; set => SetProperty(ref _Amount, value); }

            private Address _Address;
            public Address Address { get => _Address; set => SetProperty(ref _Address, value); }

            [DependsOn(nameof(Amount))]
            public int Double => Amount * 2;

            /// <summary>
            /// A dotted path: a change of City on the current Address must come out as a change of
            /// Label.
            /// </summary>
            [DependsOn("Address.City")]
            public string Label => Address?.City;

            [DependsOn(nameof(Amount))]
            private bool CanSave() => Amount > 0;

            /// <summary>
            /// These wrappers give the tests access to DeferNotifications, BeginOperation and
            /// Parent.
            /// </summary>
            public IDisposable Defer() => DeferNotifications();
            public BusyObjectOperation Begin(bool isBlocking, bool isCancellable) => BeginOperation("Laden", isBlocking, isCancellable);
            public BusyObject ParentObject { set => Parent = value; }
        }

        private static List<PropertyChangedEventArgs> Track(INotifyPropertyChanged source)
        {
            var changes = new List<PropertyChangedEventArgs>();
            source.PropertyChanged += (s, e) => changes.Add(e);
            return changes;
        }

        [Fact]
        public void BusinessObjectNotifiesWithValuesAndDependents()
        {
            var vm = new CustomerViewModel { Address = new Address() };
            var changes = Track(vm);

            // Setting the same value again raises nothing, so Amount appears once, with old value
            // 0 and new value 3. The expected order shows the dependent Double announced before
            // Amount itself.
            vm.Amount = 3;
            vm.Amount = 3;
            vm.Address.City = "Köln";

            var amount = Assert.IsType<ExtendedPropertyChangedEventArgs>(changes.Single(c => c.PropertyName == "Amount"));
            Assert.Equal((0, 3), ((int)amount.OldValue, (int)amount.NewValue));
            Assert.Equal(new[] { "Double", "Amount", "Label" }, changes.Select(c => c.PropertyName));
        }

        [Fact]
        public void DeferredNotificationsArriveOnceAfterDispose()
        {
            var vm = new CustomerViewModel();
            var changes = Track(vm);

            // Nothing is raised inside the block. After Dispose each changed property is raised
            // once, Double again ahead of Amount, although Amount was set twice.
            using (vm.Defer())
            {
                vm.Amount = 1;
                vm.Amount = 2;
                Assert.Empty(changes);
            }

            Assert.Equal(new[] { "Double", "Amount" }, changes.Select(c => c.PropertyName));
        }

        [Fact]
        public void BusyOperationsTrackBusyState()
        {
            var parent = new CustomerViewModel();
            var vm = new CustomerViewModel { ParentObject = parent };
            var changes = Track(vm);

            // Begun as blocking and not cancellable, the operation marks the object and its parent
            // busy, keeps the wait pending and refuses Cancel.
            var operation = vm.Begin(true, false);
            Assert.True(vm.IsBusy && parent.IsBusy);
            var waiting = vm.WaitForBlockingOperationsAsync();
            Assert.False(waiting.IsCompleted);
            Assert.Throws<InvalidOperationException>(() => operation.Cancel());

            // Disposing ends the operation: both objects are idle, the wait ends with true, and
            // completion reports true. IsBusy and IsProcessing are each raised at the start and at
            // the end.
            operation.Dispose();

            Assert.False(vm.IsBusy || parent.IsBusy);
            Assert.True(waiting.Result);
            Assert.True(operation.WaitForCompletionAsync().Result);
            Assert.Equal(new[] { "IsBusy", "IsProcessing", "IsBusy", "IsProcessing" }, changes.Select(c => c.PropertyName));
        }

        [Fact]
        public void CancellingNonBlockingOperationCompletesIt()
        {
            var vm = new CustomerViewModel();
            // A non-blocking operation sets IsProcessing but not IsBusy. Cancelling it completes
            // it at once, and its completion result is false.
            var operation = vm.Begin(false, true);
            var completion = operation.WaitForCompletionAsync();
            Assert.True(vm.IsProcessing);
            Assert.False(vm.IsBusy);

            operation.Cancel();

            Assert.True(operation.IsCompleted && operation.IsCancellationRequested);
            Assert.False(completion.Result);
            Assert.False(vm.IsProcessing);
        }

        [Fact]
        public void CommandsRequeryWhenDependentPropertyChanges()
        {
            var vm = new CustomerViewModel();
            var saveChanged = 0;
            var refreshChanged = 0;
            vm.SaveCommand.CanExecuteChanged += (s, e) => saveChanged++;
            vm.RefreshCommand.CanExecuteChanged += (s, e) => refreshChanged++;
            // With Amount 0, CanSave is false. Setting Amount to 2 raises CanExecuteChanged once
            // on each command and makes Save executable, and OwnerType is the view model class.
            Assert.False(vm.SaveCommand.CanExecute(null));

            vm.Amount = 2;

            Assert.Equal((1, 1), (saveChanged, refreshChanged));
            Assert.True(vm.SaveCommand.CanExecute(null));
            vm.SaveCommand.Execute(null);
            Assert.Equal(1, vm.Saved);
            Assert.Equal(nameof(CustomerViewModel), vm.SaveCommand.OwnerType.Name);
        }

        private enum Mode { A, B, C }

        [Fact]
        public void RelayCommandConvertsParameterAndReportsExecution()
        {
            var received = new List<Mode>();
            // The action records each Mode it gets and throws on C, and CanExecute rejects A. Raw
            // integers are converted: 0 becomes A, so CanExecute(0) is false, while 1 and 2 become
            // B and C.
            var command = new RelayCommand<Mode>(m => { received.Add(m); if (m == Mode.C) throw new InvalidOperationException(); }, m => m != Mode.A, "Wechseln");
            var executed = new List<CommandExecutedEventArgs>();
            var executing = new List<object>();
            EventHandler<CommandExecutingEventArgs> onExecuting = (s, e) => executing.Add(e.Parameter);
            command.Executed += (s, e) => executed.Add(e);
            AbstractRelayCommand.CommandExecuting += onExecuting;
            try
            {
                Assert.False(command.CanExecute(0));
                command.Execute(1);
                command.Execute(Mode.B);
                // The action's exception still reaches the caller, and Executed is raised for the
                // failed call too, with the exception in its arguments.
                Assert.Throws<InvalidOperationException>(() => command.Execute(2));
            }
            finally
            {
                // CommandExecuting is static, so its handler is removed in finally, where it is
                // removed even if an assertion fails.
                AbstractRelayCommand.CommandExecuting -= onExecuting;
            }

            // B is recorded twice because 1 and Mode.B both convert to B. CommandExecuting sees
            // the converted values, not the raw 1 and 2.
            Assert.Equal(new[] { Mode.B, Mode.B, Mode.C }, received);
            Assert.Equal(new object[] { Mode.B, Mode.B, Mode.C }, executing);
            Assert.Null(executed[0].Exception);
            Assert.IsType<InvalidOperationException>(executed[2].Exception);
        }

        [Fact]
        public void PendingCanExecuteCheckRequeriesOnContext()
        {
            TestSynchronizationContext.Run(async context =>
            {
                var command = new RelayCommand(() => { }, () => true);
                var changed = 0;
                command.CanExecuteChanged += (s, e) => changed++;
                var check = new TaskCompletionSource<bool>();

                // While the check task is pending the answer is false. Once it completes,
                // CanExecuteChanged is raised once on the context, and the same task then gives
                // true. A faulted check gives false.
                Assert.False(command.CheckCanExecuteAsync(check.Task));
                check.SetResult(true);
                await Task.Yield();
                context.PumpUntil(() => changed == 1);

                Assert.True(command.CheckCanExecuteAsync(check.Task));
                Assert.False(command.CheckCanExecuteAsync(Task.FromException<bool>(new Exception())));
            });
        }

        [Fact]
        public void AsyncCommandReportsExecutionOnContext()
        {
            TestSynchronizationContext.Run(async context =>
            {
                // The two parameters, an int and a string, arrive as an object array. CanExecute
                // is false when n is 0 or the string is missing.
                var command = new AsyncRelayCommand<int, string>(async (n, s) => { await Task.Yield(); if (n < 0) throw new ArgumentException(s); }, (n, s) => n != 0);
                var executed = new List<CommandExecutedEventArgs>();
                command.Executed += (s, e) => executed.Add(e);

                Assert.False(command.CanExecute(new object[] { 0, "x" }));
                Assert.False(command.CanExecute(new object[] { 1 }));
                Assert.True(command.CanExecute(new object[] { 1, "x" }));
                await command.ExecuteAsync(new object[] { 1, "gut" });
                // A failed run's exception is rethrown to the caller. Executed is raised for both
                // runs: the parameter arrives as a Tuple of the values, and the failure's
                // exception holds the ArgumentException as InnerException.
                await Assert.ThrowsAsync<ArgumentException>(() => command.ExecuteAsync(new object[] { -1, "schlecht" }));
                await Task.Yield();

                Assert.Equal(2, executed.Count);
                Assert.Equal(Tuple.Create(1, "gut"), executed[0].Parameter);
                Assert.IsType<ArgumentException>(executed[1].Exception.InnerException);
            });
        }

        [Fact]
        public void RedirectAndActionCommandsForward()
        {
            var parameters = new List<object>();
            var target = new ActionCommand(parameters.Add);
            var redirect = new RedirectCommand(null, "fest");
            var changed = 0;
            redirect.CanExecuteChanged += (s, e) => changed++;

            // Without a target the redirect cannot execute, and Execute throws.
            Assert.False(redirect.CanExecute(null));
            Assert.Throws<InvalidOperationException>(() => redirect.Execute(null));
            redirect.Command = target;
            target.IsEnabled = true;
            target.IsEnabled = true;
            // The redirect passes its own fixed parameter fest and ignores the one given here.
            redirect.Execute("ignoriert");

            Assert.True(redirect.CanExecute(null));
            // Setting the target and setting IsEnabled to true twice are expected to raise
            // CanExecuteChanged two times in all.
            Assert.Equal(2, changed);
            Assert.Equal(new object[] { "fest" }, parameters);
        }

        [Fact]
        public async Task ItemLoaderRunsThroughStates()
        {
            var loader = new ItemLoader<string>();
            var statuses = new List<LoadStatus>();
            var loaded = 0;
            loader.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(loader.Status)) statuses.Add(loader.Status); };
            loader.Loaded += (s, e) => loaded++;

            // Status sequence: Loading then Loaded, Reloading then NoData, Loading then Error. The
            // pending load shows Reloading, and the load that replaces it adds only Loaded. A null
            // result gives NoData, and a thrown exception gives Error with its message and is
            // rethrown.
            await loader.LoadAsync(ct => Task.FromResult("Artikel"), CancellationToken.None);
            Assert.Equal(("Artikel", LoadStatus.Loaded, false), (loader.Item, loader.Status, loader.IsBusy));

            await loader.LoadAsync(ct => Task.FromResult<string>(null), CancellationToken.None);
            Assert.Equal(LoadStatus.NoData, loader.Status);

            await Assert.ThrowsAsync<InvalidOperationException>(() => loader.LoadAsync(ct => throw new InvalidOperationException("Fehler"), CancellationToken.None));
            Assert.Equal((LoadStatus.Error, "Fehler"), (loader.Status, loader.ErrorMessage));

            var first = new TaskCompletionSource<string>();
            var firstLoad = loader.LoadAsync(ct => first.Task.WithCancellationAsync(ct), CancellationToken.None);
            Assert.True(loader.IsLoading && loader.IsBusy);
            // Starting a new load cancels the pending one through its token, so the first load
            // fails with a cancellation and only Neu is kept. Loaded is expected three times over
            // the five loads.
            await loader.LoadAsync(ct => Task.FromResult("Neu"), CancellationToken.None);
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => firstLoad);

            Assert.Equal(("Neu", LoadStatus.Loaded), (loader.Item, loader.Status));
            Assert.Equal(3, loaded);
            Assert.Equal(new[] { LoadStatus.Loading, LoadStatus.Loaded, LoadStatus.Reloading, LoadStatus.NoData, LoadStatus.Loading, LoadStatus.Error, LoadStatus.Reloading, LoadStatus.Loaded }, statuses);
        }

        [Fact]
        public void ItemLoaderTurnsPendingOnContext()
        {
            TestSynchronizationContext.Run(async context =>
            {
                // With a 1 ms PendingTimespan, a load still running after that time turns Pending
                // while IsLoading stays true. Completing the task then gives Loaded.
                var loader = new ItemLoader<string> { PendingTimespan = TimeSpan.FromMilliseconds(1) };
                var result = new TaskCompletionSource<string>();
                var load = loader.LoadAsync(ct => result.Task, CancellationToken.None);
                await Task.Yield();
                context.PumpUntil(() => loader.Status == LoadStatus.Pending);

                Assert.True(loader.IsLoading);
                result.SetResult("x");
                await load;
                Assert.Equal(LoadStatus.Loaded, loader.Status);
            });
        }

        [Fact]
        public async Task LoadingCollectionLoadsAppendsAndFails()
        {
            var collection = new LoadingCollection<string>();
            var busy = new List<bool>();
            var resets = 0;
            ((INotifyPropertyChanged)collection).PropertyChanged += (s, e) => { if (e.PropertyName == nameof(collection.IsBusy)) busy.Add(collection.IsBusy); };
            collection.CollectionChanged += (s, e) => { if (e.Action == NotifyCollectionChangedAction.Reset) resets++; };

            // LoadAsync returns the number of items loaded. The second call, with false, appends c
            // to a and b, and setting fremd, which is not in the list, leaves b selected.
            Assert.Equal(2, await collection.LoadAsync(ct => Task.FromResult<IEnumerable<string>>(new[] { "a", "b" }), CancellationToken.None));
            collection.SelectedItem = "b";
            collection.SelectedItem = "fremd";
            Assert.Equal(1, await collection.LoadAsync(ct => Task.FromResult<IEnumerable<string>>(new[] { "c" }), TimeSpan.Zero, false, CancellationToken.None));

            Assert.Equal(new[] { "a", "b", "c" }, collection);
            Assert.Equal(("b", LoadStatus.Loaded, true), (collection.SelectedItem, collection.Status, collection.HasItems));
            // IsBusy turns true and then false for each load, and each load raises one Reset.
            Assert.Equal(new[] { true, false, true, false }, busy);
            Assert.Equal(2, resets);

            // A failed load empties the list, clears the selection, sets Error with the message
            // and rethrows.
            await Assert.ThrowsAsync<InvalidOperationException>(() => collection.LoadAsync(ct => throw new InvalidOperationException("weg"), CancellationToken.None));
            Assert.Empty(collection);
            Assert.Equal((LoadStatus.Error, "weg", null), (collection.Status, collection.ErrorMessage, collection.SelectedItem));
        }

        [Fact]
        public void ValidationCollectsErrors()
        {
            var validation = new ValidationProvider();
            var name = "";
            Func<string> required = () => name.Length == 0 ? "Name fehlt" : null;
            Func<string> shortName = () => name.Length > 3 ? "Name zu lang" : null;

            // A property can hold several actions. The indexer shows the current error, here
            // required's, since name is empty. Adding the same delegate twice throws.
            validation.AddValidationAction("Name", required);
            validation.AddValidationAction("Name", shortName);
            Assert.True(validation.HasErrors);
            Assert.Equal("Name fehlt", validation["Name"]);
            Assert.Throws<ArgumentException>(() => validation.AddValidationAction("Name", required));

            // While validation is suspended, Update returns false. ResumeValidation returns true
            // here and leaves only the length error for Meier, which is 5 characters.
            validation.SuspendValidation();
            name = "Meier";
            Assert.False(validation.Update("Name"));
            Assert.True(validation.ResumeValidation());
            Assert.Equal(new[] { "Name zu lang" }, validation.GetErrors(null));
            Assert.Equal("Name zu lang", validation.Error);

            // Removing the only failing action clears every error, so Error and the indexer give
            // null.
            validation.RemoveValidationAction("Name", shortName);
            Assert.False(validation.HasErrors);
            Assert.Null(validation.Error);
            Assert.Null(validation["Name"]);

            // The empty name takes errors that belong to no single property, and they count for
            // HasErrors as well.
            validation.SetValidationActions("", () => "Eingaben fehlen");
            Assert.Equal(("Eingaben fehlen", true), (validation[""], validation.HasErrors));
        }

        private class LoadingViewModel : AbstractLoadingViewModelBase
        {
            /// <summary>
            /// IsLoading acts as a counter: two trues need two falses before it turns false, and an
            /// extra false keeps it false. Only the first true and the closing false raise a
            /// change, 2 in all.
            /// </summary>
            public void SetLoading(bool value) => IsLoading = value;
        }

        [Fact]
        public void LoadingViewModelCountsNestedLoads()
        {
            var vm = new LoadingViewModel();
            var changes = Track(vm);

            vm.SetLoading(true);
            vm.SetLoading(true);
            vm.SetLoading(false);
            Assert.True(vm.IsLoading);
            vm.SetLoading(false);
            vm.SetLoading(false);

            Assert.False(vm.IsLoading);
            Assert.Equal(2, changes.Count);
        }
    }
}
