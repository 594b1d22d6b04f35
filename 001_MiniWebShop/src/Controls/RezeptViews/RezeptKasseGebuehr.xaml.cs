/*
 * Fee section of the prescription form that inherits form-parts visibility from RezeptBase and
 * hides its two debug size fields once the XAML is loaded.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.CodeDom.Compiler;
using System.Diagnostics;

namespace MiniWebShop.Controls.RezeptViews
    {
    public partial class RezeptKasseGebuehr : RezeptBase
        {
        public RezeptKasseGebuehr()
            {
            try
                {
                InitializeComponent();

                /* Debug-Felder ausblenden */
                txtDebugWidth.Visibility = Visibility.Collapsed;
                txtDebugHeight.Visibility = Visibility.Collapsed;
                }
            catch (Exception)
                {
                // A bare throw passes the exception on with its original stack trace.
                throw;
                }
            }

        }
    }
