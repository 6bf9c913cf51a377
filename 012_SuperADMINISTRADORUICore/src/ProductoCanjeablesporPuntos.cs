/*
 * Links an article to a company and a branch, and gives it two integer prices, one in points and
 * one in currency. Each property raises a change notification with its own name when set, and the
 * list type is an observable collection of these entries.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ProductoCanjeablesporPuntos : PropertyChange
    {
        private int _id;
        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }

        private EmpresaDTO _Empresa;
        public EmpresaDTO Empresa { get { return _Empresa; } set { _Empresa = value; RaisePropertyChange("Empresa"); } }

        private SucursalDTO _Sucursal;
        public SucursalDTO Sucursal { get { return _Sucursal; } set { _Sucursal = value; RaisePropertyChange("Sucursal"); } }

        private ArticuloServicio _articulo;
        public ArticuloServicio Articulo { get { return _articulo; } set { _articulo = value; RaisePropertyChange("Articulo"); } }

        private int _valorEnPuntos;
        public int ValorEnPuntos { get { return _valorEnPuntos; } set { _valorEnPuntos = value; RaisePropertyChange("ValorEnPuntos"); } }

        private int _valorEnMoneda;
        /// <summary>
        /// Kept as an int, so it holds whole numbers only and has no fractional part.
        /// </summary>
        public int ValorEnMoneda { get { return _valorEnMoneda; } set { _valorEnMoneda = value; RaisePropertyChange("ValorEnMoneda"); } }

        private string _observaciones;
        public string Observaciones { get { return _observaciones; } set { _observaciones = value; RaisePropertyChange("Observaciones"); } }
    }

    public class ListaProductoCanjeablesporPuntos : ObservableCollection<ProductoCanjeablesporPuntos> { }
}
