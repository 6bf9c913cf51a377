/*
 * Links one serial string to an article, company, branch, voucher type, inventory account and
 * user, with an order number, as a plain holder without serialization marks.
 */
namespace SuperADMINISTRADOR.Core
{
    public class SerieArticuloServicioProceso
    {
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TipoComprobanteVenta _tipoComprobante;
        /// <summary>
        /// Unlike the DTO types used for the other references, this one holds the full
        /// CuentaInventario type.
        /// </summary>
        private CuentaInventario _cuentaInventario;
        private ArticuloDTO _articulo;
        /// <summary>
        /// The serial is free text; nothing here checks its format or uniqueness.
        /// </summary>
        private string _serie;
        /// <summary>
        /// Orden is stored only; the class does not sort or renumber anything by it.
        /// </summary>
        private int _orden;
        private UsuarioDTO _usuario;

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
            set { _articulo = value; }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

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
    }
}
