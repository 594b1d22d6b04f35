/*
 * Defines string validators that share one IsValid test and a Changed event. The subclasses check
 * for a time within one day, an integer in a range, text that differs from a stored value and has
 * a non-space character, length bounds, and a version string. IntRangeValidator and
 * IsNotEqualAndNotEmptyValidator raise Changed through OnChanged only when a setting takes a new
 * value, so listeners can validate again.
 */
namespace Galtania.Silverlight.Extensions.ControlHelpers
{
	using System;
	using System.Windows.Controls;
	using System.Text.RegularExpressions;
	
	public abstract class StringValidator
	{
		public abstract bool IsValid(string text);
		/// <summary>
		/// The empty delegate lets OnChanged invoke Changed without a null check.
		/// </summary>
		public event EventHandler Changed = delegate { };

		protected void OnChanged()
		{
			Changed(this, EventArgs.Empty);
		}
	}

	public class TimeValidator : StringValidator
	{
		public override bool IsValid(string text)
		{
			bool isValid = false;
			TimeSpan timeParsed;
			
			isValid = TimeSpan.TryParse(text, out timeParsed);
			// TryParse accepts a days part, so "1.02:00:00" parses but fails here because Days is
			// 1.
			isValid = isValid && timeParsed.Days == 0;

			return isValid;
		}
	}

	public class IntRangeValidator : StringValidator
	{
		private int minValue = Int32.MinValue;

		private int maxValue = Int32.MaxValue;

		public int MinValue
		{
			get
			{
				return minValue;
			}
			set
			{
				if (minValue != value)
				{
					minValue = value;
					OnChanged();
				}
			}
		}

		public int MaxValue
		{
			get
			{
				return maxValue;
			}
			set
			{
				if (maxValue != value)
				{
					maxValue = value;
					OnChanged();
				}
			}
		}

		public override bool IsValid(string text)
		{
			bool isValid = false;
			int intValue;

			if (Int32.TryParse(text, out intValue))
			{
				// Both bounds are inclusive, and the defaults accept any parsable Int32; if
				// MinValue is above MaxValue, no value passes.
				isValid = intValue >= minValue && intValue <= maxValue;
			}

			return isValid;
		}
	}

	public class IsNotEqualAndNotEmptyValidator : StringValidator
	{
		private string _Text = string.Empty;

		public string Text
		{
			get
			{
				return _Text;
			}
			set
			{
				if (_Text != value)
				{
					_Text = value;
					OnChanged();
				}
			}
		}

		private static readonly Regex notEmptyRegex = new Regex(@"\S+");
		public override bool IsValid(string text)
		{
			// Fails when text equals the stored Text, and when it has no non-whitespace character,
			// such as "   ".
			return !_Text.Equals(text) && notEmptyRegex.IsMatch(text);
		}
	}

	public class IsNotEmptyAndLengthLessThanXValidator : StringValidator
	{
		public int MaxLength { get; set; }
		public bool AllowEmpty { get; set; }

		public IsNotEmptyAndLengthLessThanXValidator()
			: base()
		{
			MaxLength = 100;
		}

		public override bool IsValid(string text)
		{
			bool isValid = false;

			// Null and empty pass only when AllowEmpty is set; a whitespace string counts as
			// non-empty and is checked against MaxLength, which defaults to 100.
			if (String.IsNullOrEmpty(text))
				isValid = AllowEmpty;
			else
				isValid = text.Length <= MaxLength;

			return isValid;
		}
	}

	public class IsNotEmptyAndLengthGreatThanXValidator : StringValidator
	{
		public int MinLength { get; set; }

		public IsNotEmptyAndLengthGreatThanXValidator()
		{
			MinLength = 3;
		}

		public override bool IsValid(string text)
		{
			bool isValid = false;

			// Whitespace-only text fails, but surrounding spaces count toward the length, so " ab"
			// passes with MinLength 3.
			if (!String.IsNullOrEmpty(text) && !String.IsNullOrWhiteSpace(text))
				isValid = text.Length >= MinLength;

			return isValid;
		}
	}

	public class VersionValidator : StringValidator
	{
		public override bool IsValid(string text)
		{
			Version version = null;

			// Version.TryParse needs two to four numeric parts, so "1.2" passes and "1" fails.
			return Version.TryParse(text, out version);
		}
	}
}
