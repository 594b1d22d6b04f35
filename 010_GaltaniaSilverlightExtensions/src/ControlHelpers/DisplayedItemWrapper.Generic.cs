/*
 * Wraps a value of type T so that list and selection controls show chosen text for it, while
 * comparisons still treat it as the underlying value. ToString picks the text, and DisplayMember
 * exposes that text to bindings. Each setter for the display settings raises PropertyChanged for
 * DisplayMember, so a bound control reads the text again. Setting Content raises nothing. Equals
 * and GetHashCode both go through Content, and Equals first unwraps any IObjectWrapper it is
 * given, so two wrappers with equal contents compare equal.
 */
using System.ComponentModel;
using System.Globalization;
using System.Windows.Data;


namespace Galtania.Silverlight.Extensions.ControlHelpers
{
	/// <summary>
	/// A wrapper that can have a descriptive string associated with it.
	/// </summary>
	/// <example>
	/// If the wrapped value is an enum, you can add a string describing the enum value:
	/// <code>
	/// enum MyEnum
	/// {
	///     INT1,
	///     INT2,
	///     INT3
	/// }
	/// 
	/// // this wrapper will be displayed as 'Some value' instead of 'INT1'
	/// new DisplayedItemWrapper&lt;MyEnum&gt;(MyEnum.INT1, 'Some value');
	/// 
	/// // displayed as 'INT2'
	/// new DisplayedItemWrapper&lt;MyEnum&gt;(MyEnum.INT2);
	/// 
	/// // displayed as 'Some other string'
	/// new DisplayedItemWrapper&lt;MyEnum&gt;(MyEnum.INT3,
	///                                       'Some other string');
	/// 
	/// </code>
	/// </example>
	public class DisplayedItemWrapper<T>
		: INotifyPropertyChanged,
		  IObjectWrapper
	{
		#region Fields

		/// <summary>
		/// Starts empty, but every constructor assigns NiceName, often to null; ToString treats
		/// null and empty alike.
		/// </summary>
		private string                niceName = string.Empty;

		private object                converterParameter;
		private CultureInfo           converterCulture;
		private IValueConverter displayConverter;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the nice name used to override the display of this object
		/// </summary>
		public string NiceName
		{
			get
			{
				return niceName;
			}
			set
			{
				niceName = value;
				OnDisplayChanged();
			}
		}

		/// <summary>
		/// Gets or sets the value used as the parameter for the converter
		/// </summary>
		public object ConverterParameter
		{
			get
			{
				return converterParameter;
			}
			set
			{
				converterParameter = value;
				OnDisplayChanged();
			}
		}

		/// <summary>
		/// Gets or sets the culture to use in the converter
		/// </summary>
		public CultureInfo ConverterCulture
		{
			get
			{
				return converterCulture;
			}
			set
			{
				converterCulture = value;
				OnDisplayChanged();
			}
		}

		/// <summary>
		/// Gets or sets the converter used to display this object if NiceName is null or empty
		/// </summary>
		public IValueConverter DisplayConverter
		{
			get
			{
				return displayConverter;
			}
			set
			{
				displayConverter = value;
				OnDisplayChanged();
			}
		}

		/// <summary>
		/// Gets or sets the content
		/// </summary>
		public T Content { get; set; }

		/// <summary>
		/// This is the property named in every PropertyChanged event, so a control bound to it
		/// refreshes whenever any display setting changes.
		/// </summary>
		public string DisplayMember
		{
			get
			{
				return ToString();
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new instance of the <see cref="DisplayedItemWrapper{T}"/> class
		/// </summary>
		public DisplayedItemWrapper()
			: this(default(T),
			       null,
			       null,
			       null,
			       null)
		{ }

		/// <summary>
		/// Creates a new instance of the <see cref="DisplayedItemWrapper{T}"/> class
		/// </summary>
		/// <param name="content">The content</param>
		public DisplayedItemWrapper(T content)
			: this(content,
			       null,
			       null,
			       null,
			       null)
		{ }

		/// <summary>
		/// Creates a new instance of the <see cref="DisplayedItemWrapper{T}"/> class
		/// </summary>
		/// <param name="content">The content</param>
		/// <param name="niceName">The nice name</param>
		public DisplayedItemWrapper(T content,
		                            string niceName)
			: this(content,
			       null,
			       null,
			       null,
			       niceName)
		{ }

		/// <summary>
		/// Creates a new instance of the <see cref="DisplayedItemWrapper{T}"/> class
		/// </summary>
		/// <param name="content">The content</param>
		/// <param name="displayConverter">The DisplayConverter</param>
		public DisplayedItemWrapper(T content,
		                            IValueConverter displayConverter)
			: this(content,
			       displayConverter,
			       null,
			       null,
			       null)
		{ }

		/// <summary>
		/// Creates a new instance of the <see cref="DisplayedItemWrapper{T}"/> class
		/// </summary>
		/// <param name="content">The content</param>
		/// <param name="displayConverter">The DisplayConverter</param>
		/// <param name="converterParameter">The converter parameter</param>
		public DisplayedItemWrapper(T content,
		                            IValueConverter displayConverter,
		                            object converterParameter)
			: this(content,
			       displayConverter,
			       converterParameter,
			       null,
			       null)
		{ }

		/// <summary>
		/// Creates a new instance of the <see cref="DisplayedItemWrapper{T}"/> class
		/// </summary>
		/// <param name="content">The content</param>
		/// <param name="displayConverter">The DisplayConverter</param>
		/// <param name="converterParameter">The converter parameter</param>
		/// <param name="converterCulture">The converter culture</param>
		/// <param name="niceName">The nice name</param>
		public DisplayedItemWrapper(T content,
		                            IValueConverter displayConverter,
		                            object converterParameter,
		                            CultureInfo converterCulture,
		                            string niceName)
		{
			// Each assignment goes through a property setter and so calls OnDisplayChanged. No
			// handler can be attached yet during construction, so nothing is raised here.
			Content = content;
			DisplayConverter = displayConverter;
			ConverterParameter = converterParameter;
			ConverterCulture = converterCulture;
			NiceName = niceName;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Chooses the text by priority. A non-empty NiceName wins even when a converter is set.
		/// Otherwise the converter's output is used, and failing that Content's own text. For
		/// example, with NiceName null, no converter and Content MyEnum.INT2, the result is "INT2".
		/// With null Content and nothing else set, the result is null.
		/// </summary>
		public override string ToString()
		{
			string returnValue = null;

			if (!string.IsNullOrEmpty(NiceName))
			{
				returnValue = niceName;
			}
			else if (DisplayConverter != null)
			{
				// The converter is asked for a string target with the stored parameter and
				// culture. ToString is then called on its result, so the converter must not return
				// null.
				returnValue = DisplayConverter.Convert(Content, typeof(string), ConverterParameter, ConverterCulture).ToString();
			}
			else if (Content != null)
			{
				returnValue = Content.ToString();
			}

			return returnValue;
		}

		/// <summary>
		/// object.Equals is used so that a null Content and a null argument count as equal without
		/// an instance call on null.
		/// </summary>
		public bool Equals(T obj)
		{
			return object.Equals(Content, obj);
		}

		public override bool Equals(object obj)
		{
			// A raw value is compared as it is. A wrapper is reduced to its Content first, so
			// wrappers of equal values match each other.
			object actualObject = obj;

			if (obj is IObjectWrapper)
			{
				actualObject = ((IObjectWrapper)obj).Content;
			}

			// Two arguments resolve to the static object.Equals, not to the one-argument instance
			// overloads above.
			return Equals(Content,
			              actualObject);
		}

		#endregion

		#region Operators

		public override int GetHashCode()
		{
			// A null Content hashes to 0, which keeps hashing in step with Equals: equal contents
			// always give equal hashes. Content is settable, so changing it also changes the hash.
			if (Content == null)
			{
				return 0;
			}

			return Content.GetHashCode();
		}

		#endregion

		#region Casting Operators

		/// <summary>
		/// Implements explicit casting of <see cref="DisplayedItemWrapper{T}"/> to type T
		/// </summary>
		/// <param name="self">The <see cref="DisplayedItemWrapper{T}"/> instance</param>
		/// <returns>The Content object</returns>
		public static explicit operator T(DisplayedItemWrapper<T> self)
		{
			return self.Content;
		}

		/// <summary>
		/// Implements explicit casting from type T to <see cref="DisplayedItemWrapper{T}"/>
		/// </summary>
		/// <param name="content">The content object</param>
		/// <returns>The new <see cref="DisplayedItemWrapper{T}"/> instance</returns>
		public static explicit operator DisplayedItemWrapper<T>(T content)
		{
			// The new wrapper has no nice name and no converter, so it displays Content's own
			// text.
			return new DisplayedItemWrapper<T>(content);
		}

		#endregion

		#region INotifyPropertyChanged

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Invokes the PropertyChanged event
		/// </summary>
		protected void OnDisplayChanged()
		{
			// The event always names DisplayMember, whichever of the four display settings
			// changed.
			if (PropertyChanged != null)
			{
				PropertyChanged(this,
				                new PropertyChangedEventArgs("DisplayMember"));
			}
		}

		#endregion

		#region Event Handlers

		private void notifyObject_PropertyChanged(object sender,
		                                          PropertyChangedEventArgs e)
		{
			OnDisplayChanged();
		}

		#endregion

		#region IObjectWrapper

		object IObjectWrapper.Content
		{
			get
			{
				return Content;
			}
			set
			{
				// The is test fails for null even when T accepts null, so assigning null through
				// the interface throws with "(null)" as the type name.
				if (value is T)
				{
					Content = (T)value;
				}
				else
				{
					string typeName;

					if (value == null)
					{
						typeName = "(null)";
					}
					else
					{
						typeName = value.GetType().FullName;
					}

					// For example, with T as int and a string value, the message reads "Cannot
					// cast content object of type System.String to generic type System.Int32."
					throw new System.InvalidCastException(string.Concat("Cannot cast content object of type ", typeName, " to generic type ", typeof(T).FullName, "."));
				}
			}
		}

		#endregion
	}
}
