/*
 * A TabControl subclass that loads its XAML and carries a CancelaFoco flag. The flag starts false
 * in the constructor and is only stored here, for other code to read or set.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Controls.Data;

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlTabControl : TabControl
    {
        public ctrlTabControl()
        {
            InitializeComponent();

            this.Loaded += new System.Windows.RoutedEventHandler(ctrlTabControl_Loaded);
            _cancelaFoco = false;
        }

        void ctrlTabControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {

        }

        private bool _cancelaFoco;
        public bool CancelaFoco
        {
            get { return _cancelaFoco; }
            set { _cancelaFoco = value; }
        }
    }
}
