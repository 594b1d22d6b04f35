/*
 * Article picker for one prescription position. It exposes the article list and the selection as
 * dependency properties for binding and switches hover visual states when the mouse enters or
 * leaves. Two visibility properties are chained: collapsing the form parts collapses the
 * no-selection marker, and the marker's visibility is mirrored inversely onto the combo box's
 * clear-selection button.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MiniWebShop.ShopService;
using Telerik.Windows.Data;

namespace MiniWebShop.Controls.RezeptViews;

public partial class RezeptPositionPicker : UserControl
{
	public static readonly DependencyProperty AllArticlesProperty = DependencyProperty.Register("AllArticles", typeof(IEnumerable<ArticleDetails>), typeof(RezeptPositionPicker), null);

	public static readonly DependencyProperty SelectedArticleProperty = DependencyProperty.Register("SelectedArticle", typeof(ArticleDetails), typeof(RezeptPositionPicker), null);

	public static readonly DependencyProperty NoSelectionMarkerVisibilityProperty = DependencyProperty.Register("NoSelectionMarkerVisibility", typeof(Visibility), typeof(RezeptPositionPicker), new PropertyMetadata(NoSelectionMarkerVisibility_ValueChanged));

	public static readonly DependencyProperty RezeptFormpartsVisibilityProperty = DependencyProperty.Register("RezeptFormpartsVisibility", typeof(Visibility), typeof(RezeptPositionPicker), new PropertyMetadata(RezeptFormpartsVisibility_ValueChanged));

	public IEnumerable<ArticleDetails> AllArticles
	{
		get
		{
			return (IEnumerable<ArticleDetails>)GetValue(AllArticlesProperty);
		}
		set
		{
			SetValue(AllArticlesProperty, value);
		}
	}

	public ArticleDetails SelectedArticle
	{
		get
		{
			return (ArticleDetails)GetValue(SelectedArticleProperty);
		}
		set
		{
			SetValue(SelectedArticleProperty, value);
		}
	}

	public Visibility NoSelectionMarkerVisibility
	{
		get
		{
			return (Visibility)GetValue(NoSelectionMarkerVisibilityProperty);
		}
		set
		{
			SetValue(NoSelectionMarkerVisibilityProperty, value);
		}
	}

	public Visibility RezeptFormpartsVisibility
	{
		get
		{
			return (Visibility)GetValue(RezeptFormpartsVisibilityProperty);
		}
		set
		{
			SetValue(RezeptFormpartsVisibilityProperty, value);
		}
	}

	public RezeptPositionPicker()
	{
		InitializeComponent();
		// Hover handling is attached in code. Each handler moves the control to a named visual
		// state with transitions, and that state must be defined in the XAML for the change to
		// show.
		MouseEnter += RezeptPositionPicker_MouseEnter;
		MouseLeave += RezeptPositionPicker_MouseLeave;
	}

	private static void NoSelectionMarkerVisibility_ValueChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
	{
		RezeptPositionPicker rezeptPositionPicker = (RezeptPositionPicker)o;
		Visibility visibility = (Visibility)e.NewValue;
		// Inverse mapping: while the marker is Visible the clear button is Collapsed, and a
		// Collapsed or Hidden marker shows the button. Because the callback runs only on change,
		// the button keeps its XAML setting until the marker first changes from Visible.
		rezeptPositionPicker.radComboBox.ClearSelectionButtonVisibility = ((visibility == Visibility.Visible) ? Visibility.Collapsed : Visibility.Visible);
	}

	private static void RezeptFormpartsVisibility_ValueChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
	{
		RezeptPositionPicker rezeptPositionPicker = (RezeptPositionPicker)o;
		// Only collapsing has an effect here. Setting the form parts back to Visible leaves the
		// marker Collapsed, so the caller must restore it.
		if ((Visibility)e.NewValue == Visibility.Collapsed)
		{
			rezeptPositionPicker.NoSelectionMarkerVisibility = Visibility.Collapsed;
		}
	}

	private void RezeptPositionPicker_MouseLeave(object sender, MouseEventArgs e)
	{
		VisualStateManager.GoToState(this, "MouseNormal", useTransitions: true);
	}

	private void RezeptPositionPicker_MouseEnter(object sender, MouseEventArgs e)
	{
		VisualStateManager.GoToState(this, "MouseOver", useTransitions: true);
	}
}
