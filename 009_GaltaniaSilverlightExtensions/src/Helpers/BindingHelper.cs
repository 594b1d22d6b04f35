/*
 * Evaluates binding paths against any object without a visual tree by binding a private throwaway
 * DependencyObject and reading its property back after SetBinding returns. Clone copies a
 * Binding's settings into a new instance, and CreateAttachedBinding builds an attached-property
 * binding by parsing generated XAML. Each Evaluate call creates its own Target, so no state is
 * shared between calls.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Xml;

namespace Galtania.Silverlight.Extensions.Helpers
{
	public static class BindingHelper
	{
		/// <summary>
		/// Exists only to give a Binding a dependency property to write into; Result is typed
		/// object so any source value fits.
		/// </summary>
		private class Target : DependencyObject
		{
			public static readonly DependencyProperty ResultProperty = DependencyProperty.Register(
				"Result", typeof( object ), typeof( Target ), null );

			public object Result
			{
				get { return GetValue( ResultProperty ); }
				set { SetValue( ResultProperty, value ); }
			}
		}

		////---------------------------------------------------------------------------------

		public static object Evaluate(this object source, string propertyPath)
		{
			Target target = new Target();

			BindingOperations.SetBinding(target, Target.ResultProperty, new Binding(propertyPath)
			{
				Source = source,
				Mode = BindingMode.OneWay
			});

			return target.Result;
		}

		////---------------------------------------------------------------------------------

		public static object Evaluate(this object source, Binding binding)
		{
			Target target = new Target();

			// Copies the caller's converter, formatting and fallback settings but replaces Source
			// and forces OneWay, so the caller's Binding is not modified and its own Source and
			// Mode are ignored.
			BindingOperations.SetBinding(target, Target.ResultProperty, new Binding()
			{
				Path = binding.Path,
				Source = source,
				Converter = binding.Converter,
				ConverterParameter = binding.ConverterParameter,
				ConverterCulture = binding.ConverterCulture,
				FallbackValue = binding.FallbackValue,
				StringFormat = binding.StringFormat,
				TargetNullValue = binding.TargetNullValue,
				BindsDirectlyToSource = binding.BindsDirectlyToSource,
				Mode = BindingMode.OneWay
			});

			return target.Result;
		}

		/// <summary>
		/// Unlike Evaluate, this keeps the original Source and Mode, so the copy behaves like the
		/// original wherever it is applied.
		/// </summary>
		public static Binding Clone(this Binding aBinding)
		{
			Binding clonedBinding = new Binding()
			{
				Path = aBinding.Path,
				Source = aBinding.Source,
				Converter = aBinding.Converter,
				ConverterParameter = aBinding.ConverterParameter,
				ConverterCulture = aBinding.ConverterCulture,
				BindsDirectlyToSource = aBinding.BindsDirectlyToSource,
				FallbackValue = aBinding.FallbackValue,
				StringFormat = aBinding.StringFormat,
				TargetNullValue = aBinding.TargetNullValue,
				Mode = aBinding.Mode
			};

			return clonedBinding;

		}
		////---------------------------------------------------------------------------------

		static public Binding CreateAttachedBinding(Type type, string propertyPath)
		{
			string asstemblyName = type.Assembly.FullName;
			asstemblyName= asstemblyName.Substring(0, asstemblyName.IndexOf(','));

			// Attached properties need the parenthesized owner-qualified path; for type MyApp.Dock
			// in MyLib with propertyPath "Side" this yields Path="(local:Dock.Side)" with local
			// mapped to clr-namespace:MyApp;assembly=MyLib.
			string strXaml = string.Format("<Binding\n" +
				"   xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"\n" +
				"   xmlns:local=\"clr-namespace:{0};assembly={1}\"\n" +
				"   Path=\"(local:{2}.{3})\" />", type.Namespace, asstemblyName, type.Name, propertyPath);

			Binding attachedBinding;
			using (StringReader sr = new StringReader(strXaml))
			{
				using (XmlReader xr = System.Xml.XmlReader.Create(sr))
				{
					// The cast relies on the generated root element always being a Binding.
					attachedBinding = (Binding)XamlReader.Load(xr);
				}
			}
			return attachedBinding;
		}

	}
}
