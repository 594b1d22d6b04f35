using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace Galtania.Framework.CommandLine
{
    /// <summary>
    /// Describes an allowed commandline argument.
    /// </summary>
    public class CommandLineArgumentSpecification
    {
        private readonly List<string> _AllowedValues;
        private readonly ReadOnlyCollection<string> _AllowedValuesReadOnly;

        public CommandLineArgumentSpecification(string key, string description, string valuePlaceholder, params string[] allowedValues)
        {
            this.Key = key;
            this.Description = description;
            this.ValuePlaceholder = valuePlaceholder;
            if (allowedValues == null || allowedValues.Length == 0)
            {
                _AllowedValues = null;
            }
            else
            {
                _AllowedValues = new List<string>(allowedValues);
            }
            _AllowedValuesReadOnly = _AllowedValues != null ? new ReadOnlyCollection<string>(_AllowedValues) : null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandLineArgumentSpecification" /> class for a value-less argument.
        /// </summary>
        public CommandLineArgumentSpecification(string key, string description)
        {
            this.Key = key;
            this.Description = description;
            this.ValuePlaceholder = null;
            _AllowedValues = new List<string>();
            _AllowedValuesReadOnly = _AllowedValues != null ? new ReadOnlyCollection<string>(_AllowedValues) : null;
        }

        /// <summary>
        /// Gets or sets the key (name) of the commandline argument.
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// Gets or sets the description telling what the argument does.
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Gets or sets the shortname of the value, so it can be used in the help. F.g.: "USERNAME".
        /// </summary>
        public string ValuePlaceholder { get; set; }
        /// <summary>
        /// Gets the allowed values.
        /// </summary>
        public ReadOnlyCollection<string> AllowedValues
        {
            get
            {
                return _AllowedValuesReadOnly;
            }
        }
        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            string result;
            if (string.IsNullOrEmpty(this.ValuePlaceholder))
            {
                result = string.Format(CultureInfo.CurrentCulture, "-{0,-22} {1}", this.Key, this.Description);
            }
            else
            {
                if (this.AllowedValues != null && (this.AllowedValues.Count > 1 && this.AllowedValues.Contains(string.Empty)))
                {
                    result = string.Format(CultureInfo.CurrentCulture, "-{0,-22} {1}", this.Key + " [<" + this.ValuePlaceholder + ">]", this.Description);
                }
                else
                {
                    result = string.Format(CultureInfo.CurrentCulture, "-{0,-22} {1}", this.Key + " <" + this.ValuePlaceholder + ">", this.Description);
                }
                if (this.AllowedValues != null)
                {
                    result += System.Environment.NewLine + new string(' ', 24) + "Erlaubte Werte:";
                    foreach (string allowedValue in this.AllowedValues)
                    {
                        if (string.IsNullOrEmpty(allowedValue))
                        {
                            result += System.Environment.NewLine + new string(' ', 24) + "(Verwendung als Schalter)";
                        }
                        else
                        {
                            result += System.Environment.NewLine + new string(' ', 24) + allowedValue;
                        }
                    }
                    if (AllowedValues.Count < 1)
                    {
                        result += " (keine --> Schalter)";
                    }
                }
            }
            return (result);
        }
    }
}
