/*
 * Models one sales document authorized for commission as a bindable object, plus an observable
 * collection type for lists of them. The document is identified by an emitted-document id, series
 * and folio, and is linked to receipt type, customer, authorizing user and seller objects. It also
 * holds a commission amount and authorized versus applied discount amounts. Every setter except Id
 * stores its value and then calls RaisePropertyChange with its property name.
 */
using System.Collections.ObjectModel;
namespace SuperADMINISTRADOR.UI.Core
{
    public class DocumentosAutorizadosParaComision : PropertyChange
    {
        /// <summary>
        /// Id is stored without a RaisePropertyChange call, so assigning it sends no change notice
        /// to bound views.
        /// </summary>
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The spelling in this name is repeated exactly in the notice string below; the property
        /// and the string must be renamed together.
        /// </summary>
        private long _idComrpobanteVentaEmitido;
        public long IdComrpobanteVentaEmitido
        {
            get { return _idComrpobanteVentaEmitido; }
            set
            {
                _idComrpobanteVentaEmitido = value;
                RaisePropertyChange("IdComrpobanteVentaEmitido");
            }
        }

        private TipoComprobanteVentaDTO _tipoComprobante;
        public TipoComprobanteVentaDTO TipoComprobante
        {
            get { return _tipoComprobante; }
            set
            {
                _tipoComprobante = value;
                RaisePropertyChange("TipoComprobante");
            }
        }

        private ClienteDTO _cliente;
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set
            {
                _cliente = value;
                RaisePropertyChange("Cliente");
            }
        }

        private UsuarioDTO _usuarioAutorizo;
        public UsuarioDTO UsuarioAutorizo
        {
            get { return _usuarioAutorizo; }
            set
            {
                _usuarioAutorizo = value;
                RaisePropertyChange("UsuarioAutorizo");
            }
        }

        private UsuarioDTO _vendedor;
        public UsuarioDTO Vendedor
        {
            get { return _vendedor; }
            set
            {
                _vendedor = value;
                RaisePropertyChange("Vendedor");
            }
        }

        /// <summary>
        /// Set to local time when the object is built, so an instance that is never assigned
        /// reports its creation moment rather than DateTime.MinValue; the initializer writes the
        /// field directly and raises no notice.
        /// </summary>
        private System.DateTime _autorizadoFecha = System.DateTime.Now;
        public System.DateTime AutorizadoFecha
        {
            get { return _autorizadoFecha; }
            set
            {
                _autorizadoFecha = value;
                RaisePropertyChange("AutorizadoFecha");
            }
        }

        private string _serie;
        public string Serie
        {
            get { return _serie; }
            set
            {
                _serie = value;
                RaisePropertyChange("Serie");
            }
        }

        private long _folio;
        public long Folio
        {
            get { return _folio; }
            set
            {
                _folio = value;
                RaisePropertyChange("Folio");
            }
        }

        private decimal _comision;
        public decimal Comision
        {
            get { return _comision; }
            set
            {
                _comision = value;
                RaisePropertyChange("Comision");
            }
        }

        private bool _autorizado;
        public bool Autorizado
        {
            get { return _autorizado; }
            set
            {
                _autorizado = value;
                RaisePropertyChange("Autorizado");
            }
        }

        /// <summary>
        /// DescuentoAutorizado and DescuentoAplicado are stored independently, and no relation
        /// between the two amounts is enforced here.
        /// </summary>
        private decimal _descuentoAutorizado;
        public decimal DescuentoAutorizado
        {
            get { return _descuentoAutorizado; }
            set
            {
                _descuentoAutorizado = value;
                RaisePropertyChange("DescuentoAutorizado");
            }
        }

        private decimal _descuentoAplicado;
        public decimal DescuentoAplicado
        {
            get { return _descuentoAplicado; }
            set
            {
                _descuentoAplicado = value;
                RaisePropertyChange("DescuentoAplicado");
            }
        }
    }
    public class ListaDocumentosAutorizadosParaComision : ObservableCollection<DocumentosAutorizadosParaComision>
    {
    }
}
