namespace Galtania.Silverlight.Extensions.Behaviors
{
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using Microsoft.Xaml.Behaviors;
	using Galtania.Silverlight.Extensions.TypeExtensions;
	using Telerik.Windows.Controls;
	using CharacterCasing = Galtania.Silverlight.Extensions.TypeExtensions.CharacterCasing;

	/// <remarks>
	/// This Behavior is massive overkill, as no where in the application do we use the NORMAL Character Casing.  It is assumed to be LOWER or UPPER.
	/// </remarks>
	public class CharacterCasingBehavior : Behavior<Control>
	{
		private TextBox _TextBox;

		public static readonly DependencyProperty CharacterCasingProperty = DependencyProperty.Register("CharacterCasing", typeof(CharacterCasing), typeof(CharacterCasingBehavior), new PropertyMetadata(CharacterCasing.Normal, OnCharacterCasingChanged));


		public CharacterCasing CharacterCasing
		{
			get { return (CharacterCasing)GetValue(CharacterCasingProperty); }
			set { SetValue(CharacterCasingProperty, value); }
		}


		private static void OnCharacterCasingChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			((CharacterCasingBehavior)o).OnCharacterCasingChanged();
		}


		private void OnCharacterCasingChanged()
		{
			applyCharacterCasing();
		}

		private void applyCharacterCasing()
		{
			if (_TextBox != null && _TextBox.Text != null )
			{
				Func<string, string> changer = null;
				string text = "";

				switch (CharacterCasing)
				{
					case CharacterCasing.Lower:
						changer = (text) => { return text.ToLower(); };
						break;

					case CharacterCasing.Upper:
						changer = (text) => { return text.ToUpper(); };
						break;
				}

				// If changer has a value, we use it to check whether the text is to be changed. If so, we save the cursor
				// position and the selection, temporarily remove the TEXT CHANGED handler and change the text. We then
				// restore the handler and reset the cursor position and the selection, so the cursor stays in the text box
				// where it is supposed to be from a position and selection perspective.
				if ( changer != null )
				{
					text = changer(_TextBox.Text);

					if (_TextBox.Text != text)
					{
						int cursorPosition = _TextBox.SelectionStart;
						int selectionLength = _TextBox.SelectionLength;

						_TextBox.TextChanged -= _TextBox_TextChanged;

						_TextBox.Text = changer(_TextBox.Text);

						_TextBox.TextChanged += _TextBox_TextChanged;

						_TextBox.SelectionStart = cursorPosition;
						_TextBox.SelectionLength = selectionLength;
					}
				}
			}
		}

		protected override void OnAttached()
		{
			base.OnAttached();

			if (AssociatedObject is TextBox)
			{
				_TextBox = (TextBox)AssociatedObject;
			}
			else
			{
				AssociatedObject.Loaded += AssociatedObject_Loaded;
			}
			if (_TextBox != null)
			{
				_TextBox.TextChanged += _TextBox_TextChanged;

				/* 
				 * Push the existing text to the case given by the CharacterCasing property.
				 */

				applyCharacterCasing();
			}
		}

		private void AssociatedObject_Loaded(object sender, RoutedEventArgs e)
		{
			AssociatedObject.Loaded -= AssociatedObject_Loaded;
			_TextBox = AssociatedObject.FindChildByType<TextBox>();
			if (_TextBox != null)
			{
				_TextBox.TextChanged += _TextBox_TextChanged;
				applyCharacterCasing();
			}
		}

		protected override void OnDetaching()
		{
			AssociatedObject.Loaded -= AssociatedObject_Loaded;
			if (_TextBox != null)
			{
				_TextBox.TextChanged -= _TextBox_TextChanged;
			}

			base.OnDetaching();
		}

		private void _TextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
		{
			applyCharacterCasing();
		}
	}
}
