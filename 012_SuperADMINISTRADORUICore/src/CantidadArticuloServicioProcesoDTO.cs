/*
 * Carries one article quantity entry, tied to a company, branch, sale voucher type, inventory
 * account, article and user, and defines an observable list of entries. Unlike most classes here
 * it does not derive from PropertyChange, so its setters only store values and call no change
 * notification.
 */
using System.Collections.ObjectModel; 

namespace SuperADMINISTRADOR.UI.Core
{
    public class CantidadArticuloServicioProceso
    {
        int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TipoComprobanteVenta _tipoComprobante;
        private CuentaInventario _cuentaInventario;
        private ArticuloDTO _articulo;
        decimal _cantidad;
        private int _orden;
        private UsuarioDTO _usuario;

        #region "Propiedades Publicas"
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        public TipoComprobanteVenta TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }

        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }

        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set
            {
                _articulo = value;
            }
        }

        /// <summary>
        /// Cantidad is a decimal that starts at zero, and no range or sign check is made on it.
        /// </summary>
        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        /// <summary>
        /// Orden starts at zero and is not checked for duplicates within a list.
        /// </summary>
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        /// <summary>
        /// Read-only text that always returns "Limpiar" whatever the entry's state; with no setter,
        /// it cannot be written through a property assignment.
        /// </summary>
        public string LinkAccion
        {
            get
            {
                return "Limpiar";
            }
        }
        #endregion
    }

    public class ListaCantidadArticuloServicioProceso : ObservableCollection<CantidadArticuloServicioProceso>
    {
        public ListaCantidadArticuloServicioProceso() { }
    }
}
