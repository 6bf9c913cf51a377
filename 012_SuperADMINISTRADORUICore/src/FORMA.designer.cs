namespace SuperADMINISTRADOR.UI.Core
{
    using System;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;
    using VelleLio.Modules.Base;
    using VelleLio.Base.DataAccess;
    
    
    public class rptVerificadorMovimeintosCostosIndirectos : PropertyChange
    {
        private int _ordenadoEspecial;
        
        private string _nombreReporte;
        
        private System.Nullable<System.DateTime> _fechaInicio;
        
        private System.Nullable<System.DateTime> _fechaFin;
        
        private int _contenido;
        
        private int _orden;
        
        private int _ordenadoPor1;
        
        private int _ordenadoPor2;
        
        private bool _soloConExistencia;
        
        private bool _soloAplicadas;
        
        private bool _saltoEmpresa;
        
        private bool _saltoSucursal;
        
        private bool _todosLosArticulos;
        
        private bool _soloNegativos;
        
        private bool _enCeros;
        
        private string _empresa;
        
        private string _sucursal;
        
        private string _costoIndirecto;
        
        private string _numeroMovimiento;
        
        private string _banco;
        
        private string _numeroCheque;
        
        private string _tipoProducto;
        
        private string _ubicacion;
        
        private string _proveedor;

        public rptVerificadorMovimeintosCostosIndirectos()
        {
        }

        public int OrdenadoEspecial
        {
            get
            {
                return this._ordenadoEspecial;
            }
            set
            {
                this._ordenadoEspecial = value;
                RaisePropertyChange("OrdenadoEspecial");
            }
        }

        public string NombreReporte
        {
            get
            {
                return this._nombreReporte;
            }
            set
            {
                this._nombreReporte = value;
                RaisePropertyChange("NombreReporte");
            }
        }

        public System.Nullable<System.DateTime> FechaInicio
        {
            get
            {
                return this._fechaInicio;
            }
            set
            {
                this._fechaInicio = value;
                RaisePropertyChange("FechaInicio");
            }
        }

        public System.Nullable<System.DateTime> FechaFin
        {
            get
            {
                return this._fechaFin;
            }
            set
            {
                this._fechaFin = value;
                RaisePropertyChange("FechaFin");
            }
        }

        public int Contenido
        {
            get
            {
                return this._contenido;
            }
            set
            {
                this._contenido = value;
                RaisePropertyChange("Contenido");
            }
        }

        public int Orden
        {
            get
            {
                return this._orden;
            }
            set
            {
                this._orden = value;
                RaisePropertyChange("Orden");
            }
        }

        public int OrdenadoPor1
        {
            get
            {
                return this._ordenadoPor1;
            }
            set
            {
                this._ordenadoPor1 = value;
                RaisePropertyChange("OrdenadoPor1");
            }
        }

        public int OrdenadoPor2
        {
            get
            {
                return this._ordenadoPor2;
            }
            set
            {
                this._ordenadoPor2 = value;
                RaisePropertyChange("OrdenadoPor2");
            }
        }

        public bool SoloConExistencia
        {
            get
            {
                return this._soloConExistencia;
            }
            set
            {
                this._soloConExistencia = value;
                RaisePropertyChange("SoloConExistencia");
            }
        }

        public bool SoloAplicadas
        {
            get
            {
                return this._soloAplicadas;
            }
            set
            {
                this._soloAplicadas = value;
                RaisePropertyChange("SoloAplicadas");
            }
        }

        public bool SaltoEmpresa
        {
            get
            {
                return this._saltoEmpresa;
            }
            set
            {
                this._saltoEmpresa = value;
                RaisePropertyChange("SaltoEmpresa");
            }
        }

        public bool SaltoSucursal
        {
            get
            {
                return this._saltoSucursal;
            }
            set
            {
                this._saltoSucursal = value;
                RaisePropertyChange("SaltoSucursal");
            }
        }

        public bool TodosLosArticulos
        {
            get
            {
                return this._todosLosArticulos;
            }
            set
            {
                this._todosLosArticulos = value;
                RaisePropertyChange("TodosLosArticulos");
            }
        }

        public bool SoloNegativos
        {
            get
            {
                return this._soloNegativos;
            }
            set
            {
                this._soloNegativos = value;
                RaisePropertyChange("SoloNegativos");
            }
        }

        public bool EnCeros
        {
            get
            {
                return this._enCeros;
            }
            set
            {
                this._enCeros = value;
                RaisePropertyChange("EnCeros");
            }
        }

        public string Empresa
        {
            get
            {
                return this._empresa;
            }
            set
            {
                this._empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public string Sucursal
        {
            get
            {
                return this._sucursal;
            }
            set
            {
                this._sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public string CostoIndirecto
        {
            get
            {
                return this._costoIndirecto;
            }
            set
            {
                this._costoIndirecto = value;
                RaisePropertyChange("CostoIndirecto");
            }
        }

        public string NumeroMovimiento
        {
            get
            {
                return this._numeroMovimiento;
            }
            set
            {
                this._numeroMovimiento = value;
                RaisePropertyChange("NumeroMovimiento");
            }
        }

        public string Banco
        {
            get
            {
                return this._banco;
            }
            set
            {
                this._banco = value;
                RaisePropertyChange("Banco");
            }
        }

        public string NumeroCheque
        {
            get
            {
                return this._numeroCheque;
            }
            set
            {
                this._numeroCheque = value;
                RaisePropertyChange("NumeroCheque");
            }
        }

        public string TipoProducto
        {
            get
            {
                return this._tipoProducto;
            }
            set
            {
                this._tipoProducto = value;
                RaisePropertyChange("TipoProducto");
            }
        }

        public string Ubicacion
        {
            get
            {
                return this._ubicacion;
            }
            set
            {
                this._ubicacion = value;
                RaisePropertyChange("Ubicacion");
            }
        }

        public string Proveedor
        {
            get
            {
                return this._proveedor;
            }
            set
            {
                this._proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }
    }
    
    
    public class GenerarXMLReporteAuxiliarFolios : PropertyChange
    {
        private int _empresa;
        
        private int _sucursal;
        
        private int _anio;
        
        private int _mes;
        
        private string _tipoSolicitud;
        
        private string _numeroOrden;
        
        private string _numeroTramite;

        public GenerarXMLReporteAuxiliarFolios()
        {
        }

        public int Empresa
        {
            get
            {
                return this._empresa;
            }
            set
            {
                this._empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public int Sucursal
        {
            get
            {
                return this._sucursal;
            }
            set
            {
                this._sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public int Anio
        {
            get
            {
                return this._anio;
            }
            set
            {
                this._anio = value;
                RaisePropertyChange("Anio");
            }
        }

        public int Mes
        {
            get
            {
                return this._mes;
            }
            set
            {
                this._mes = value;
                RaisePropertyChange("Mes");
            }
        }

        public string TipoSolicitud
        {
            get
            {
                return this._tipoSolicitud;
            }
            set
            {
                this._tipoSolicitud = value;
                RaisePropertyChange("TipoSolicitud");
            }
        }

        public string NumeroOrden
        {
            get
            {
                return this._numeroOrden;
            }
            set
            {
                this._numeroOrden = value;
                RaisePropertyChange("NumeroOrden");
            }
        }

        public string NumeroTramite
        {
            get
            {
                return this._numeroTramite;
            }
            set
            {
                this._numeroTramite = value;
                RaisePropertyChange("NumeroTramite");
            }
        }
    }
    
    
    public class ListaGenerarXMLReporteAuxiliarFolios : System.Collections.ObjectModel.ObservableCollection<GenerarXMLReporteAuxiliarFolios>
    {
        public ListaGenerarXMLReporteAuxiliarFolios()
        {
        }
    }
    
    
    public class GenerarXMLAuxiliarCuenta : PropertyChange
    {
        private int _empresa;
        
        private int _sucursal;
        
        private int _anio;
        
        private int _mes;
        
        private string _tipoSolicitud;
        
        private string _numeroOrden;
        
        private string _numeroTramite;

        public GenerarXMLAuxiliarCuenta()
        {
        }

        public int Empresa
        {
            get
            {
                return this._empresa;
            }
            set
            {
                this._empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public int Sucursal
        {
            get
            {
                return this._sucursal;
            }
            set
            {
                this._sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public int Anio
        {
            get
            {
                return this._anio;
            }
            set
            {
                this._anio = value;
                RaisePropertyChange("Anio");
            }
        }

        public int Mes
        {
            get
            {
                return this._mes;
            }
            set
            {
                this._mes = value;
                RaisePropertyChange("Mes");
            }
        }

        public string TipoSolicitud
        {
            get
            {
                return this._tipoSolicitud;
            }
            set
            {
                this._tipoSolicitud = value;
                RaisePropertyChange("TipoSolicitud");
            }
        }

        public string NumeroOrden
        {
            get
            {
                return this._numeroOrden;
            }
            set
            {
                this._numeroOrden = value;
                RaisePropertyChange("NumeroOrden");
            }
        }

        public string NumeroTramite
        {
            get
            {
                return this._numeroTramite;
            }
            set
            {
                this._numeroTramite = value;
                RaisePropertyChange("NumeroTramite");
            }
        }
    }
    
    
    public class ListaGenerarXMLAuxiliarCuenta : System.Collections.ObjectModel.ObservableCollection<GenerarXMLAuxiliarCuenta>
    {
        public ListaGenerarXMLAuxiliarCuenta()
        {
        }
    }
    
    
    public class TipoCheque : PropertyChange
    {
        private int _id;
        
        private int _clave;
        
        private string _nombre;
        
        private CuentaDeCuentaPorPagar _cxp;
        
        private ConceptoCargoAbonoCuentaPorPagar _conceptoCXP;
        
        private string _codigoContable;
        
        private string _centroCosto;

        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                this._clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get
            {
                return this._nombre;
            }
            set
            {
                this._nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public CuentaDeCuentaPorPagar Cxp
        {
            get
            {
                return this._cxp;
            }
            set
            {
                this._cxp = value;
                RaisePropertyChange("Cxp");
            }
        }

        public ConceptoCargoAbonoCuentaPorPagar ConceptoCXP
        {
            get
            {
                return this._conceptoCXP;
            }
            set
            {
                this._conceptoCXP = value;
                RaisePropertyChange("ConceptoCXP");
            }
        }

        public string CodigoContable
        {
            get
            {
                return this._codigoContable;
            }
            set
            {
                this._codigoContable = value;
                RaisePropertyChange("CodigoContable");
            }
        }

        public string CentroCosto
        {
            get
            {
                return this._centroCosto;
            }
            set
            {
                this._centroCosto = value;
                RaisePropertyChange("CentroCosto");
            }
        }

        public TipoCheque()
        {
        }

        public TipoCheque(int id)
        {
            this.Id = id;
        }
    }
    
    
    public class ListaTipoCheque : System.Collections.ObjectModel.ObservableCollection<TipoCheque>
    {
        public ListaTipoCheque()
        {
        }
    }

    
    public class TipoProveedorTipo : PropertyChange
    {
        private int _id;

        private int _clave;

        private string _nombre;

        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                this._clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get
            {
                return this._nombre;
            }
            set
            {
                this._nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public TipoProveedorTipo()
        {
        }
        public TipoProveedorTipo(int id)
        {
            this.Id = id;
        }

    }

    
    public class ListaTipoProveedorTipo : System.Collections.ObjectModel.ObservableCollection<TipoProveedorTipo>
    {
        public ListaTipoProveedorTipo()
        {
        }
    }


    
    public class RelacionXMLFacturaProveedor : PropertyChange
    {
        private long _id;
        
        private string _serieFolio;
        
        private System.DateTime _fecha;
        
        private decimal _importe;
        
        private string _facturaProveedor;

        public RelacionXMLFacturaProveedor()
        {
        }

        public long Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
        }

        public string SerieFolio
        {
            get
            {
                return this._serieFolio;
            }
            set
            {
                this._serieFolio = value;
                RaisePropertyChange("SerieFolio");
            }
        }

        public System.DateTime Fecha
        {
            get
            {
                return this._fecha;
            }
            set
            {
                this._fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        public string FechaRender
        {
            get
            {
                return Fecha.ToString("dd/MM/yyyy");
            }
            set
            { }
        }

        public decimal Importe
        {
            get
            {
                return this._importe;
            }
            set
            {
                this._importe = value;
                RaisePropertyChange("Importe");
            }
        }

        public string ImporteRender
        {
            get
            {
                return  Importe.ToString("#,##0.00");
            }
            set
            { }
        }


        public string FacturaProveedor
        {
            get
            {
                return this._facturaProveedor;
            }
            set
            {
                this._facturaProveedor = value;
                RaisePropertyChange("FacturaProveedor");
            }
        }
    }
    
    
    public class ListaRelacionXMLFacturaProveedor : System.Collections.ObjectModel.ObservableCollection<RelacionXMLFacturaProveedor>
    {
        public ListaRelacionXMLFacturaProveedor()
        {
        }
    } 

    
    public class PeriodoRepiteServicioVehiculo
    {
        private int _id;

        private int _clave;

        private string _nombre;

        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        public int Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                this._clave = value;
            }
        }

        public string Nombre
        {
            get
            {
                return this._nombre;
            }
            set
            {
                this._nombre = value;
            }
        }

        public PeriodoRepiteServicioVehiculo()
        {
        }

    }

    
    public class ListaPeriodoRepiteServicioVehiculo : System.Collections.ObjectModel.ObservableCollection<PeriodoRepiteServicioVehiculo>
    {
        public ListaPeriodoRepiteServicioVehiculo()
        {
        }
    } 
    
    
    public class GenerarNotaCreditoUI : PropertyChange
    {
        private int _empresaId;
        
        private int _sucursalId;
        
        private int _comprobanteId;
        
        private int _serieId;
        
        private int _cuentaVentaId;
        
        private long _articuloId;
        
        private string _articuloClave;

        private VentaPago _ventaPago;

        public GenerarNotaCreditoUI()
        {
        }

        public int EmpresaId
        {
            get
            {
                return this._empresaId;
            }
            set
            {
                this._empresaId = value;
                RaisePropertyChange("EmpresaId");
            }
        }

        public int SucursalId
        {
            get
            {
                return this._sucursalId;
            }
            set
            {
                this._sucursalId = value;
                RaisePropertyChange("SucursalId");
            }
        }

        public int ComprobanteId
        {
            get
            {
                return this._comprobanteId;
            }
            set
            {
                this._comprobanteId = value;
                RaisePropertyChange("ComprobanteId");
            }
        }

        public int SerieId
        {
            get
            {
                return this._serieId;
            }
            set
            {
                this._serieId = value;
                RaisePropertyChange("SerieId");
            }
        }

        public int CuentaVentaId
        {
            get
            {
                return this._cuentaVentaId;
            }
            set
            {
                this._cuentaVentaId = value;
                RaisePropertyChange("CuentaVentaId");
            }
        }

        public long ArticuloId
        {
            get
            {
                return this._articuloId;
            }
            set
            {
                this._articuloId = value;
                RaisePropertyChange("ArticuloId");
            }
        }

        public string ArticuloClave
        {
            get
            {
                return this._articuloClave;
            }
            set
            {
                this._articuloClave = value;
                RaisePropertyChange("ArticuloClave");
            }
        }

        public VentaPago VentaPago
        {
            get
            {
                return this._ventaPago;
            }
            set
            {
                this._ventaPago = value;
            }
        }
    }
    
    
    public class ListaGenerarNotaCreditoUI : System.Collections.ObjectModel.ObservableCollection<GenerarNotaCreditoUI>
    {
        public ListaGenerarNotaCreditoUI()
        {
        }
    }
    
    
    public class CuentaContableOperacionAdicional : PropertyChange
    {
        private int _id;
        
        private int _clave;
        
        private string _nombre;

        public CuentaContableOperacionAdicional()
        {
        }

        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                this._clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get
            {
                return this._nombre;
            }
            set
            {
                this._nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
    }
    
    
    public class ListaCuentaContableOperacionAdicional : System.Collections.ObjectModel.ObservableCollection<CuentaContableOperacionAdicional>
    {
        public ListaCuentaContableOperacionAdicional()
        {
        }
    }
    
    
    public class TipoPredefinidoArticulo : PropertyChange
    {
        private int _id;
        
        private int _clave;
        
        private string _nombre;

        public TipoPredefinidoArticulo()
        {
        }

        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                this._clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get
            {
                return this._nombre;
            }
            set
            {
                this._nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
    }
    
    
    public class ListaTipoPredefinidoArticulo : System.Collections.ObjectModel.ObservableCollection<TipoPredefinidoArticulo>
    {
        public ListaTipoPredefinidoArticulo()
        {
        }
    }
    
    
    public class TipoCajaChicaDetalleSubTipoConcepto : PropertyChange
    {
        private int _id;
        
        private int _clave;
        
        private string _nombre;
        
        private TipoCajaChicaDetalleSubTipo _tipoCajaChicaDetalleSubTipo;

        public TipoCajaChicaDetalleSubTipoConcepto()
        {
        }

        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                this._clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get
            {
                return this._nombre;
            }
            set
            {
                this._nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public TipoCajaChicaDetalleSubTipo TipoCajaChicaDetalleSubTipo
        {
            get
            {
                return this._tipoCajaChicaDetalleSubTipo;
            }
            set
            {
                this._tipoCajaChicaDetalleSubTipo = value;
                RaisePropertyChange("TipoCajaChicaDetalleSubTipo");
            }
        }
    }
    
    
    public class ListaTipoCajaChicaDetalleSubTipoConcepto : System.Collections.ObjectModel.ObservableCollection<TipoCajaChicaDetalleSubTipoConcepto>
    {
        public ListaTipoCajaChicaDetalleSubTipoConcepto()
        {
        }
    }
        
    
    public class TipoBeneficioPuntos : PropertyChange
    {
        private int _id;
        
        private int _clave;
        
        private string _nombre;

        public TipoBeneficioPuntos()
        {
        }

        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                this._clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get
            {
                return this._nombre;
            }
            set
            {
                this._nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
    }
    
    
    public class ListaTipoBeneficioPuntos : System.Collections.ObjectModel.ObservableCollection<TipoBeneficioPuntos>
    {
        public ListaTipoBeneficioPuntos()
        {
        }
    }
    
    
    public class TerminoInternacionalComercio
    {
        private int _id;
        
        private int _clave;
        
        private string _claveTermino;
        
        private string _nombre;

        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        public int Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                this._clave = value;
            }
        }

        public string ClaveTermino
        {
            get
            {
                return this._claveTermino;
            }
            set
            {
                this._claveTermino = value;
            }
        }

        public string Nombre
        {
            get
            {
                return this._nombre;
            }
            set
            {
                this._nombre = value;
            }
        }
        public TerminoInternacionalComercio()
        {
        }
    }
    
    
    public class ListaTemrinoInternacionalComercio : System.Collections.ObjectModel.ObservableCollection<TerminoInternacionalComercio>
    {
        public ListaTemrinoInternacionalComercio()
        {
        }
    }
    
    
    public class SubDivisionComercioExterior
    {
        private int _id;
        
        private int _clave;
        
        private string _nombre;

        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        public int Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                this._clave = value;
            }
        }

        public string Nombre
        {
            get
            {
                return this._nombre;
            }
            set
            {
                this._nombre = value;
            }
        }
        public SubDivisionComercioExterior()
        {
        }
    }
    
    
    public class ListaSubDivisionComercioExterior : System.Collections.ObjectModel.ObservableCollection<SubDivisionComercioExterior>
    {
        public ListaSubDivisionComercioExterior()
        {
        }
    }
    
    
    public class CorteCajaFacturasCreditos : PropertyChange
    {
        private int _id;
        
        private CorteCajaGeneral _corteCaja;
        
        private string _factura;
        
        private decimal _efectivoCheque;
        
        private decimal _tarjeta;

        private decimal _transferencia;

        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
        }

        public CorteCajaGeneral CorteCaja
        {
            get
            {
                return this._corteCaja;
            }
            set
            {
                this._corteCaja = value;
                RaisePropertyChange("CorteCaja");
            }
        }

        public string Factura
        {
            get
            {
                return this._factura;
            }
            set
            {
                this._factura = value;
                RaisePropertyChange("Factura");
            }
        }

        public decimal EfectivoCheque
        {
            get
            {
                return this._efectivoCheque;
            }
            set
            {
                this._efectivoCheque = value;
                RaisePropertyChange("EfectivoCheque");
            }
        }

        public decimal Tarjeta
        {
            get
            {
                return this._tarjeta;
            }
            set
            {
                this._tarjeta = value;
                RaisePropertyChange("Tarjeta");
            }
        }

        public decimal Transferencia
        {
            get
            {
                return this._transferencia;
            }
            set
            {
                this._transferencia = value;
                RaisePropertyChange("Transferencia");
            }
        }
        public CorteCajaFacturasCreditos()
        {
        }
    }

    
    public class ListaCorteCajaFacturasCreditos : System.Collections.ObjectModel.ObservableCollection<CorteCajaFacturasCreditos>
    {
        public ListaCorteCajaFacturasCreditos()
        {
        }
    }
    
    
    public class TipoSocDistrDiv : PropertyChange
    {
        private int _id;

        private string _clave;

        private string _nombre;
        public TipoSocDistrDiv()
        {
        }

        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
        }

        public string Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                this._clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get
            {
                return this._nombre;
            }
            set
            {
                this._nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
    }

    
    public class ListaTipoSocDistrDiv : System.Collections.ObjectModel.ObservableCollection<TipoSocDistrDiv>
    {
        public ListaTipoSocDistrDiv()
        {
        }
    }
    
    
    public class RetencionReceptor : PropertyChange
    {
        private int _id;
        
        private string _nacionalidad;
        
        private RetencionNacional _nacional;
        
        private RetencionExtranjero _extranjero;

        public RetencionReceptor()
        {
        }

        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
        }

        public string Nacionalidad
        {
            get
            {
                return this._nacionalidad;
            }
            set
            {
                this._nacionalidad = value;
                RaisePropertyChange("Nacionalidad");
            }
        }

        public RetencionNacional Nacional
        {
            get
            {
                return this._nacional;
            }
            set
            {
                this._nacional = value;
                RaisePropertyChange("Nacional");
            }
        }

        public RetencionExtranjero Extranjero
        {
            get
            {
                return this._extranjero;
            }
            set
            {
                this._extranjero = value;
                RaisePropertyChange("Extranjero");
            }
        }
    }
    
    
    public class ListaRetencionReceptor : System.Collections.ObjectModel.ObservableCollection<RetencionReceptor>
    {
        public ListaRetencionReceptor()
        {
        }
    }
    
    
    public class RetencionEmisor : PropertyChange
    {
        private int _id;
        
        private string _rFCEmisor;
        
        private string _nomDenRazSocE;

        private string _cURPE;

        public RetencionEmisor()
        {
        }

        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
        }

        public string RFCEmisor
        {
            get
            {
                return this._rFCEmisor;
            }
            set
            {
                this._rFCEmisor = value;
                RaisePropertyChange("RFCEmisor");
            }
        }

        public string NomDenRazSocE
        {
            get
            {
                return this._nomDenRazSocE;
            }
            set
            {
                this._nomDenRazSocE = value;
                RaisePropertyChange("NomDenRazSocE");
            }
        }

        public string CURPE
        {
            get
            {
                return this._cURPE;
            }
            set
            {
                this._cURPE = value;
                RaisePropertyChange("CURPE");
            }
        }
    }
    
    
    public class ListaRetencionEmisor : System.Collections.ObjectModel.ObservableCollection<RetencionEmisor>
    {
        public ListaRetencionEmisor()
        {
        }
    }


    
    public class ContraRecibo : PropertyChange
    {
        private long _id;
        
        private EmpresaDTO _empresa;
        
        private SucursalDTO _sucursal;
        
        private long _clave;
        
        private ProveedorDTO _proveedor;
        
        private System.DateTime _fecha;
        
        private ListaContraReciboDetalle _detalle;

        public long Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
        }

        public EmpresaDTO Empresa
        {
            get
            {
                return this._empresa;
            }
            set
            {
                this._empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public SucursalDTO Sucursal
        {
            get
            {
                return this._sucursal;
            }
            set
            {
                this._sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public long Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                this._clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public ProveedorDTO Proveedor
        {
            get
            {
                return this._proveedor;
            }
            set
            {
                this._proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }

        public System.DateTime Fecha
        {
            get
            {
                return this._fecha;
            }
            set
            {
                this._fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        public ListaContraReciboDetalle Detalle
        {
            get
            {
                return this._detalle;
            }
            set
            {
                this._detalle = value;
            }
        }

        public ContraRecibo()
        {
        }
    }
    
    
    public class ListaContraRecibo : System.Collections.ObjectModel.ObservableCollection<ContraRecibo>
    {
        public ListaContraRecibo()
        {
        }
    }
}
