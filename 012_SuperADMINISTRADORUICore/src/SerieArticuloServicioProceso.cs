/*
 * Ties a series string and an order number to the company, branch, voucher type, inventory
 * account, article and user it applies to. Unlike its neighbours it does not derive from
 * PropertyChange, so setters only store values and bound views are not told of edits. Its list
 * type reports only added and removed entries.
 */
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class SerieArticuloServicioProceso {
        private int _id;
        public int Id {
            get {
                return this._id;
            }
            set {
                this._id = value;
            }
        }

        /// <summary>
        /// Related objects are held by reference and stay null until assigned, since no constructor
        /// creates them.
        /// </summary>
        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa {
            get { return this._empresa; }
            set { this._empresa = value; }
        }

        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal {
            get { return this._sucursal; }
            set { this._sucursal = value; }
        }

        private TipoComprobanteVenta _tipoComprobante;
        public TipoComprobanteVenta TipoComprobante{
            get { return this._tipoComprobante; }
            set { this._tipoComprobante = value; }
        }

        private CuentaInventario _cuentaInventario;
        public CuentaInventario CuentaInventario {
            get { return this._cuentaInventario; }
            set { this._cuentaInventario = value; }
        }

        private ArticuloDTO _articulo;
        public ArticuloDTO Articulo {
            get { return this._articulo; }
            set { this._articulo = value; }
        }

        private string _serie;
        public string Serie {
            get { return this._serie; }
            set { this._serie = value; }
        }

        /// <summary>
        /// A plain int; no uniqueness or range is enforced here, and it defaults to zero.
        /// </summary>
        private int _orden;
        public int Orden
        {
            get { return this._orden;}
            set { this._orden = value; }
        }

        private UsuarioDTO _usuario;
        public UsuarioDTO Usuario
        {
            get { return this._usuario; }
            set { this._usuario = value; }
        }
    }

    public class ListaSerieArticuloServicioProceso : ObservableCollection<SerieArticuloServicioProceso>
    {

    }
}
