/*
 * Shows a popup that closes itself when Escape is pressed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class PopupModeloConceptual : Popup
    {
        public PopupModeloConceptual()
        {
            // Required to initialize variables
            InitializeComponent();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Escape))
            {
                this.Close();
            }
            // Runs after Close, so the base class still receives Escape and every other key.
            base.OnKeyDown(e);
        }
    }
}
