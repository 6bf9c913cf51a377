/*
 * TextBox that raises ctrlTexto_OnKeydown for each key press before the TextBox's own key handling
 * runs, so subscribers see every key first.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlTexto : TextBox
    {
        public event KeyEventHandler ctrlTexto_OnKeydown;
        
        public ctrlTexto()
        {
            InitializeComponent();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (ctrlTexto_OnKeydown != null)
                ctrlTexto_OnKeydown(this, e);

            base.OnKeyDown(e);
        }
    }
}
