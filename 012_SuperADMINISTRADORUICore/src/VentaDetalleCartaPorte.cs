/*
 * A sale line carrying carta porte data: article, unit of measure, quantity and description, plus
 * weight, brand and declared value kept as free text. It points back to its Venta and raises no
 * change notifications. The list class gives observable collection behaviour for these lines.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class VentaDetalleCartaPorte
    {
        private long _id;
        private ArticuloCartaPorte _articulo;
        private UnidadMedida _unidadMedida;
        private decimal _cantidad;
        /// <summary>
        /// Weight, brand and declared value are strings, so no numeric checks or formatting apply
        /// to them.
        /// </summary>
        private string _peso;
        private string _marca;
        private string _valorDeclarado;
        private string _descripcion;
        private Venta _venta;

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }
        public ArticuloCartaPorte Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }
        public UnidadMedida UnidadMedida
        {
            get { return _unidadMedida; }
            set { _unidadMedida = value; }
        }
        public string ValorDeclarado
        {
            get { return _valorDeclarado; }
            set { _valorDeclarado = value; }
        }
        public string Marca
        {
            get { return _marca; }
            set { _marca = value; }
        }
        public string Peso
        {
            get { return _peso; }
            set { _peso = value; }
        }
        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }
        public string CantidadRender
        {
            // Quantity with grouping and two decimals, so 1500 gives "1,500.00". Cantidad is the
            // only value here with a formatted form.
            get { return Cantidad.ToString("#,##0.00"); }
        }
        public Venta Venta
        {
            get { return _venta; }
            set { _venta = value; }
        }
    }

    public class ListaVentaDetalleCartaPorte : ObservableCollection<VentaDetalleCartaPorte>
    {
    }
}
