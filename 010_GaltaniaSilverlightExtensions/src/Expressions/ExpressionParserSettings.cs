namespace Galtania.Silverlight.Extensions.Expressions
{
    #region Usings

    using System;
    using System.Collections.Generic;
    using System.Globalization;

    #endregion

    /// <summary>
    /// Settings for the expression parser
    /// </summary>
    public class ExpressionParserSettings
    {
        /// <summary>
        /// Creates a new instance of the <see cref="ExpressionParserSettings"/> class.
        /// </summary>
        public ExpressionParserSettings()
        {
            this.ReturnDefaultOnError = true;
            this.AutoConvertToDecimal = true;
            this.DefaultDecimalType = NumericType.Double;
            this.DefaultIntegerType = NumericType.Int;
            this.CultureInfo = CultureInfo.CurrentCulture;
        }

        /// <summary>
        /// Gets or sets whether a successfully parsed (sub)tree, that returns a numeric type, should be auto converted to a decimal by overloading the * and / operator
        /// </summary>
        /// <value>Whether a successfully parsed (sub)tree, that returns a numeric type, should be auto converted to a decimal by overloading the * and / operator.</value>
        public bool AutoConvertToDecimal { get; set; }

        /// <summary>
        /// Gets or sets the default decimal type for a decimal value
        /// </summary>
        /// <value>The default decimal type to use for a decimal value.</value>
        public NumericType DefaultDecimalType { get; set; }

        /// <summary>
        /// Gets or sets the default integer type for an integer value
        /// </summary>
        /// <value>The default integer type to use for an integer value.</value>
        public NumericType DefaultIntegerType { get; set; }

        /// <summary>
        /// Gets or sets the identifier callback
        /// </summary>
        /// <value>The identifier callback.</value>
        public IdentifierCallback IdentifierCallback { get; set; }

        private Dictionary<string, FunctionDefinition> _FunctionsByName = new Dictionary<string, FunctionDefinition>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Gets the functions by name
        /// </summary>
        /// <value>The functions by name.</value>
        public Dictionary<string, FunctionDefinition> FunctionsByName
        {
            get
            {
                return _FunctionsByName;
            }
        }

        /// <summary>
        /// Gets or sets the culture info to use for parsing
        /// </summary>
        /// <value>The culture info to use for parsing.</value>
        public CultureInfo CultureInfo { get; set; }

        /// <summary>
        /// Gets or sets whether to return the default value of the expected type on an error
        /// </summary>
        /// <value>Whether to return the default value of the expected type on an error.</value>
        public bool ReturnDefaultOnError { get; set; }

        /// <summary>
        /// Clones this instance
        /// </summary>
        /// <returns>Returns a clone of the instance.</returns>
        public ExpressionParserSettings Clone()
        {
            ExpressionParserSettings settings = (ExpressionParserSettings)this.MemberwiseClone();
            settings._FunctionsByName = new Dictionary<string, FunctionDefinition>(this._FunctionsByName, StringComparer.OrdinalIgnoreCase);
            return settings;
        }
    }
}
