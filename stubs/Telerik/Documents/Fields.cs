// Stand-in for Telerik UI for WPF, written from this project's callers: document fields. A field
// shows as its result (e.g. the page number for a PageField) when the document is laid out in pages.
using System;
using System.Collections.Generic;
using System.Globalization;
using Telerik.Windows.Documents.Model.Fields;
using Telerik.Windows.Documents.Model.Fields.CodeExpressions;

namespace Telerik.Windows.Documents.Model
{
    public enum FieldDisplayMode
    {
        Code,
        Result,
    }

    /// <summary>A piece of document content, here the text of a field result.</summary>
    public class DocumentFragment
    {
        internal DocumentFragment(string text)
        {
            Text = text;
        }

        internal string Text { get; }
    }

    public abstract class Field
    {
        public abstract string FieldTypeName { get; }

        public FieldDisplayMode DisplayMode { get; set; }

        public virtual void CopyPropertiesFrom(Field fromField)
        {
            DisplayMode = fromField.DisplayMode;
        }

        public abstract Field CreateInstance();

        /// <summary>Marks the field code as out of date, so it is built again before it is next used.</summary>
        protected void InvalidateCode()
        {
            IsCodeValid = false;
        }

        internal bool IsCodeValid { get; set; }
    }

    /// <summary>A field whose result is computed from its code.</summary>
    public abstract class CodeBasedField : Field
    {
        [ThreadStatic]
        private static int _CurrentPageNumber;

        protected FieldCodeBuilder CodeBuilder { get; private set; }

        /// <summary>The number of the page being laid out (1-based) while a result is computed.</summary>
        internal static int CurrentPageNumber => _CurrentPageNumber;

        protected virtual void CopyPropertiesFromCodeExpression(FieldCodeExpression fieldCodeExpression)
        {
        }

        protected virtual void BuildCodeOverride()
        {
        }

        protected virtual DocumentFragment GetResultFragment()
        {
            return CreateFragmentFromText(string.Empty);
        }

        protected DocumentFragment CreateFragmentFromText(string text)
        {
            return new DocumentFragment(text ?? string.Empty);
        }

        /// <summary>The field code, e.g. <c>PAGE</c>; built again if it is out of date.</summary>
        internal string GetCodeText()
        {
            if (!IsCodeValid)
            {
                CodeBuilder = new FieldCodeBuilder(FieldTypeName);
                BuildCodeOverride();
                IsCodeValid = true;
            }
            return CodeBuilder.ToString();
        }

        /// <summary>The text the field shows on the given page: its result, or its code in braces.</summary>
        internal string GetDisplayText(int pageNumber)
        {
            if (DisplayMode == FieldDisplayMode.Code)
                return "{" + GetCodeText() + "}";
            _CurrentPageNumber = pageNumber;
            return GetResultFragment().Text;
        }
    }

    public class PageField : CodeBasedField
    {
        public override string FieldTypeName => "PAGE";

        public override Field CreateInstance()
        {
            return new PageField();
        }

        protected override DocumentFragment GetResultFragment()
        {
            return CreateFragmentFromText(CurrentPageNumber.ToString(CultureInfo.CurrentCulture));
        }
    }

    /// <summary>Knows which field class makes a field of a given type name.</summary>
    public static class CodeBasedFieldFactory
    {
        private static readonly Dictionary<string, Func<CodeBasedField>> _FieldTypes =
            new Dictionary<string, Func<CodeBasedField>>(StringComparer.OrdinalIgnoreCase) { { "PAGE", () => new PageField() } };

        public static void RegisterFieldType(string fieldTypeName, Func<CodeBasedField> createField)
        {
            _FieldTypes[fieldTypeName] = createField;
        }
    }
}

namespace Telerik.Windows.Documents.Model.Fields
{
    public class FieldPropertyDefinition
    {
        public FieldPropertyDefinition(string name)
        {
            Name = name;
        }

        internal string Name { get; }
    }

    public class FieldProperty
    {
        /// <summary>A property of the field; the stand-in only needs its definition.</summary>
        public FieldProperty(Field field, FieldPropertyDefinition definition)
        {
            Definition = definition;
        }

        internal FieldPropertyDefinition Definition { get; }
    }

    /// <summary>Builds a field code such as <c>TITLE "Umsatz"</c>.</summary>
    public class FieldCodeBuilder
    {
        private readonly string _FieldTypeName;
        private string _Argument;

        internal FieldCodeBuilder(string fieldTypeName)
        {
            _FieldTypeName = fieldTypeName;
        }

        public void SetFieldArgument(FieldProperty property)
        {
            _Argument = property.Definition.Name;
        }

        public override string ToString()
        {
            return _Argument == null ? _FieldTypeName : _FieldTypeName + " \"" + _Argument.Replace("\"", "\\\"") + "\"";
        }
    }
}

namespace Telerik.Windows.Documents.Model.Fields.CodeExpressions
{
    public class FieldArgumentNode
    {
        public string Text { get; set; }
    }

    /// <summary>A parsed field code; its argument is the quoted text after the type name.</summary>
    public class FieldCodeExpression
    {
        public FieldArgumentNode FieldArgumentNode { get; set; }
    }
}
