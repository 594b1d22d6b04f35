using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;

namespace Galtania.Framework.CommandLine
{
    /// <summary>
    /// Represents a parser for command line arguments.
    /// </summary>
    public class CommandLineArguments
    {
        private static CommandLineArguments _Instance = null;
        readonly Dictionary<string, CommandLineArgument> _ArgumentList = new Dictionary<string, CommandLineArgument>(StringComparer.OrdinalIgnoreCase);
        readonly List<string> _NonArgumentList = new List<string>();

        /// <summary>
        /// Gets the error text when invalid commandline arguments were found at parsing.
        /// </summary>
        public string BadArgumentsErrorText { get; private set; }

        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        private CommandLineArguments(string[] args, List<CommandLineArgumentSpecification> allowedArguments, bool allowNonArguments)
        {
            this.BadArgumentsErrorText = "Argumente werden gerade noch verabeitet...";
            this.OriginalArguments = args;
            _ArgumentList.Clear();
            _NonArgumentList.Clear();
            if (args != null)
            {
                SplitArguments(args);
            }
            ValidateArguments(allowedArguments, allowNonArguments);
        }

        /// <summary>
        /// Gets the currently instanced <see cref="CommandLineArguments"/> object.
        /// </summary>
        /// <returns>
        /// A <see cref="CommandLineArguments"/> object.
        /// </returns>
        /// <exception cref="InvalidOperationException"/>
        public static CommandLineArguments Instance
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            get
            {
                if (_Instance == null)
                {
                    throw new InvalidOperationException("Noch nicht instanziert!");
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Gets the original arguments provided by the operating system.
        /// </summary>
        /// <returns>A collection of original arguments.</returns>
        public ICollection<string> OriginalArguments { get; private set; }

        /// <summary>
        /// Disposes the current static instance of the <see cref="CommandLineArguments"/> object.
        /// </summary>
        public static void DisposeInstance()
        {
            _Instance = null;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="CommandLineArguments"/> object.
        /// </summary>
        /// <param name="args">The arguments from the operating system.</param>
        /// <returns>A <see cref="CommandLineArguments"/> object.</returns>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public static CommandLineArguments CreateInstance(string[] args)
        {
            return (CreateInstance(args, null, true));
        }

        /// <summary>
        /// Creates a new instance of the <see cref="CommandLineArguments"/> object.
        /// </summary>
        /// <param name="args">The arguments from the operating system.</param>
        /// <param name="allowedArguments">A list of allowed arguments to test with.</param>
        /// <param name="allowNonArguments">Indicates whether non arguments are allowed.</param>
        /// <returns>A <see cref="CommandLineArguments"/> object.</returns>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        public static CommandLineArguments CreateInstance(string[] args, List<CommandLineArgumentSpecification> allowedArguments, bool allowNonArguments)
        {
            _Instance = new CommandLineArguments(args, allowedArguments, allowNonArguments);
            return (_Instance);
        }

        private void SplitArguments(string[] args)
        {
            string lastArgumentKey = null;
            bool all_NonArgumentes = false;
            foreach (var item in args)
            {
                if (item == "--")
                {
                    all_NonArgumentes = true;
                }
                else if (all_NonArgumentes)
                {
                    _NonArgumentList.Add(item);
                }
                else
                {
                    var regex = new Regex("^((-{1,2}|/)([^ :=]+))([:=](.*)|())$", RegexOptions.Singleline);
                    var match = regex.Match(item);
                    string key;
                    string value;
                    if (match.Success)
                    {
                        key = match.Groups[3].Value;
                        value = match.Groups[5].Value;
                    }
                    else
                    {
                        key = null;
                        value = item;
                    }
                    if (key == null)
                    {
                        if (lastArgumentKey != null)
                        {
                            _ArgumentList[lastArgumentKey].InternalValues.Add(value);
                            lastArgumentKey = null;
                        }
                        else
                        {
                            _NonArgumentList.Add(value);
                        }
                    }
                    else
                    {
                        if (!_ArgumentList.ContainsKey(key))
                        {
                            var argument = new CommandLineArgument(key);
                            _ArgumentList.Add(key, argument);

                            if (string.IsNullOrEmpty(value))
                            {
                                lastArgumentKey = key;
                            }
                            else
                            {
                                argument.InternalValues.Add(value);
                                lastArgumentKey = null;
                            }
                        }
                        else
                        {
                            var argument = _ArgumentList[key];
                            argument.OccuranceCount += 1;

                            if (string.IsNullOrEmpty(value))
                            {
                                lastArgumentKey = key;
                            }
                            else
                            {
                                argument.InternalValues.Add(value);
                                lastArgumentKey = null;
                            }
                        }
                    }
                }
            }
        }

        private void ValidateArguments(List<CommandLineArgumentSpecification> allowedArguments, bool allowNonArguments)
        {
            var text = new StringBuilder();
            if (allowedArguments != null)
            {
                foreach (var item in _ArgumentList.Values)
                {
                    bool isAllowed = false;
                    CommandLineArgumentSpecification spec = null;

                    foreach (var allowedArgument in allowedArguments)
                    {
                        if (string.Equals(allowedArgument.Key, item.Key, StringComparison.OrdinalIgnoreCase))
                        {
                            spec = allowedArgument;
                            break;
                        }
                    }
                    if (spec != null)
                    {
                        if (spec.AllowedValues != null)
                        {
                            if (spec.AllowedValues.Count > 0)
                            {
                                isAllowed = (((item.Values.Count > 0) || spec.AllowedValues.Contains(string.Empty)));
                                foreach (var value in item.Values)
                                {
                                    if (!spec.AllowedValues.Contains(value))
                                    {
                                        isAllowed = false;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                isAllowed = (item.Values.Count < 1);
                            }
                        }
                        else
                        {
                            isAllowed = item.Values.Count > 0;
                        }
                    }
                    if (!isAllowed)
                    {
                        text.AppendFormat(CultureInfo.CurrentCulture, "Unbekanntes Argument '{0}'", item);
                        text.AppendLine();
                        if (spec != null)
                        {
                            text.AppendLine(spec.ToString());
                        }
                    }
                }
            }
            if (!allowNonArguments && _NonArgumentList.Count > 0)
            {
                text.AppendLine("Ungültige Kommandozeilen-Daten (ohne Argument) gefunden:" + Environment.NewLine + string.Join(" ", _NonArgumentList.ToArray()));
            }
            this.BadArgumentsErrorText = text.ToString();
        }

        /// <summary>
        /// Gets the first value block for an argument key.
        /// </summary>
        /// <param name="key">The name of the argument.</param>
        /// <returns>
        /// The value of the argument or null, if not set.
        /// </returns>
        public string this[string key]
        {
            get
            {
                string result = null;
                CommandLineArgument argument;
                if (_ArgumentList.TryGetValue(key, out argument))
                {
                    result = argument.FirstValue;
                }
                return (result);
            }
        }

        /// <summary>
        /// Gets a list of all non-argument values.
        /// </summary>
        public ReadOnlyCollection<string> NonArguments
        {
            get
            {
                return (_NonArgumentList.AsReadOnly());
            }
        }

        /// <summary>
        /// Gets a list of all arguments.
        /// </summary>
        public ReadOnlyCollection<CommandLineArgument> Arguments
        {
            get
            {
                List<CommandLineArgument> result = new List<CommandLineArgument>(_ArgumentList.Values);
                return (result.AsReadOnly());
            }
        }

        /// <summary>
        /// Gets the count of all arguments.
        /// </summary>
        public int ArgumentCount
        {
            get
            {
                return (_ArgumentList.Count);
            }
        }

        /// <summary>
        /// Gets the count of all non-arguments.
        /// </summary>
        public int NonArgumentCount
        {
            get
            {
                return (_NonArgumentList.Count);
            }
        }
        /// <summary>
        /// Gets the total count of all items.
        /// </summary>
        public int TotalCount
        {
            get
            {
                return (this.ArgumentCount + this.NonArgumentCount);
            }
        }

        /// <summary>
        /// Gets the complete argument object.
        /// </summary>
        /// <param name="key">The key (name) of the argument.</param>
        /// <returns>The argument.</returns>
        public CommandLineArgument GetArgument(string key)
        {
            CommandLineArgument result;
            if (!_ArgumentList.TryGetValue(key, out result))
            {
                result = null;
            }
            return (result);
        }

        /// <summary>
        /// Returns true if argument is there, false otherwise
        /// </summary>
        /// <param name="key">The key (name) of the argument.</param>
        /// <param name="value">The first argument value</param>
        public bool TryGetArgument(string key, out string value)
        {
            value = this[key];
            return value == null ? false : true;
        }

        /// <summary>
        /// Gets a value that indicates whether an argument with a given key exists.
        /// </summary>
        /// <param name="key">The key (name) of the argument.</param>
        /// <returns>A value indicating whether the argument exists.</returns>
        public bool IsSet(string key)
        {
            return _ArgumentList.ContainsKey(key);
        }

        /// <summary>
        /// Determines if an argument with a given key exists and has the given value inside.
        /// </summary>
        /// <param name="key">The key (name) of the argument.</param>
        /// <param name="value">The value to test for.</param>
        /// <returns>true if the value exists int the argument, or false.</returns>
        public bool HasValue(string key, string value)
        {
            bool result = false;
            CommandLineArgument argument;
            if (_ArgumentList.TryGetValue(key, out argument))
            {
                result = argument.Values.Contains(value);
            }
            return (result);
        }

        /// <summary>
        /// Determines if an argument with a given key exists and has any given value inside.
        /// </summary>
        /// <param name="key">The key (name) of the argument.</param>
        /// <param name="values">The values to test for.</param>
        /// <returns>true if one of the values exists in the argument, or false.</returns>
        public bool HasAnyValue(string key, IEnumerable<string> values)
        {
            bool result = false;
            CommandLineArgument argument;
            if (values != null)
            {
                if (_ArgumentList.TryGetValue(key, out argument))
                {
                    foreach (var value in values)
                    {
                        if (argument.Values.Contains(value))
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            return (result);
        }
    }
}
