using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Galtania.Framework.CommandLine
{
    /// <summary>  
    /// Represents a commandline argument.
    /// </summary>
    public class CommandLineArgument
    {
        private readonly ReadOnlyCollection<string> _Values;

        internal List<string> InternalValues { get; } = new List<string>();

        public CommandLineArgument(string key)
        {
            this.Key = key;
            this.OccuranceCount = 1;
            _Values = new ReadOnlyCollection<string>(this.InternalValues);
        }

        /// <summary>
        /// Gets the key (name) of this argument.
        /// </summary>
        public string Key { get; private set; }

        /// <summary>
        /// Gets or sets the occurance count of this argument.
        /// </summary>
        public int OccuranceCount { get; internal set; }

        /// <summary>
        /// Gets the values of this argument.
        /// </summary>
        public ReadOnlyCollection<string> Values
        {
            get { return _Values; }
        }

        /// <summary>
        /// Gets the first value of this argument.
        /// </summary>
        /// <returns>The first value of this argument.</returns>
        public string FirstValue
        {
            get
            {
                string result = null;
                var values = this.Values;
                if (values.Count > 0)
                {
                    result = values[0];
                }
                return (result);
            }
        }

        /// <summary>
        /// Gets the last value of this argument.
        /// </summary>
        /// <returns>The last value of this argument.</returns>
        public string LastValue
        {
            get
            {
                string result = null;
                var values = this.Values;
                if (values.Count > 0)
                {
                    result = values[values.Count - 1];
                }
                return (result);
            }
        }

        /// <summary>
        /// Gets all values as one string.
        /// </summary>
        /// <returns>All values joined to one string.</returns>
        public string AllValues
        {
            get
            {
                string result = null;
                var values = this.Values;
                if (values.Count > 0)
                {
                    var array = new string[values.Count];
                    values.CopyTo(array, 0);
                    result = string.Join(" ", array);
                }
                return (result);
            }
        }

        /// <summary>
        /// Returns a string that represents this object.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            var result = string.Empty;
            var values = this.Values;
            string key = this.Key;
            if (values.Count > 0)
            {
                foreach (var value in values)
                {
                    result = $"{result}/{key}={value} ";
                }
            }
            else
            {
                result = $"/{key} ";
            }
            return (result.Substring(0, result.Length - 1));
        }
    }
}
