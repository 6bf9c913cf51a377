using System;
using System.Windows;
namespace PrineVia.UI.Core
{
    public class rptDiariodeVentas : PropertyChange
    {
        #region Campos Privados

        private string _nombreReporte;
 
        private DateTime _fechaInicio;
 
        private DateTime _fechaFin;
 
        private int _contenido;
 
        private int _ordenadoPor;
 
        private int _orden;

        private int _tercerPor;
 
        private bool _saltoEmpresa;
 
        private bool _saltoSucursal;
 
        private bool _saltoComprobante;
 
        private bool _monedaNacional;
 
        private string _empresa;
 
        private string _sucursal;
 
        private string _tipoComprobante;
 
        private string _serie;
 
        private string _folio;
 
        private int _estadoSAT;
 
        private string _cliente;
 
        private string _moneda;
 
        private string _vendedor;
 
        private string _trabajador;
 
        private string _atendio;
 
        private string _articulo;

        private string _subtotal;

        private string _cuentaInventario;

        private string _tipoLetra;

        private string _tamanoLetra;

        private string _lineaMayor;

        private string _soloFacturarEnRojo;

        private string _noFacturasEnRojo;

        private string _nCenPositivo;

        private bool _pagadas;

        private bool _noPagadas;

        private bool _todas;

        private string _clienteCabecera;

        private bool _sinAcumulado;

        private bool _mostrarCompOrigen;

        private int _tipoFormaPago;
        private bool _especial;

        private bool _mostrarAnalisis;

        private string _empresaEnvia;

        private string _sucursalEnvia;

        private string _plataforma;

        private string _usuarioElabora;

        private string _usuarioAutoriza;

        private string _cuentaVenta;
        
        private string _codigoNomina;
        
        private bool _noIncluirFacturasTicket;

        private int _clientesNomina;

        private string _categoria;

        private string _grupoCliente;

        private string _grupoTipoCliente;

        private string _rangoFechas;

        private string _strWhere;
        #endregion

        /// <summary>
        /// Propiedad Col1 de la entidad
        /// </summary>
        /// <value>Historia: 20150121-12:22</value>
        public bool Col1 { get; set; }

        /// <summary>
        /// Propiedad Col2 de la entidad
        /// </summary>
        /// <value>Historia: 20150121-12:22</value>
        public bool Col2 { get; set; }

        /// <summary>
        /// Propiedad Col3 de la entidad
        /// </summary>
        /// <value>Historia: 20150121-12:22</value>
        public bool Col3 { get; set; }

        /// <summary>
        /// Propiedad Col4 de la entidad
        /// </summary>
        /// <value>Historia: 20150121-12:22</value>
        public bool Col4 { get; set; }

        /// <summary>
        /// Propiedad Col5 de la entidad
        /// </summary>
        /// <value>Historia: 20150121-12:22</value>
        public bool Col5 { get; set; }

        /// <summary>
        /// Propiedad Col6 de la entidad
        /// </summary>
        /// <value>Historia: 20150121-12:22</value>
        public bool Col6 { get; set; }

        /// <summary>
        /// Propiedad Col7 de la entidad
        /// </summary>
        /// <value>Historia: 20150121-12:22</value>
        public bool Col7 { get; set; }

        /// <summary>
        /// Propiedad Col8 de la entidad
        /// </summary>
        /// <value>Historia: 20150121-12:22</value>
        public bool Col8 { get; set; }

        /// <summary>
        /// Propiedad Col9 de la entidad
        /// </summary>
        /// <value>Historia: 20150121-12:22</value>
        public bool Col9 { get; set; }

        /// <summary>
        /// Propiedad Col10 de la entidad
        /// </summary>
        /// <value>Historia: 20150121-12:22</value>
        public bool Col10 { get; set; }

        /// <summary>
        /// Propiedad Col11 de la entidad
        /// </summary>
        /// <value>Historia: 20150121-12:22</value>
        public bool Col11 { get; set; }

