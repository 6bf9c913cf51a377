/*
 * Holds a report parameter set: IdCompraVenta, NombreReporte, the Contenido and Orden selectors, a
 * Vendedor filter, StrWhere text and a SaltoHojaVendedor flag. Every setter stores the value and
 * then raises a change notification by name.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptCompraVentaUI: PropertyChange
    {
        private int _idCompraVenta;
        private string _nombreReporte;
        /// <summary>
        /// Contenido and Orden are bare ints. The values they select are not defined in this class.
        /// </summary>
        private int _contenido;
        private int _orden;
        private string _vendedor;
        /// <summary>
        /// StrWhere is carried verbatim as a string. This class neither builds nor inspects it.
        /// </summary>
        private string _strWhere;
        private bool _saltoHojaVendedor;

        public rptCompraVentaUI() { }

        public int IdCompraVenta
        {
            get { return _idCompraVenta; }
            set
            {
                _idCompraVenta = value;
                RaisePropertyChange("IdCompraVenta");
            }
        }
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set
            {
                _nombreReporte = value;
                RaisePropertyChange("NombreReporte");
            }
        }
        public int Contenido
        {
            get { return _contenido; }
            set
            {
                _contenido = value;
                RaisePropertyChange("Contenido");
            }
        }
        public int Orden
        {
            get { return _orden; }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }
        public string  Vendedor
        {
            get { return _vendedor; }
            set
            {
                _vendedor = value;
                RaisePropertyChange("Vendedor");
            }
        }
        public string StrWhere
        {
            get { return _strWhere; }
            set
            {
                _strWhere = value;
                RaisePropertyChange("StrWhere");
            }
        }
        public bool SaltoHojaVendedor
        {
            get { return _saltoHojaVendedor; }
            set
            {
                _saltoHojaVendedor = value;
                RaisePropertyChange("SaltoHojaVendedor");
            }
        }
    }
    /// <summary>
    /// The collection notifies on add and remove, while each item reports its own property changes.
    /// </summary>
    public class ListarptCompraVentaUI : ObservableCollection<rptCompraVentaUI> { }

}
