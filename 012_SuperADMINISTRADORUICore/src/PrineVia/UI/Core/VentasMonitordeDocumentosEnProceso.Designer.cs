using System;
using System.Windows;
using System.Collections.ObjectModel;
namespace PrineVia.UI.Core
{
    public class VentasMonitordeDocumentosEnProceso
    {
        private EmpresaDTO _empresa;

        private SucursalDTO _sucursal;

        private DateTime _fechaDocumento1;

        private string _serieDocumento1;

        private long _folioDocumento1;

        private string _ordendeCompraCliente1;

        private int _porcentajedeSurtimiento;

        private Nullable<DateTime> _fechaDocumento2;

        private string _serieDocumento2;

        private long _folioDocumento2;

        private Nullable<DateTime> _fechaDocumento3;

        private string _serieDocumento3;

        private long _folioDocumento3;

        private int _tipoComprobante1;

        private int _tipoComprobante2;

        private int _tipoComprobante3;

        private string _seriesCotizacionFacturaDirecto;

        private System.Nullable<DateTime> _fechaCancelacionDoc2;

        private System.Nullable<DateTime> _fechaCancelacionDoc3;

        private int _idTipoComprobante1;

        private int _idTipoComprobante2;

        private int _idTipoComprobante3;

        private int _idEmpresa;

        private int _idSucursal;

        private int _idTipoComprobanteFactura;

        private string _serieFactura;

        private decimal _existenciasPedido;

        private string _numeroRequisicion;

        private string _nombreCliente;

        private int _claveCliente;

        private bool _generarDocu;

        private bool _generarOS;

        /// <summary>
        /// Serie de la cotización que estan configuradas en la configuración del docuemnto para facturar directo. Si el documento1 su serie esta en esta lista, se puede facturar directamente
        /// </summary>
        /// <value>Historia: 20120527-12:03</value>
        public string SeriesCotizacionFacturaDirecto
        {
            get
            {
                return _seriesCotizacionFacturaDirecto;
            }
            set
            {
                _seriesCotizacionFacturaDirecto = value;
            }
        }

        /// <summary>
        /// fecha de cancelacion de la factura 2
        /// </summary>
        /// <value>Historia: 20120709-12:28</value>
        public DateTime? FechaCancelacionDoc2
        {
            get
            {
                return _fechaCancelacionDoc2;
            }
            set
            {
                _fechaCancelacionDoc2 = value;
            }
        }

        /// <summary>
        /// fecha de cancelacion de la factura 3
        /// </summary>
        /// <value>Historia: 20120709-12:28</value>
        public DateTime? FechaCancelacionDoc3
        {
            get
            {
                return _fechaCancelacionDoc3;
            }
            set
            {
                _fechaCancelacionDoc3 = value;
            }
        }

        /// <summary>
        /// Identificador del comprobante 1
        /// </summary>
        /// <value>Historia: 20120608-18:52</value>
        public long IdComprobante1 { get; set; }

        /// <summary>
        /// Identificador del comprobante 2
        /// </summary>
        /// <value>Historia: 20120608-18:52</value>
        public long IdComprobante2 { get; set; }

        /// <summary>
        /// Identificador del comprobante 3
        /// </summary>
        /// <value>Historia: 20120608-18:52</value>
        public long IdComprobante3 { get; set; }

        /// <summary>
        /// Identificador del tipo de comprobante del comprobante1
        /// </summary>
        /// <value>Historia: 20120608-18:53</value>
        public int IdTipoComprobante1
        {
            get
            {
                return _idTipoComprobante1;
            }
            set
            {
                _idTipoComprobante1 = value;
            }
        }

        /// <summary>
        /// Identificador del tipo de comprobante del comprobante2
        /// </summary>
        /// <value>Historia: 20120608-18:53</value>
        public int IdTipoComprobante2
        {
            get
            {
                return _idTipoComprobante2;
            }
            set
            {
                _idTipoComprobante2 = value;
            }
        }

