/*
 * A GridSplitter subclass whose constructor only loads its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlSeparadorGrid : System.Windows.Controls.GridSplitter
    {
        public ctrlSeparadorGrid()
        {
            InitializeComponent();
        }
    } //Fin
}