        /// <summary>
        /// Propiedad Col12 de la entidad
        /// </summary>
        /// <value>Historia: 20150121-12:22</value>
        public bool Col12 { get; set; }

        /// <summary>
        /// Propiedad Col13 de la entidad
        /// </summary>
        /// <value>Historia: 20150121-12:22</value>
        public bool Col13 { get; set; }

        /// <summary>
        /// Propiedad Col14 de la entidad
        /// </summary>
        /// <value>Historia: 20150121-12:22</value>
        public bool Col14 { get; set; }

        /// <summary>
        /// Propiedad Col15 de la entidad
        /// </summary>
        /// <value>Historia: 20150121-12:22</value>
        public bool Col15 { get; set; }

        /// <summary>
        /// Propiedad Col16 de la entidad
        /// </summary>
        /// <value>Historia: 20150121-12:22</value>
        public bool Col16 { get; set; }

        /// <summary>
        /// Propiedad Col17 de la entidad
        /// </summary>
        /// <value>Historia: 20150121-12:22</value>
        public bool Col17 { get; set; }

        /// <summary>
        /// Propiedad Col18 de la entidad
        /// </summary>
        /// <value>Historia: 20150121-12:22</value>
        public bool Col18 { get; set; }

        /// <summary>
        /// Propiedad Col19 de la entidad
        /// </summary>
        /// <value>Historia: 20150121-12:22</value>
        public bool Col19 { get; set; }

        /// <summary>
        /// Propiedad Col20 de la entidad
        /// </summary>
        /// <value>Historia: 20150121-12:22</value>
        public bool Col20 { get; set; }

        /// <summary>
        /// Propiedad Col21 de la entidad
        /// </summary>
        /// <value>Historia: 20150121-12:22</value>
        public bool Col21 { get; set; }

        /// <summary>
        /// Propiedad Col22 de la entidad
        /// </summary>
        /// <value>Historia: 20150121-12:22</value>
        public bool Col22 { get; set; }
        
        /// <summary>
        /// Propiedad TipoFormaPago de la entidad.
        /// </summary>
        /// <value>Historia: 20160219-13:51</value>
        public int TipoFormaPago
        {
            get
            {
                return _tipoFormaPago;
            }
            set
            {
                _tipoFormaPago = value;
                this.RaisePropertyChange("TipoFormaPago");
            }
        }

        /// <summary>
        /// Propiedad Especial de la entidad.
        /// </summary>
        /// <value>Historia: 20170105-16:34</value>
        public bool Especial
        {
            get
            {
                return _especial;
            }
            set
            {
                _especial = value;
                this.RaisePropertyChange("Especial");
            }
        }

        /// <summary>
        /// Bandera MostrarAnalisis para mostrar o no los analisis entre cliente y tipo de cliente.
        /// </summary>
        public bool MostrarAnalisis
        {
            get
            {
                return _mostrarAnalisis;
            }
            set
            {
                _mostrarAnalisis = value;
                this.RaisePropertyChange("MostrarAnalisis");
            }
        }

        /// <summary>
        /// Propiedad EmpresaEnvia almacena la clave de la empresa de donde han sido enviados los comprobantes.
        /// </summary>
        /// <value>Historia: 20170724-14:54</value>
        public string EmpresaEnvia
        {
            get
            {
                return _empresaEnvia;
            }
            set
            {
                _empresaEnvia = value;
                this.RaisePropertyChange("EmpresaEnvia");
            }
        }

        /// <summary>
        /// Propiedad SucursalEnvia almacena la clave de la sucursal de donde han sido enviados los comprobantes.
        /// </summary>
        /// <value>Historia: 20170724-14:54</value>
        public string SucursalEnvia
        {
            get
            {
                return _sucursalEnvia;
            }
            set
            {
                _sucursalEnvia = value;
                this.RaisePropertyChange("SucursalEnvia");
            }
        }

