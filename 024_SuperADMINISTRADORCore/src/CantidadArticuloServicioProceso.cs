/*
 * Holds one quantity of an article tied to a company, branch, sale document type, inventory
 * account, order position and user, as plain properties with no data-contract attributes. Each
 * property only stores or returns its field. Nothing checks that Cantidad is positive or that
 * Orden is unique, and all reference properties start null.
 */
namespace SuperADMINISTRADOR.Core
{
    public class CantidadArticuloServicioProceso
    {
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TipoComprobanteVenta _tipoComprobante;
        private CuentaInventario _cuentaInventario;
        private ArticuloDTO _articulo;
        /// <summary>
        /// Cantidad is a decimal, so fractional quantities such as 2.5 are kept exactly.
        /// </summary>
        private decimal _cantidad;
        /// <summary>
        /// Orden is a bare int that starts at 0; any ordering meaning comes only from the values
        /// callers assign.
        /// </summary>
        private int _orden;
        private UsuarioDTO _usuario;

        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }

        public EmpresaDTO Empresa
        {
            set { _empresa = value; }
            get { return _empresa; }
        }

        public SucursalDTO Sucursal
        {
            set { _sucursal = value; }
            get { return _sucursal; }
        }

        public TipoComprobanteVenta TipoComprobante
        {
            set { _tipoComprobante = value; }
            get { return _tipoComprobante; }
        }

        public CuentaInventario CuentaInventario
        {
            set { _cuentaInventario = value; }
            get { return _cuentaInventario; }
        }


        public ArticuloDTO Articulo
        {
            set { _articulo = value; }
            get { return _articulo; }
        }
        public decimal Cantidad
        {
            set { _cantidad = value; }
            get { return _cantidad; }
        }

        public int Orden
        {
            set { _orden = value; }
            get { return _orden; }
        }

        public UsuarioDTO Usuario
        {
            set { _usuario = value; }
            get { return _usuario; }
        }
    }
}
