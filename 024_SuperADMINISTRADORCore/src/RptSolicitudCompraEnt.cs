using System;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Purchase request report line. Unlike the other files, this class carries no serialization
    /// attributes.
    /// </summary>
    public class rptSolicitudCompraEnt
    {

        /// <summary>
        /// The id and idDetalle fields break the underscore naming used by the other fields, so a
        /// bulk rename by prefix will miss them.
        /// </summary>
        private long id;

        private long idDetalle;

        /// <summary>
        /// Clave de la empresa
        /// </summary>
        private int _empresaClave;
        /// <summary>
        /// Nombre de la empresa
        /// </summary>
        private string _empresaNombre;

        /// <summary>
        /// Clave de la sucursal
        /// </summary>
        private int _sucursalClave;
        /// <summary>
        /// Nombre de la sucursal
        /// </summary>
        private string _sucursalNombre;

        /// <summary>
        /// Clave de la sucursal DESTINO
        /// </summary>
        private int _sucursalClaveDest;
        /// <summary>
        /// Nombre de la sucursald DESTINO
        /// </summary>
        private string _sucursalNombreDest;

        /// <summary>
        /// Clave del documento
        /// </summary>
        private int _tipoComprobanteClave;
        /// <summary>
        /// Nombre del documento
        /// </summary>
        private string _tipoComprobanteNombre;
        /// <summary>
        /// Serie del aplicación
        /// </summary>
        private string _serie;
        /// <summary>
        /// Folio del aplicación
        /// </summary>
        private int _folio;
        /// <summary>
        /// Fecha de emision de a aplicación
        /// </summary>
        private DateTime? _fechaEmision;
        /// <summary>
        /// Fecha de cancelacion de a aplicación
        /// </summary>
        private DateTime? _fechaCancelacion;
        /// <summary>
        /// Estado del documento
        /// </summary>
        private bool _estado;

        /// <summary>
        /// Clave del Articulo
        /// </summary>
        private string _articuloClave;
        /// <summary>
        /// Nombre del Articulo
        /// </summary>
        private string _articuloNombre;

        /// <summary>
        /// Clave del Proveedor
        /// </summary>
        private int _proveedorClave;
        /// <summary>
        /// Nombre del Proveedor
        /// </summary>
        private string _proveedorNombre;

        /// <summary>
        /// Cantidad Meta para la Solicitud de Compra
        /// </summary>
        private decimal _cantidad;

        /// <summary>
        /// Cantidad Surtida Meta para la Solicitud de Compra
        /// </summary>
        private decimal _cantidadSurtida;

        /// <summary>
        /// Cantidad Pendiente Meta para la Solicitud de Compra
        /// </summary>
        private decimal _cantidadPendiente;

        /// <summary>
        /// Unidad de Medida Clave
        /// </summary>
        private int _unidadMedidaClave;

        /// <summary>
        /// Unidad de Medida Nombre
        /// </summary>
        private int _unidadMedidaNombre;

        /// <summary>
        /// Unidad de Medida Costo Unitario
        /// </summary>
        private decimal _costo;

        /// <summary>
        /// Usuario que elaboro la solicitud de compra
        /// </summary>
        private string _usuarioElabora;

        /// <summary>
        /// Propiedad Necesaria para preparar la cantidad de dinero que se autoriza para esta Solicitud
        /// Sirve para cuando este metodo facturar andes asocie la relacion de solicitudcompracantidaddetalle
        /// por si excede el control de solicitudes de compra
        /// </summary>
        private decimal _importe;

        /// <summary>
        /// Esta propiedad se cambia siempre a TRUE, ya que esta intefaz es para solicitudes agregadas en analiticoinveteriodetalle
        /// No se toma en cuenta que aun no este aplicado
        /// </summary>
        private bool _aplicado;


        /// <summary>
        /// EstadoSolicitudCompraRender maps this code. 1 to 4 have names, and any other value,
        /// including the default 0, shows as empty.
        /// </summary>
        private int _estadoSolicitudCompra;
        private string _motivoSolicitudCompra;

        public long Id
        {
            get { return id; }
            set { id = value; }
        }


        public long IdDetalle
        {
            get { return idDetalle; }
            set { idDetalle = value; }
        }

        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        public int SucursalClaveDest
        {
            get { return _sucursalClaveDest; }
            set { _sucursalClaveDest = value; }
        }

        public string SucursalNombreDest
        {
            get { return _sucursalNombreDest; }
            set { _sucursalNombreDest = value; }
        }

        public int TipoComprobanteClave
        {
            get { return _tipoComprobanteClave; }
            set { _tipoComprobanteClave = value; }
        }

        public string TipoComprobanteNombre
        {
            get { return _tipoComprobanteNombre; }
            set { _tipoComprobanteNombre = value; }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public int Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public DateTime? FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }

        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        public int ProveedorClave
        {
            get { return _proveedorClave; }
            set { _proveedorClave = value; }
        }

        public string ProveedorNombre
        {
            get { return _proveedorNombre; }
            set { _proveedorNombre = value; }
        }

        public string ArticuloClave
        {
            get { return _articuloClave; }
            set { _articuloClave = value; }
        }

        public string ArticuloNombre
        {
            get { return _articuloNombre; }
            set { _articuloNombre = value; }
        }

        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        public decimal CantidadSurtida
        {
            get { return _cantidadSurtida; }
            set { _cantidadSurtida = value; }
        }

        public decimal CantidadPendiente
        {
            get { return _cantidadPendiente; }
            set { _cantidadPendiente = value; }
        }

        public int UnidadMedidaClave
        {
            get { return _unidadMedidaClave; }
            set { _unidadMedidaClave = value; }
        }

        public int UnidadMedidaNombre
        {
            get { return _unidadMedidaNombre; }
            set { _unidadMedidaNombre = value; }
        }

        public decimal Costo
        {
            get { return _costo; }
            set { _costo = value; }
        }

        public string UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; }
        }

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        public bool Aplicado
        {
            get { return _aplicado; }
            set { _aplicado = value; }
        }

        public int EstadoSolicitudCompra
        {
            get { return _estadoSolicitudCompra; }
            set { _estadoSolicitudCompra = value; }
        }
        public string MotivoSolicitudCompra
        {
            get { return _motivoSolicitudCompra; }
            set { _motivoSolicitudCompra = value; }
        }


        /// <summary>
        /// A read-only display text for EstadoSolicitudCompra. Adding a new status code needs a
        /// case here, or that status will show as an empty string.
        /// </summary>
        public string EstadoSolicitudCompraRender
        {
            get
            {
                switch (EstadoSolicitudCompra)
                {
                    case 1:
                        return "Solicitada";
                    case 2:
                        return "En transito";
                    case 3:
                        return "Entregada";
                    case 4:
                        return "Facturado";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// A single string. Nothing here shows how several purchase orders would be joined into it.
        /// </summary>
        private string _ordenesdeCompra;

        public string OrdenesdeCompra
        {
            get { return _ordenesdeCompra; }
            set { _ordenesdeCompra = value; }
        }
    }
}