        /// <summary>
        /// Propiedad Plataforma contiene la configuración de la plataforma con la que ha sido actualizado el sistema.
        /// </summary>
        /// <value>Historia: 20170724-14:54</value>
        public string Plataforma
        {
            get
            {
                return _plataforma;
            }
            set
            {
                _plataforma = value;
                this.RaisePropertyChange("Plataforma");
            }
        }

        /// <summary>
        /// Propiedad TipoNota de la entidad.
        /// </summary>
        /// <value>Historia: 20170724-14:54</value>
        public string TipoNota { get; set; }

        /// <summary>
        /// Bandera MostrarCompOrigen para mostrar o no el comprobante origen relacionado del comprobante actual.
        /// </summary>
        public bool MostrarCompOrigen
        {
            get
            {
                return _mostrarCompOrigen;
            }
            set
            {
                _mostrarCompOrigen = value;
                this.RaisePropertyChange("MostrarCompOrigen");
            }
        }

        /// <summary>
        /// Propiedad ClienteCabecera contenedora de la clave concatenada con el nombre del cliente ascendente agrupado de los usuarios a los cuales les fueron realizados ventas.
        /// </summary>
        /// <value>Historia: 20150121-12:53</value>
        public string ClienteCabecera
        {
            get
            {
                return _clienteCabecera;
            }
            set
            {
                _clienteCabecera = value;
                this.RaisePropertyChange("ClienteCabecera");
            }
        }

        /// <summary>
        /// Propiedad SinAcumulado contenedora de la configuración en si es mostrado en reporte o no el montos acumulados de los clientes o el vendedor.
        /// </summary>
        /// <value>Historia: 20150121-12:53</value>
        public bool SinAcumulado
        {
            get
            {
                return _sinAcumulado;
            }
            set
            {
                _sinAcumulado = value;
                this.RaisePropertyChange("SinAcumulado");
            }
        }

        /// <summary>
        /// Propiedad Todas contenedora si fue seleccionado la propiedad para mostrar todas las facturas del rango de fecha especificado.
        /// </summary>
        /// <value>Historia: 20150121-12:53</value>
        public bool Todas
        {
            get
            {
                return _todas;
            }
            set
            {
                _todas = value;
                this.RaisePropertyChange("Todas");
            }
        }

        /// <summary>
        /// Propiedad NoPagadas contenedora de la opción seleccionada si eligio mostrar facturas totalmente pagadas o no dentro del rango de fechas especificado.
        /// </summary>
        /// <value>Historia: 20150121-12:53</value>
        public bool NoPagadas
        {
            get
            {
                return _noPagadas;
            }
            set
            {
                _noPagadas = value;
                this.RaisePropertyChange("NoPagadas");
            }
        }

        /// <summary>
        /// Propiedad Pagadas contenedora de la opción seleccionada si eligio mostrar facturas pendientes por pagar o no dentro del rango de fechas especificado.
        /// </summary>
        /// <value>Historia: 20150121-12:53</value>
        public bool Pagadas
        {
            get
            {
                return _pagadas;
            }
            set
            {
                _pagadas = value;
                this.RaisePropertyChange("Pagadas");
            }
        }

        /// <summary>
        /// Propiedad NombreReporte contenedora de la configuración de reporte.
        /// </summary>
        /// <value>Historia: 20150121-12:53</value>
        public string NombreReporte
        {
            get
            {
                return _nombreReporte;
            }
            set
            {
                _nombreReporte = value;
                this.RaisePropertyChange("NombreReporte");
            }
        }

        /// <summary>
        /// Propiedad FechaInicio contenedora de la configuración entre la que se generó el reporte.
        /// </summary>
        /// <value>Historia: 20150121-12:53</value>
        public DateTime FechaInicio
        {
            get
            {
                return _fechaInicio;
            }
            set
            {
                _fechaInicio = value;
                this.RaisePropertyChange("FechaInicio");
            }
        }

