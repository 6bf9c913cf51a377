/*
 * Holds one row that lists a purchase document still pending delivery, identified by an integer
 * Sucursal, an integer TipoComprobante, and Serie and Folio, with its Total. TotalRender formats
 * the total on each read. The class has no change notification.
 * ListaCopiarComprobantePendientePorSurtirCompra collects the rows.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CopiarComprobantePendientePorSurtirCompra
    {
        #region Variables privadas
        /// <summary>
        /// Sucursal and the document type are held as plain ints, not as objects.
        /// </summary>
        private int _sucursal;
        private int _tipoComprobanteCompra;
        private string _serie;
        private long _folio;
        private decimal _total;
        #endregion

        #region Propiedades publicas
        public int Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        /// <summary>
        /// The public name TipoComprobante is backed by the field _tipoComprobanteCompra.
        /// </summary>
        public int TipoComprobante
        {
            get { return _tipoComprobanteCompra; }
            set { _tipoComprobanteCompra = value; }
        }
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        public string TotalRender
        {
            // Shows Total with grouping and exactly six decimals, so 1500 becomes "1,500.000000"
            // under a culture with comma grouping.
            get { return Total.ToString("#,##0.000000"); }
        }
        #endregion       
    }

    public class ListaCopiarComprobantePendientePorSurtirCompra : ObservableCollection<CopiarComprobantePendientePorSurtirCompra>
    {
        public ListaCopiarComprobantePendientePorSurtirCompra()
        { }
    }
}
