/*
 * Shows one of several views, chosen by clicking a header button labelled with the view's text.
 * AddTabItem registers each view under its label and displays only the first one added.
 * Button_Click swaps the displayed view for the one whose label matches the clicked button.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace MiniWebShop.Controls
{
    public partial class TabControl : UserControl
    {
        private Dictionary<string, UIElement> contents = new Dictionary<string, UIElement>();
        public TabControl()
        {
            InitializeComponent();
        }

        private bool first = true;



        public void AddTabItem(string text, UIElement item)
        {
            // Labels are the lookup keys, so a duplicate label throws ArgumentException.
            if (contents.ContainsKey(text))
                throw new System.ArgumentException("Text ist schon enthalten");

            if (first)
            {
                this.TabContent.Children.Add(item);

            }
            first = false;
            contents.Add(text, item);
            this.MyTab.Items.Add(text);
        }



        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var button = (sender as Button);
            var txt = button.Content as TextBlock;
            var content = contents[txt.Text];
            // TabContent holds at most one view, so removing index 0 clears the current view
            // before the chosen one is added.
            if (this.TabContent.Children.Count > 0)
            {
                this.TabContent.Children.RemoveAt(0);
            }

            this.TabContent.Children.Add(content);


        }
    }
}