        /// <summary>
        /// Propiedad FechaFin contenedora de la configuración entre la que se generó el reporte.
        /// </summary>
        /// <value>Historia: 20150121-12:53</value>
        public DateTime FechaFin
        {
            get
            {
                return _fechaFin;
            }
            set
            {
                _fechaFin = value;
                this.RaisePropertyChange("FechaFin");
            }
        }

        /// <summary>
        /// Propiedad Contenido contenedora de la opción de fecha seleccionada para generar el reporte.
        /// </summary>
        /// <value>Historia: 20150121-12:53</value>
        public int Contenido
        {
            get
            {
                return _contenido;
            }
            set
            {
                _contenido = value;
                this.RaisePropertyChange("Contenido");
            }
        }

        /// <summary>
        /// Propiedad OrdenadoPor contenedora de la opción configurada para que el reporte nos valla ordenando nuestros clientes, puede ser por: clave, nombre, rama.
        /// </summary>
        /// <value>Historia: 20150121-12:53</value>
        public int OrdenadoPor
        {
            get
            {
                return _ordenadoPor;
            }
            set
            {
                _ordenadoPor = value;
                this.RaisePropertyChange("OrdenadoPor");
            }
        }

        /// <summary>
        /// Propiedad TercerPor contenedora de la configuración seleccionada para el tercer criterio de ordenamiento del reporte.
        /// </summary>
        /// <value>Historia: 20150121-12:53</value>
        public int TercerPor
        {
            get
            {
                return _tercerPor;
            }
            set
            {
                _tercerPor = value;
                this.RaisePropertyChange("TercerPor");
            }
        }

        /// <summary>
        /// Propiedad Orden contenedora de la configuración del orden que se seleccinó alfabéticamente, de mayor a menor.
        /// </summary>
        /// <value>Historia: 20150121-12:53</value>
        public int Orden
        {
            get
            {
                return _orden;
            }
            set
            {
                _orden = value;
                this.RaisePropertyChange("Orden");
            }
        }

        /// <summary>
        /// Bandera SaltoEmpresa para mostrar los datos de la empresa a la que pertenecen los datos en el reporte.
        /// </summary>
        public bool SaltoEmpresa
        {
            get
            {
                return _saltoEmpresa;
            }
            set
            {
                _saltoEmpresa = value;
                this.RaisePropertyChange("SaltoEmpresa");
            }
        }

        /// <summary>
        /// Bandera SaltoSucursal para mostrar o no la sucursal en el reporte.
        /// </summary>
        public bool SaltoSucursal
        {
            get
            {
                return _saltoSucursal;
            }
            set
            {
                _saltoSucursal = value;
                this.RaisePropertyChange("SaltoSucursal");
            }
        }

        public bool SaltoComprobante
        {
            get
            {
                return _saltoComprobante;
            }
            set
            {
                _saltoComprobante = value;
                this.RaisePropertyChange("SaltoComprobante");
            }
        }

        /// <summary>
        /// Bandera MonedaNacional para mostrar o no los datos de la moneda nacional.
        /// </summary>
        public bool MonedaNacional
        {
            get
            {
                return _monedaNacional;
            }
            set
            {
                _monedaNacional = value;
                this.RaisePropertyChange("MonedaNacional");
            }
        }