        /// <summary>
        /// Identificador del tipo de comprobante del comprobante3
        /// </summary>
        /// <value>Historia: 20120608-18:53</value>
        public int IdTipoComprobante3
        {
            get
            {
                return _idTipoComprobante3;
            }
            set
            {
                _idTipoComprobante3 = value;
            }
        }

        /// <summary>
        /// Identificador de la empresa
        /// </summary>
        /// <value>Historia: 20120608-18:53</value>
        public int IdEmpresa
        {
            get
            {
                return _idEmpresa;
            }
            set
            {
                _idEmpresa = value;
            }
        }

        /// <summary>
        /// Identificador de la Sucursal
        /// </summary>
        /// <value>Historia: 20120608-18:53</value>
        public int IdSucursal
        {
            get
            {
                return _idSucursal;
            }
            set
            {
                _idSucursal = value;
            }
        }

        /// <summary>
        /// Identificador de El tipo de comprobante del comprobante que debe facturar.
        /// </summary>
        /// <value>Historia: 20120608-18:53</value>
        public int IdTipoComprobanteFactura
        {
            get
            {
                return _idTipoComprobanteFactura;
            }
            set
            {
                _idTipoComprobanteFactura = value;
            }
        }

        /// <summary>
        /// Serie del comprobante por el que se debe de facturar.
        /// </summary>
        /// <value>Historia: 20120608-18:53</value>
        public string SerieFactura
        {
            get
            {
                return _serieFactura;
            }
            set
            {
                _serieFactura = value;
            }
        }

