/*
 * Keeps a chain of validation delegates for each property name, plus the error messages those
 * delegates last returned. It exposes the messages through a per-property indexer, a combined
 * Error text, a HasErrors flag and an enumerable of messages. Adding, removing or replacing
 * delegates re-validates that property at once through Update. Update runs every delegate in the
 * chain, keeps the non-null results, and refreshes HasErrors and Error only when the stored list
 * actually differs. SuspendValidation and ResumeValidation nest through a counter: while any
 * suspension is open, Update and UpdateAll do nothing, and the last resume re-validates every
 * property once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtania.Framework.Windows.MVVM
{
    public class ValidationProvider : AbstractBusinessObjectBase
    {
        #region Members

        /// <summary>
        /// Each property maps to one multicast delegate, and each function in its invocation list
        /// returns an error message or null. Ordinal comparison makes property names
        /// case-sensitive.
        /// </summary>
        private readonly Dictionary<string, Func<string>> _ActionsByPropertyName = new(StringComparer.Ordinal);

        /// <summary>
        /// Holds only properties that currently have at least one error. An entry is removed rather
        /// than left empty, so Count &gt; 0 is exactly what HasErrors reports.
        /// </summary>
        private readonly Dictionary<string, List<string>> _ErrorsByPropertyName = new(StringComparer.Ordinal);

        /// <summary>
        /// Nesting depth of SuspendValidation calls; validation runs only when this is zero.
        /// </summary>
        private int _SuspendCount;

        private bool _HasErrors;

        private string _Error;

        #endregion

        #region Validation-Handling

        protected bool IsValidationSuspended
        {
            get { return _SuspendCount > 0; }
        }

        public void SuspendValidation()
        {
            _SuspendCount++;
        }

        /// <summary>
        /// Returns true only when this call closes the last suspension and the resulting UpdateAll
        /// changed some error list; a resume at depth zero is ignored. Example: after two suspends,
        /// the first resume returns false and the second returns the result of UpdateAll.
        /// </summary>
        public bool ResumeValidation()
        {
            var hasChanged = false;

            if (_SuspendCount > 0)
            {
                _SuspendCount--;
                if (_SuspendCount == 0)
                {
                    hasChanged = UpdateAll();
                }
            }

            return hasChanged;
        }

        /// <summary>
        /// Rejects a null or empty name and a delegate already present in the chain, which raises
        /// ArgumentException. The property is validated right away, so the new rule takes effect
        /// without a separate Update call.
        /// </summary>
        public void AddValidationAction(string propertyName, Func<string> actionToAdd)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException(nameof(propertyName));
            }

            if (actionToAdd == null)
            {
                throw new ArgumentNullException(nameof(actionToAdd), "The parameter must not be null.");
            }

            // The first delegate for a name starts the chain; later ones are combined into one
            // multicast delegate.
            if (!_ActionsByPropertyName.TryGetValue(propertyName, out var actions))
            {
                actions = actionToAdd;
            }
            else if (!actions.GetInvocationList().Contains(actionToAdd))
            {
                actions += actionToAdd;
            }
            else
            {
                throw new ArgumentException("Handler können nicht mehrfach hinzugefügt werden", nameof(actionToAdd));
            }

            // Combining creates a new delegate instance, so the result must be written back into
            // the dictionary.
            _ActionsByPropertyName[propertyName] = actions;
            Update(propertyName);
        }

        public void RemoveValidationAction(string propertyName, Func<string> actionToRemove)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException(nameof(propertyName), "The parameter must not be null.");
            }

            if (actionToRemove == null)
            {
                throw new ArgumentNullException(nameof(actionToRemove), "The parameter must not be null.");
            }

            if (_ActionsByPropertyName.TryGetValue(propertyName, out var actions))
            {
                // Removing the last delegate of a chain yields null, which is why the entry is
                // then dropped instead of stored.
                actions -= actionToRemove;

                if (actions == null)
                {
                    _ActionsByPropertyName.Remove(propertyName);
                }
                else
                {
                    _ActionsByPropertyName[propertyName] = actions;
                }
            }

            // Runs even when no delegates were registered; with none left, the property's stored
            // errors are cleared.
            Update(propertyName);
        }

        /// <summary>
        /// Replaces the whole chain for a property in one step, and null removes it. Only null is
        /// rejected as a name, and no duplicate check is made on the given chain.
        /// </summary>
        public void SetValidationActions(string propertyName, Func<string> actionsToSet)
        {
            if (propertyName == null)
            {
                throw new ArgumentNullException(nameof(propertyName), "The parameter must not be null.");
            }

            if (actionsToSet == null)
            {
                _ActionsByPropertyName.Remove(propertyName);
            }
            else
            {
                _ActionsByPropertyName[propertyName] = actionsToSet;
            }

            Update(propertyName);
        }

        /// <summary>
        /// Validates one property, or all of them when the name is null or empty, and returns
        /// whether any stored error list changed. Error and HasErrors are reassigned only on a
        /// change.
        /// </summary>
        public bool Update(string propertyName)
        {
            if (IsValidationSuspended)
            {
                return false;
            }

            if (string.IsNullOrEmpty(propertyName))
            {
                return UpdateAll();
            }

            var hasChanged = UpdateInternal(propertyName);
            if (hasChanged)
            {
                UpdateProperties();
            }

            return hasChanged;
        }

        /// <summary>
        /// Works without touching HasErrors or Error, so UpdateAll can validate every property and
        /// refresh the aggregates once at the end.
        /// </summary>
        private bool UpdateInternal(string propertyName)
        {
            if (!_ActionsByPropertyName.TryGetValue(propertyName, out var actions))
            {
                // No delegates are registered, so any leftover errors are dropped; the result is
                // true only if some existed.
                return _ErrorsByPropertyName.Remove(propertyName);
            }

            var newErrors = new List<string>();

            // Each delegate is called separately so every message is collected; invoking the
            // multicast delegate directly would return only the last delegate's result.
            foreach (Func<string> action in actions.GetInvocationList())
            {
                string error = action();
                if (error != null)
                {
                    newErrors.Add(error);
                }
            }

            bool hasChanged;
            if (newErrors.Count == 0)
            {
                hasChanged = _ErrorsByPropertyName.Remove(propertyName);
            }
            else
            {
                if (_ErrorsByPropertyName.TryGetValue(propertyName, out var lastErrors))
                {
                    // The comparison depends on order, so the same messages in a different order
                    // count as a change. Example: stored ["A","B"] and new ["B","A"] give true,
                    // and the new list is stored.
                    hasChanged = !lastErrors.SequenceEqual(newErrors, StringComparer.Ordinal);
                    if (hasChanged)
                    {
                        _ErrorsByPropertyName[propertyName] = newErrors;
                    }
                }
                else
                {
                    _ErrorsByPropertyName[propertyName] = newErrors;
                    hasChanged = true;
                }
            }

            return hasChanged;
        }

        /// <summary>
        /// Validates every property that has delegates and reports whether any list changed.
        /// ResumeValidation relies on this to catch up on changes made while suspended.
        /// </summary>
        public bool UpdateAll()
        {
            if (IsValidationSuspended)
            {
                return false;
            }

            var hasChangedAtAll = false;

            // UpdateInternal only changes _ErrorsByPropertyName, so this key collection is not
            // modified while it is being enumerated.
            foreach (var propertyName in _ActionsByPropertyName.Keys)
            {
                if (UpdateInternal(propertyName))
                {
                    hasChangedAtAll = true;
                }
            }

            if (hasChangedAtAll)
            {
                UpdateProperties();
            }

            return hasChangedAtAll;
        }

        /// <summary>
        /// Recomputes both aggregates from the stored lists. Error joins every message of every
        /// property with newlines, in the dictionary's enumeration order, or is null when nothing
        /// failed.
        /// </summary>
        private void UpdateProperties()
        {
            HasErrors = _ErrorsByPropertyName.Count > 0;

            if (_ErrorsByPropertyName.Count == 0)
            {
                Error = null;
                return;
            }

            Error = string.Join(Environment.NewLine, _ErrorsByPropertyName.Values.SelectMany(item => item));
        }

        #endregion

        #region IErrorValidation

        public bool HasErrors
        {
            get { return _HasErrors; }
            private set { SetProperty(ref _HasErrors, value); }
        }

        public string Error
        {
            get { return _Error; }
            private set { SetProperty(ref _Error, value); }
        }

        /// <summary>
        /// Returns a property's messages joined by newlines, or null when it has none. A null name
        /// throws from the dictionary lookup.
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                if (_ErrorsByPropertyName.TryGetValue(propertyName, out var errors))
                {
                    return string.Join(Environment.NewLine, errors);
                }

                return null;
            }
        }

        #endregion

        #region IListErrorValidation

        /// <summary>
        /// Yields every property's messages for a null or empty name, only that property's messages
        /// otherwise, and nothing for an unknown name. Being an iterator, it reads the lists when
        /// enumerated, not when called.
        /// </summary>
        public IEnumerable<string> GetErrors(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                foreach (var error in _ErrorsByPropertyName.Values.SelectMany(item => item))
                {
                    yield return error;
                }
                yield break;
            }

            if (_ErrorsByPropertyName.TryGetValue(propertyName, out var errors))
            {
                foreach (var error in errors)
                {
                    yield return error;
                }
            }
        }

        #endregion
    }
}