        /// <summary>
        /// Propiedad Empresa contenedora de la clave y nombre de la empresa por la cual se seleccionaron los datos del reporte.
        /// </summary>
        /// <value>Historia: 20150121-12:51</value>
        public string Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                _empresa = value;
                this.RaisePropertyChange("Empresa");
            }
        }

        /// <summary>
        /// Propiedad Sucursal contenedora de la clave y nombre de la sucursal por la cual se seleccionaron los datos del reporte.
        /// </summary>
        /// <value>Historia: 20150121-12:51</value>
        public string Sucursal
        {
            get
            {
                return _sucursal;
            }
            set
            {
                _sucursal = value;
                this.RaisePropertyChange("Sucursal");
            }
        }

        /// <summary>
        /// Propiedad TipoComprobante contenedora del tipo de comprobante que fue seleccionado en el reporte.
        /// </summary>
        /// <value>Historia: 20150121-12:54</value>
        public string TipoComprobante
        {
            get
            {
                return _tipoComprobante;
            }
            set
            {
                _tipoComprobante = value;
                this.RaisePropertyChange("TipoComprobante");
            }
        }

        /// <summary>
        /// Propiedad Serie contenedora del serie que fue seleccionado en el reporte.
        /// </summary>
        /// <value>Historia: 20150121-12:54</value>
        public string Serie
        {
            get
            {
                return _serie;
            }
            set
            {
                _serie = value;
                this.RaisePropertyChange("Serie");
            }
        }

        /// <summary>
        /// Propiedad Folio contenedora del folio que fue seleccionado en el reporte.
        /// </summary>
        /// <value>Historia: 20150121-12:54</value>
        public string Folio
        {
            get
            {
                return _folio;
            }
            set
            {
                _folio = value;
                this.RaisePropertyChange("Folio");
            }
        }

        /// <summary>
        /// Propiedad EstadoSAT contenedora del estado del comprobante dentro del SAT que fue seleccionado en el reporte.
        /// </summary>
        /// <value>Historia: 20150121-12:54</value>
        public int EstadoSAT
        {
            get
            {
                return _estadoSAT;
            }
            set
            {
                _estadoSAT = value;
                this.RaisePropertyChange("EstadoSAT");
            }
        }

        /// <summary>
        /// Propiedad Cliente contenedora del cliente que fue seleccionado en el reporte.
        /// </summary>
        /// <value>Historia: 20150121-12:55</value>
        public string Cliente
        {
            get
            {
                return _cliente;
            }
            set
            {
                _cliente = value;
                this.RaisePropertyChange("Cliente");
            }
        }
        
        /// <summary>
        /// Propiedad Moneda contenedora de la moneda con la que fue facturado en el reporte.
        /// </summary>
        /// <value>Historia: 20150121-12:56</value>
        public string Moneda
        {
            get
            {
                return _moneda;
            }
            set
            {
                _moneda = value;
                this.RaisePropertyChange("Moneda");
            }
        }

        /// <summary>
        /// Propiedad Vendedor contenedora del vendedor que vendió el comprobanter seleccionado en el reporte.
        /// </summary>
        /// <value>Historia: 20150121-12:56</value>
        public string Vendedor
        {
            get
            {
                return _vendedor;
            }
            set
            {
                _vendedor = value;
                this.RaisePropertyChange("Vendedor");
            }
        }

        /// <summary>
        /// Propiedad Trabajador contenedora del trabajador que surtió el comprobanter seleccionado en el reporte.
        /// </summary>
        /// <value>Historia: 20150121-12:57</value>
        public string Trabajador
        {
            get
            {
                return _trabajador;
            }
            set
            {
                _trabajador = value;
                this.RaisePropertyChange("Trabajador");
            }
        }

        /// <summary>
        /// Propiedad Atendio contenedora del trabajador que atendió el comprobanter seleccionado en el reporte.
        /// </summary>
        /// <value>Historia: 20150123-12:57</value>
        public string Atendio
        {
            get
            {
                return _atendio;
            }
            set
            {
                _atendio = value;
                this.RaisePropertyChange("Atendio");
            }
        }    
        
        /// <summary>
        /// Propiedad Articulo contenedora del artículo contenido del comprobanter seleccionado en el reporte.
        /// </summary>
        /// <value>Historia: 20150121-12:57</value>
        public string Articulo
        {
            get
            {
                return _articulo;
            }
            set
            {
                _articulo = value;
                this.RaisePropertyChange("Articulo");
            }
        }

        /// <summary>
        /// Propiedad Subtotal contenedora del subtotal de los comprobantes del reporte.
        /// </summary>
        /// <value>Historia: 20150121-12:57</value>
        public string Subtotal
        {
            get
            {
                return _subtotal;
            }
            set
            {
                _subtotal = value;
                this.RaisePropertyChange("Subtotal");
            }
        }

        /// <summary>
        /// Propiedad CuentaInventario contenedora de la cuenta de Inventario del articulo contenido del comprobanter seleccionado en el reporte.
        /// </summary>
        /// <value>Historia: 20150121-12:57</value>
        public string CuentaInventario
        {
            get
            {
                return _cuentaInventario;
            }
            set
            {
                _cuentaInventario = value;
                this.RaisePropertyChange("CuentaInventario");
            }
        }

        /// <summary>
        /// Propiedad TipoLetra contenedora del tipo de letra que fue seleccionada en el reporte.
        /// </summary>
        /// <value>Historia: 20150116-12:57</value>
        public string TipoLetra
        {
            get
            {
                return _tipoLetra;
            }
            set
            {
                _tipoLetra = value;
            }
        }

        /// <summary>
        /// Propiedad TamanoLetra contenedora del tamaño de letra que fue seleccionada en el reporte.
        /// </summary>
        /// <value>Historia: 20150116-12:57</value>
        public string TamanoLetra
        {
            get
            {
                return _tamanoLetra;
            }
            set
            {
                _tamanoLetra = value;
            }
        }

        /// <summary>
        /// Propiedad LineaMayor contenedora de la configuración de la línea mayor que fue seleccionada en el reporte.
        /// </summary>
        /// <value>Historia: 20160219-15:04</value>
        public string LineaMayor
        {
            get
            {
                return _lineaMayor;
            }
            set
            {
                _lineaMayor = value;
                this.RaisePropertyChange("LineaMayor");
            }
        }

        /// <summary>
        /// Propiedad SoloFacturarEnRojo contenedora de la configuración si se desean mostrar comprobantes que se deben facturar o no en el reporte.
        /// </summary>
        /// <value>Historia: 20150123-12:57</value>
        public string SoloFacturarEnRojo
        {
            get
            {
                return _soloFacturarEnRojo;
            }
            set
            {
                _soloFacturarEnRojo = value;
                this.RaisePropertyChange("SoloFacturarEnRojo");
            }
        }

        /// <summary>
        /// Propiedad NoFacturasEnRojo contenedora de la configuración si se deben o no mostrar comprobantes que no se han facturado en el reporte.
        /// </summary>
        /// <value>Historia: 20150123-12:57</value>
        public string NoFacturasEnRojo
        {
            get
            {
                return _noFacturasEnRojo;
            }
            set
            {
                _noFacturasEnRojo = value;
                this.RaisePropertyChange("NoFacturasEnRojo");
            }
        }

        /// <summary>
        /// Propiedad NCenPositivo contenedora de la configuración si permite o no mostrar Notas con monto en cero o positivo en el reporte.
        /// </summary>
        /// <value>Historia: 20150325-14:04</value>
        public string NCenPositivo
        {
            get
            {
                return _nCenPositivo;
            }
            set
            {
                _nCenPositivo = value;
                this.RaisePropertyChange("NCenPositivo");
            }
        }

        /// <summary>
        /// Propiedad UsuarioElabora contenedora del usuario que emitió el comprobante configurado en el reporte.
        /// </summary>
        /// <value>Historia: 20161211-16:57</value>
        public string UsuarioElabora
        {
            get
            {
                return _usuarioElabora;
            }
            set
            {
                _usuarioElabora = value;
                this.RaisePropertyChange("UsuarioElabora");
            }
        }

        /// <summary>
        /// Propiedad UsuarioAutoriza contenedora del usuario que autorizó el comprobante configurado en el reporte.
        /// </summary>
        /// <value>Historia: 20161211-16:57</value>
        public string UsuarioAutoriza
        {
            get
            {
                return _usuarioAutoriza;
            }
            set
            {
                _usuarioAutoriza = value;
                this.RaisePropertyChange("UsuarioAutoriza");
            }
        }

        /// <summary>
        /// Propiedad CuentaVenta contenedora de la cuenta venta configurado en el reporte.
        /// </summary>
        /// <value>Historia: 20161211-16:57</value>
        public string CuentaVenta
        {
            get
            {
                return _cuentaVenta;
            }
            set
            {
                _cuentaVenta = value;
                this.RaisePropertyChange("CuentaVenta");
            }
        }

        /// <summary>
        /// Propiedad CodigoNomina contenedora del código de nomina configurado para el comprobante configurado en el reporte.
        /// </summary>
        /// <value>Historia: 20170201-12:22</value>
        public string CodigoNomina
        {
            get
            {
                return _codigoNomina;
            }
            set
            {
                _codigoNomina = value;
                this.RaisePropertyChange("CodigoNomina");
            }
        }

        /// <summary>
        /// Propiedad NoIncluirFacturasTicket contenedora de la configuración de las facturas emitidas como ticket en el reporte.
        /// </summary>
        /// <value>Historia: 20170228-17:47</value>
        public bool NoIncluirFacturasTicket
        {
            get
            {
                return _noIncluirFacturasTicket;
            }
            set
            {
                _noIncluirFacturasTicket = value;
                this.RaisePropertyChange("NoIncluirFacturasTicket");
            }
        }
        
        /// <summary>
        /// Propiedad ClientesNomina contenedora del tipo de clientes para nomina configurado en el reporte.
        /// </summary>
        /// <value>Historia: 20170306-16:58</value>
        public int ClientesNomina
        {
            get
            {
                return _clientesNomina;
            }
            set
            {
                _clientesNomina = value;
                this.RaisePropertyChange("ClientesNomina");
            }
        }
        
        /// <summary>
        /// Propiedad Categoria que contiene la categoría seleccionada en el reporte.
        /// </summary>
        /// <value>Historia: 20170323-18:25</value>
        public string Categoria
        {
            get
            {
                return _categoria;
            }
            set
            {
                _categoria = value;
                this.RaisePropertyChange("Categoria");
            }
        }

        /// <summary>
        /// Propiedad GrupoCliente que contiene el grupo del cliente configurado en el reporte.
        /// </summary>
        /// <value>Historia: 20170802-18:25</value>
        public string GrupoCliente
        {
            get
            {
                return _grupoCliente;
            }
            set
            {
                _grupoCliente = value;
                this.RaisePropertyChange("GrupoCliente");
            }
        }

        /// <summary>
        /// Propiedad GrupoTipoCliente que contiene el grupo del tipo de cliente configurado en el reporte.
        /// </summary>
        /// <value>Historia: 20180123-18:25</value>
        public string GrupoTipoCliente
        {
            get
            {
                return _grupoTipoCliente;
            }
            set
            {
                _grupoTipoCliente = value;
                this.RaisePropertyChange("GrupoTipoCliente");
            }
        }
        
        /// <summary>
        /// Propiedad RangoFechas donde almacenará la descripción del rango de las fechas configuradas.
        /// </summary>
        /// <value>Historia: 20170323-18:25</value>
        public string RangoFechas
        {
            get
            {
                return _rangoFechas;
            }
            set
            {
                _rangoFechas = value;
            }
        }

        /// <summary>
        /// Propiedad StrWhere contenedora de la configuración del reporte al consultar, para agregar todos los parámetros que se configuraron en el reporte.
        /// </summary>
        /// <value>Historia: 20170323-18:25</value>
        public string StrWhere
        {
            get
            {
                return _strWhere;
            }
            set
            {
                _strWhere = value;
            }
        }

        public rptDiariodeVentas()
        {
        }
    }
}
