/*
 * Base class for prescription form parts, giving each a RezeptFormpartsVisibility dependency
 * property with no change handling of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace MiniWebShop.Controls.RezeptViews
    {
    public class RezeptBase : UserControl
        {
        private const Visibility DEFAULT_FORMPARTS_VISIBILITY = Visibility.Visible;

        public static readonly DependencyProperty RezeptFormpartsVisibilityProperty = DependencyProperty.Register(
                                                                    "RezeptFormpartsVisibility",
                                                                    typeof(Visibility),
                                                                    typeof(RezeptBase),
                                                                    null
                                                                );

        public Visibility RezeptFormpartsVisibility
            {
            get { return (Visibility)GetValue(RezeptFormpartsVisibilityProperty); }
            set { SetValue(RezeptFormpartsVisibilityProperty, value); }
            }

        public RezeptBase()
            {
            // Assigning in the constructor stores Visible as a local value. That value takes
            // precedence over style setters and is what every inheriting form starts with.
            RezeptFormpartsVisibility = DEFAULT_FORMPARTS_VISIBILITY;
            }
        }
    }