        /// <summary>
        /// Empresa con la que se hizo el comporbante.
        /// </summary>
        /// <value>Historia: 20120518-18:58</value>
        public virtual EmpresaDTO Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                _empresa = value;
            }
        }

        /// <summary>
        /// Sucursal con la que se hizo el comprobante.
        /// </summary>
        /// <value>Historia: 20120518-18:58</value>
        public virtual SucursalDTO Sucursal
        {
            get
            {
                return _sucursal;
            }
            set
            {
                _sucursal = value;
            }
        }

        /// <summary>
        /// Fecha de elaboración del comprobante inicial.
        /// </summary>
        /// <value>Historia: 20120518-18:58</value>
        public DateTime FechaDocumento1
        {
            get
            {
                return _fechaDocumento1;
            }
            set
            {
                _fechaDocumento1 = value;
            }
        }

        /// <summary>
        /// Serie del comprobante inicial.
        /// </summary>
        /// <value>Historia: 20120518-18:58</value>
        public string SerieDocumento1
        {
            get
            {
                return _serieDocumento1;
            }
            set
            {
                _serieDocumento1 = value;
            }
        }

        /// <summary>
        /// Folio del comprobante inicial
        /// </summary>
        /// <value>Historia: 20120518-18:58</value>
        public long FolioDocumento1
        {
            get
            {
                return _folioDocumento1;
            }
            set
            {
                _folioDocumento1 = value;
            }
        }
                       
        /// <summary>
        /// Tipo de comprobante del comprobante inicial.
        /// </summary>
        /// <value>Historia: 20120518-18:58</value>
        public int TipoComprobante1
        {
            get
            {
                return _tipoComprobante1;
            }
            set
            {
                _tipoComprobante1 = value;
            }
        }

        /// <summary>
        /// Folio de la Orden de Compra del cliente en comprobante inicial
        /// </summary>
        /// <value>Historia: 20120518-18:58</value>
        public string OrdendeCompraCliente1
        {
            get
            {
                return _ordendeCompraCliente1;
            }
            set
            {
                _ordendeCompraCliente1 = value;
            }
        }

        /// <summary>
        /// Porcentaje de surtimiento del comprobante inicial.
        /// </summary>
        /// <value>Historia: 20120518-18:58</value>
        public int PorcentajedeSurtimiento
        {
            get
            {
                return _porcentajedeSurtimiento;
            }
            set
            {
                _porcentajedeSurtimiento = value;
            }
        }

        /// <summary>
        /// Existencias para surtir comprobante inicial
        /// </summary>
        /// <value>Historia: 20120518-18:58</value>
        public decimal ExistenciasPedido
        {
            get
            {
                return _existenciasPedido;
            }
            set
            {
                _existenciasPedido = value;
            }
        }      

        /// <summary>
        /// Fecha de elaboración del comprobante 2
        /// </summary>
        /// <value>Historia: 20120518-18:58</value>
        public DateTime? FechaDocumento2
        {
            get
            {
                return _fechaDocumento2;
            }
            set
            {
                _fechaDocumento2 = value;
            }
        }

        /// <summary>
        /// Serie del comprobante 2.
        /// </summary>
        /// <value>Historia: 20120518-18:58</value>
        public string SerieDocumento2
        {
            get
            {
                return _serieDocumento2;
            }
            set
            {
                _serieDocumento2 = value;
            }
        }

        /// <summary>
        /// Folio del comprobante 2.
        /// </summary>
        /// <value>Historia: 20120518-18:58</value>
        public long FolioDocumento2
        {
            get
            {
                return _folioDocumento2;
            }
            set
            {
                _folioDocumento2 = value;
            }
        }

        /// <summary>
        /// Tipo de comprobante del comprobante 2
        /// </summary>
        /// <value>Historia: 20120518-18:58</value>
        public int TipoComprobante2
        {
            get
            {
                return _tipoComprobante2;
            }
            set
            {
                _tipoComprobante2 = value;
            }
        }

        /// <summary>
        /// Serie Folio del comprobante 2, este campo se usa solo para el BusyIndicator
        /// </summary>
        public string SerieFolioDocumento2 { get; set; }

        /// <summary>
        /// Serie Folio del comprobante 3, este campo se usa solo para el BusyIndicator
        /// </summary>
        public string SerieFolioDocumento3 { get; set; }

        /// <summary>
        /// Fecha de elaboración del comprobante 3
        /// </summary>
        /// <value>Historia: 20120518-18:58</value>
        public DateTime? FechaDocumento3
        {
            get
            {
                return _fechaDocumento3;
            }
            set
            {
                _fechaDocumento3 = value;
            }
        }

        /// <summary>
        /// Serie del comprobante 3.
        /// </summary>
        /// <value>Historia: 20120518-18:58</value>
        public string SerieDocumento3
        {
            get
            {
                return _serieDocumento3;
            }
            set
            {
                _serieDocumento3 = value;
            }
        }

        /// <summary>
        /// Folio del comprobante 3
        /// </summary>
        /// <value>Historia: 20120518-18:58</value>
        public long FolioDocumento3
        {
            get
            {
                return _folioDocumento3;
            }
            set
            {
                _folioDocumento3 = value;
            }
        }

        /// <summary>
        /// Tipo de comprobante del comprobante 3.
        /// </summary>
        /// <value>Historia: 20120518-18:58</value>
        public int TipoComprobante3
        {
            get
            {
                return _tipoComprobante3;
            }
            set
            {
                _tipoComprobante3 = value;
            }
        }

        /// <summary>
        /// Numero de requsición configurado en la sucursal
        /// </summary>
        /// <value>Historia: 20120705-19:35</value>
        public string NumeroRequisicion
        {
            get
            {
                return _numeroRequisicion;
            }
            set
            {
                _numeroRequisicion = value;
            }
        }

        /// <summary>
        /// Nombre del cliente al que se le hizo el comprobante.
        /// </summary>
        /// <value>Historia: 20120518-19:08</value>
        public string NombreCliente
        {
            get
            {
                return _nombreCliente;
            }
            set
            {
                _nombreCliente = value;
            }
        }

        /// <summary>
        /// Clave del cliente.
        /// </summary>
        /// <value>Historia: 20120518-19:07</value>
        public int ClaveCliente
        {
            get
            {
                return _claveCliente;
            }
            set
            {
                _claveCliente = value;
            }
        }

        /// <summary>
        /// Identificador del Cliente
        /// </summary>
        /// <value>Historia: 20130108-13:29</value>
        public int ClienteId { get; set; }

        /// <summary>
        /// Cadena que define la condición de pago del de venta
        /// </summary>
        /// <value>Historia: 20130108-13:29</value>
        public string CondicionPago { get; set; }

        /// <summary>
        /// Tipo de condición de pago
        /// </summary>
        /// <value>Historia: 20130108-13:30</value>
        public int CondicionPagoTipo { get; set; }

        /// <summary>
        /// Crédito que se le otorga al cliente
        /// </summary>
        /// <value>Historia: 20130108-13:30</value>
        public decimal LimiteCredito { get; set; }

        /// <summary>
        /// Crédito usado por el cliente
        /// </summary>
        /// <value>Historia: 20130108-13:30</value>
        public decimal CreditoUsado { get; set; }

        /// <summary>
        /// Crédito disponible por el cliente
        /// </summary>
        /// <value>Historia: 20130108-13:30</value>
        public decimal SaldoDisponible { get; set; }

        /// <summary>
        /// Porcentaje del saldo disponible
        /// </summary>
        /// <value>Historia: 20130108-13:31</value>
        public decimal SaldoDisponiblePorcentaje { get; set; }

        /// <summary>
        /// Total del comprobante1
        /// </summary>
        /// <value>Historia: 20130108-13:31</value>
        public decimal TotalComprobante1 { get; set; }

        /// <summary>
        /// Fecha de entrega de la cotización
        /// </summary>
        /// <value>Historia: 20130108-13:32</value>
        public DateTime? FechaEntrega { get; set; }

        /// <summary>
        /// Region, parametro de venta
        /// </summary>
        /// <value>Historia: 20130108-13:33</value>
        public string Region { get; set; }

        /// <summary>
        /// Saldo actual del comprobante (son los que estan cxc y status)
        /// </summary>
        /// <value>Historia: 20130118-10:13</value>
        public decimal SaldoComprobante { get; set; }

        /// <summary>
        /// Saldo que le queda al cliente disponible para usar. Tomando en cuenta Límite de Crédito - Crédito Usado - Salda Disponible de Método
        /// </summary>
        /// <value>Historia: 20130118-10:14</value>
        public string SaldoDisponibleRender { get; set; }

        /// <summary>
        /// El campo de Remisionar que viene de la venta, para saber si la cotizacion ya no asie Remisionar
        /// </summary>
        /// <value>Historia: 20130326-17:06</value>
        public string Remisionar { get; set; }
                       
        /// <summary>
        /// Constructor de la clase VentasMonitordeDocumentosEnProceso.
        /// </summary>
        public VentasMonitordeDocumentosEnProceso()
        {

        }

        /// <summary>
        /// Regresa de un codigo la descripción del tipo de condición de pago (Renderizado)
        /// </summary>
        /// <value>Historia: 20130108-13:35</value>
        /// <remarks>
        /// 1 = Anticipo
        /// 2 = Contado
        /// 3 = Crédito
        /// </remarks>
        public string CondicionPagoTipoRender
        {
            get
            {
                string info = "";
                switch (this.CondicionPagoTipo)
                {
                    case 1:
                        info = "Anticipo";
                        break;
                    case 2:
                        info = "Contado";
                        break;
                    case 3:
                        info = "Crédito";
                        break;
                }
                return info;
            }
            set
            {

            }
        }

        /// <summary>
        /// Fecha de entrega (Renderizado).
        /// </summary>
        /// <value>Historia: 20120518-19:07</value>
        public string FechaEntregaRender
        {
            get
            {
                if (this.FechaEntrega == null)
                {
                    return "";
                }
                else
                {
                    return this.FechaEntrega.Value.ToString("dd/MM/yyyy");
                }
            }
            set
            {

            }
        }

        /// <summary>
        /// Clave de la empresa en la que se hizo la venta.
        /// </summary>
        /// <value>Historia: 20120518-18:59</value>
        public string EmpresaRender
        {
            get
            {
                return _empresa.Clave.ToString();
            }
        }

        /// <summary>
        /// Clave de la sucursal en la que se hizo la venta.
        /// </summary>
        /// <value>Historia: 20120518-19:00</value>
        public string SucursalRender
        {
            get
            {
                return _sucursal.Clave.ToString();
            }
        }

        /// <summary>
        /// Fecha de elaboración del comprobante inicial (Renderizado).
        /// </summary>
        /// <value>Historia: 20120518-19:00</value>
        public string FechaCotRender
        {
            get
            {
                string info = "";
                info = this._fechaDocumento1.ToString("dd/MM/yyyy");
                return info;
            }
        }

        /// <summary>
        /// Serie del comprobante inicial (Renderizado).
        /// </summary>
        /// <value>Historia: 20120518-19:01</value>
        public string SerieCotRender
        {
            get
            {
                return _serieDocumento1;
            }
        }

        /// <summary>
        /// Folio del comprobante inicial (Renderizado).
        /// </summary>
        /// <value>Historia: 20120518-19:01</value>
        public string FolioCotRender
        {
            get
            {
                string info = "";
                if (this._folioDocumento1 != 0)
                {
                    info = this._folioDocumento1.ToString("000000");
                }
                return info;
            }
        }

        /// <summary>
        /// Serie Folio del comprobante inicial (Renderizado).
        /// </summary>
        /// <value>Historia: 20120709-12:43</value>
        public string SerieFolCotRender
        {
            get
            {
                return string.Format("{0}{1}", this.SerieCotRender, this.FolioCotRender);
            }
            set
            {
                
            }
        }

        /// <summary>
        /// Numero de Orden de compra del comprobante inicial (Renderizado).
        /// </summary>
        /// <value>Historia: 20120518-19:01</value>
        public string NumeroOCRender
        {
            get
            {
                return _ordendeCompraCliente1;
            }
        }

        /// <summary>
        /// Porcentaje de surtimiento del comprobante inicial (Renderizado).
        /// </summary>
        /// <value>Historia: 20120518-19:01</value>
        public string PorcentajeSurtimientoRender
        {
            get
            {
                return _porcentajedeSurtimiento.ToString("#,###.##");
            }
        }

        /// <summary>
        /// Existencias del comprobante inicial (Renderizado).
        /// </summary>
        /// <value>Historia: 20120518-19:02</value>
        public string ExistenciasPedidoRender
        {
            get
            {
                return _existenciasPedido.ToString("#,##0.00");
            }
        }

        /// <summary>
        /// Numero de Requisición (Renderizado).
        /// </summary>
        /// <value>Historia: 20120705-19:42</value>
        public string NumeroRequisicionRender
        {
            get
            {
                return _numeroRequisicion;
            }
        }

        /// <summary>
        /// Fecha de elaboración del comprobante 2 (Renderizado).
        /// </summary>
        /// <value>Historia: 20120518-19:02</value>
        public string FechaRemRender
        {
            get
            {
                string info = "";
                if (this._fechaDocumento2.HasValue)
                {
                    info = this._fechaDocumento2.Value.ToString("dd/MM/yyyy");
                }
                return info;
            }
        }

        /// <summary>
        /// Serie del comprobante 2 (Renderizado).
        /// </summary>
        /// <value>Historia: 20120518-19:02</value>
        public string SerieRemRender
        {
            get
            {
                return _serieDocumento2;
            }
        }

        /// <summary>
        /// Folio del comprobante 2 (Renderizado).
        /// </summary>
        /// <value>Historia: 20120518-19:02</value>
        public string FolioRemRender
        {
            get
            {
                string info = "";
                if (this._folioDocumento2 != 0)
                {
                    info = this._folioDocumento2.ToString("000000");
                }
                return info;
            }
        }

        /// <summary>
        /// Fecha de elaboración del comprobante 3 (Renderizado).
        /// </summary>
        /// <value>Historia: 20120518-19:02</value>
        public string FechaFacRender
        {
            get
            {
                string info = "";
                if (this._fechaDocumento3.HasValue)
                {
                    info = this._fechaDocumento3.Value.ToString("dd/MM/yyyy");
                }
                return info;
            }
        }

        /// <summary>
        /// Serie del comprobante 3 (Renderizado).
        /// </summary>
        /// <value>Historia: 20120518-19:02</value>
        public string SerieFacRender
        {
            get
            {
                return _serieDocumento3;
            }
        }

        /// <summary>
        /// Folio del comprobante 3 (Renderizado).
        /// </summary>
        /// <value>Historia: 20120518-19:02</value>
        public string FolioFacRender
        {
            get
            {
                string info = "";
                if (this._folioDocumento3 != 0)
                {
                    info = this._folioDocumento3.ToString("000000");
                }
                return info;
            }
        }

        /// <summary>
        /// Renderización de la segunda columna. En caso de ser facturable y que no se ha facturado mostrará un mensaje de "Facturar".
        /// </summary>
        /// <value>Historia: 20120519-13:15</value>
        public string Facturar
        {
            get
            {
                string info = "";

                char[] delimiterChars = { ',' };
                string[] seriesCotizacionFacturaDirecto = _seriesCotizacionFacturaDirecto.Split(delimiterChars);

                if ((this._folioDocumento2 != 0 && this._folioDocumento3 == 0) || (this._folioDocumento2 == 0 && this._folioDocumento3 == 0 && _seriesCotizacionFacturaDirecto.IndexOf(this._serieDocumento1) > -1))
                {
                    if (this._fechaCancelacionDoc2 == null)
                    {
                        info = "Facturar";
                    }
                    else
                    {
                        info = "**CANCELADA**";
                    }
                }

                return info;
            }
        }

        /// <summary>
        /// Clave y nombre del cliente (Renderizado).
        /// </summary>
        /// <value>Historia: 20120608-18:57</value>
        public string ClienteRender
        {
            get
            {
                string info = "";
                if (this._claveCliente != 0)
                {
                    info = this._claveCliente.ToString("0000") + "-" + _nombreCliente.Trim();
                }
                return info;
            }
        }

        /// <summary>
        /// Marca que indica si este comprobante se va a generar en automático
        /// </summary>
        public bool GenerarDocu
        {
            get
            {
                return _generarDocu;
            }
            set
            {
                _generarDocu = value;
            }
        }

        /// <summary>
        /// Marca que indica si este comprobante se va a generar en automático.
        /// </summary>
        /// <value>Historia: 20160419-14:25</value>
        /// <remarks>
        /// Este campo se agrego para poder mostrar la columna de la OS.
        /// </remarks>
        public bool GenerarOS
        {
            get
            {
                return _generarOS;
            }
            set
            {
                _generarOS = value;
            }
        }

        /// <summary>
        /// Campo renderizado de GenerarDocu
        /// </summary>
        /// <value>Historia: 20161011-09:15</value>
        public string GenerarRender
        {
            get
            {
                string info = "No";
                if (_generarDocu)
                {
                    info = "Si";
                }
                else
                {
                    info = "No";
                }
                return info;
            }
        }

        /// <summary>
        /// Campo renderizado de GenerarOS
        /// </summary>
        /// <value>Historia: 20161011-09:15</value>
        public string GenerarOSRender
        {
            get
            {
                string info = "No";
                if (_generarOS)
                {
                    info = "Si";
                }
                else
                {
                    info = "No";
                }
                return info;
            }
        }
    }

    public class ListaVentasMonitordeDocumentosEnProceso : ObservableCollection<VentasMonitordeDocumentosEnProceso>
    {

        public ListaVentasMonitordeDocumentosEnProceso()
        {
        }
    }
}
