using System.Windows.Controls;

namespace VelleLio.Silverlight.Controls
{
    /// <summary>
    /// Control para paginar resultados
    /// </summary>
    public partial class ctrlPaginadorGrid : DataPager
    {
        /// <summary>
        /// Constructor del control
        /// </summary>
        public ctrlPaginadorGrid()
        {
            // All paging behavior comes from the base DataPager; this only loads the markup.
            InitializeComponent();
        }
    }
}
