/*
 * Defines the data objects that screens of this UI bind to: sale cancellation rows, purchase
 * voucher types, discount and exchange types, system tables, invoice receivers, inventory accounts
 * and the parameters of a stock report, each paired with a named ObservableCollection subclass for
 * lists. Most classes derive from PropertyChange and share one pattern: a private backing field
 * plus a property whose setter stores the value and then calls RaisePropertyChange with the
 * property's own name. VentaCancelacion, Receptor and TipoComprobanteCompraDTO use plain
 * properties and raise nothing. No class here loads or saves data. Callers fill the objects and
 * collections; the only logic is the formatting in the Render getters, Receptor's address
 * delegation and the nested objects CuentaInventario creates in its constructors.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.ObjectModel;
using BravoLio.Silverlight;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.Collections.Generic;

using System.Collections.ObjectModel;
using System.Collections.ObjectModel;
using System.Collections.ObjectModel;
using System.Collections.ObjectModel;
using System.Collections.ObjectModel;
using System.Collections.ObjectModel;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Flat record for one cancellation row: the voucher's keys, amount and dates, who requested it
    /// and when, the effect, the reasons and the UUID. It has plain auto-properties and no change
    /// notification, so a value assigned after a view has read it is not pushed to that view.
    /// </summary>
    public class VentaCancelacion
    {
        /// <summary>
        /// Leaves every property at its default: strings null, numbers zero and dates
        /// DateTime.MinValue, which the Render getters print as 01/01/0001 when the culture's date
        /// separator is a slash.
        /// </summary>
        public VentaCancelacion()
        {
            
        }
        /// <summary>
        /// Id is Int64, as are Folio and FolioCopia; the other numeric identifiers below are Int32.
        /// </summary>
        public Int64 Id { get; set; }

        /// <summary>
        /// This group holds display text: keys, the voucher type name and a combined SerieFolio
        /// string. The numeric Id, Serie and Folio group further down holds separate parts. Nothing
        /// in the class keeps the two groups consistent, so whoever fills the object must set both.
        /// </summary>
        public string EmpresaClave { get; set; }
        public string SucursalClave { get; set; }
        public string TipoComprobante { get; set; }
        public string SerieFolio { get; set; }
        public DateTime FechaEmision { get; set; }
        /// <summary>
        /// Stored unformatted as decimal; TotalComprobanteRender is the formatted view of it.
        /// </summary>
        public Decimal TotalComprobante { get; set; }
        public string UsuarioSolicita { get; set; }
        public DateTime FechaUsuarioSolicita { get; set; }
        public DateTime FechaCancelacion { get; set; }
        public string Efecto { get; set; }
        public string Motivo { get; set; }
        public string UUID { get; set; }


        /// <summary>
        /// These numeric fields are independent values with no link to the text fields above, and
        /// all start at zero.
        /// </summary>
        public int EmpresaId { get; set; }
        public int SucursalId { get; set; }
        public int TipoComprobanteId { get; set; }
        public string Serie { get; set; }
        public Int64 Folio { get; set; }
        public int TipoDeTipoComprobante { get; set; }
        /// <summary>
        /// Fields ending in Copia form a second set of branch, type, serie and folio values beside
        /// the first. Assigning one set never changes the other.
        /// </summary>
        public int SucursalCopiaId { get; set; }
        public int TipoComprobanteCopiaId { get; set; }
        public string SerieCopia { get; set; }
        public Int64 FolioCopia { get; set; }
        public int TipoDeTipoComprobanteCopia { get; set; }


        /// <summary>
        /// Both are free strings that may be null; the class neither checks nor formats them.
        /// </summary>
        public string MotivoSAT { get; set; }
        public string FolioSustitucion { get; set; }

        /// <summary>
        /// Each Render getter builds a new string from its underlying value on every read and
        /// caches nothing. Because the class raises no notification, a view bound to a Render
        /// property does not refresh when the source date or total changes.
        /// </summary>
        public string FechaCancelacionRender
        {
            // Custom format dd/MM/yyyy puts the day first with two digits, then a two-digit month
            // and a four-digit year. For example, day 5 and month 3 print as 05/03 followed by the
            // year. The slash is replaced by the current culture's date separator.
            get { return FechaCancelacion.ToString("dd/MM/yyyy"); }
        }

        public string FechaEmisionRender
        {
            // Same format as FechaCancelacionRender, applied to the emission date.
            get { return FechaEmision.ToString("dd/MM/yyyy"); }
        }

        public string TotalComprobanteRender
        {
            // The pattern #,##0.00 groups thousands and always shows two decimals. For example,
            // 1234567.891 prints as 1,234,567.89, 0 prints as 0.00 and -5 prints as -5.00. The
            // group and decimal marks come from the current culture.
            get { return TotalComprobante.ToString("#,##0.00"); }
        }

        /// <summary>
        /// These three getters return fixed text that is the same for every row and ignores the
        /// record's state, so any column bound to them shows that same caption on each row.
        /// </summary>
        public string Cancelar { get { return "Cancelar"; } }
        public string Imprimir { get { return "Imprimir"; } }
        public string Rechazar { get { return "Rechazar"; } }


        public string FechaUsuarioSolicitaRender
        {
            // Same dd/MM/yyyy formatting as the other date Render getters, applied to the request
            // date.
            get { return FechaUsuarioSolicita.ToString("dd/MM/yyyy"); }
        }




    }

    /// <summary>
    /// The list classes in this file are named, non-generic subclasses of ObservableCollection.
    /// Each has only a parameterless constructor and no members of its own, so all behavior comes
    /// from the base class, which raises CollectionChanged on Add, Remove, Clear and similar calls.
    /// </summary>
    public class ListaDivisionComprobante : ObservableCollection<DivisionComprobante>
    {
        public ListaDivisionComprobante()
        { }

    }

    /// <summary>
    /// The collection reports added and removed VentaCancelacion rows. Edits to a row's properties
    /// are not reported, because VentaCancelacion raises no change notification.
    /// </summary>
    public class ListaVentaCancelacion : ObservableCollection<VentaCancelacion>
    {
        public ListaVentaCancelacion()
        { }

    }

    public class ListaVentaRemisionada : ObservableCollection<VentaRemisionada>
    {
        public ListaVentaRemisionada()
        { }

    }

    public class ListaComplementoPagoVenta : ObservableCollection<ComplementoPagoVenta>
    {
        public ListaComplementoPagoVenta()
        { }

    }

    public class ListaConsultaGenericaBasica : ObservableCollection<ConsultaGenericaBasica>
    {
        public ListaConsultaGenericaBasica()
        { }

    }

    public class ListaFacturaComplementoPagoManual : ObservableCollection<FacturaComplementoPagoManual>
    {
        public ListaFacturaComplementoPagoManual()
        { }

    }

    public class ListaFacturaParcial : ObservableCollection<FacturaParcial>
    {
        public ListaFacturaParcial()
        { }

    }

    public class ListaAnticipoRelacionado : ObservableCollection<AnticipoRelacionado>
    {
        public ListaAnticipoRelacionado()
        { }

    }

    public class ListaAnticiposConSaldo : ObservableCollection<AnticiposConSaldo>
    {
        public ListaAnticiposConSaldo()
        { }

    }

    public class ListaVentaAgrupada : ObservableCollection<VentaAgrupada>
    {
        public ListaVentaAgrupada()
        { }

    }

    public class ListaComplementoPagoDetalle : ObservableCollection<ComplementoPagoDetalle>
    {
        public ListaComplementoPagoDetalle()
        { }

    }

    public class ListaVentaCfdiRelacionado : ObservableCollection<VentaCfdiRelacionado>
    {
        public ListaVentaCfdiRelacionado()
        { }

    }

    public class ListaVentaRelacionada : ObservableCollection<VentaRelacionada>
    {
        public ListaVentaRelacionada()
        { }

    }

    public class ListaEstadoOrdenDeServicio : ObservableCollection<EstadoOrdenDeServicio>
    {
        public ListaEstadoOrdenDeServicio()
        { }

    }

    public class ListaVentaNotaCredito : ObservableCollection<VentaNotaCredito>
    {
        public ListaVentaNotaCredito()
        { }

    }

    public class ListaVentaNotaCreditoDetalle : ObservableCollection<VentaNotaCreditoDetalle>
    {
        public ListaVentaNotaCreditoDetalle()
        { }

    }



    /// <summary>
    /// Small catalog entry with Id, Clave and Nombre in which each setter notifies its change.
    /// TipoCambioExt below has the same shape.
    /// </summary>
    public class TipoDescuento : PropertyChange
    {

        #region private //campos
        private Int32 _id;
        private Int32 _clave;
        private String _nombre;

        #endregion //campos


        #region Propiedades
        /// <summary>
        /// Id is the only property of this class marked DataMember; Clave and Nombre are not.
        /// </summary>
        [DataMember]
        public Int32 Id
        {
            get { return _id; }
            // The setter stores and notifies unconditionally, so assigning the value already held
            // still raises a change for Id. Listeners must tolerate repeated notifications.
            set
            {
                _id = value;
                // The string passed to RaisePropertyChange must match the property name exactly.
                // If the property is renamed without updating this string, listeners keep waiting
                // on the old name.
                RaisePropertyChange("Id");
            }
        }



        public Int32 Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }



        public String Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }




        #endregion  //Propiedades


        #region constructors
        /// <summary>
        /// Leaves Id and Clave at 0 and Nombre null.
        /// </summary>
        public TipoDescuento()
        {
        }

        /// <summary>
        /// Sets Id through the property rather than the field, so a change for Id is raised during
        /// construction, before any outside listener can have subscribed.
        /// </summary>
        public TipoDescuento(int id)
        {
            this.Id = id;
        }

        #endregion  //constructors

    }



    /// <summary>
    /// Settings for one purchase voucher type: linked objects for inventory, payables, treasury,
    /// policy type and currency, plus Boolean switches and free-text values. Every reference
    /// property starts null, because neither constructor creates them, unlike CuentaInventario.
    /// Code that reads a member such as CuentaInventario.Id must therefore check for null first.
    /// </summary>
    public class TipoComprobanteCompra : PropertyChange
    {

        #region private //campos
        private Int32 _id;
        private Int32 _clave;
        private String _nombre;
        private String _imprimir;
        /// <summary>
        /// Each field in this block is exposed by exactly one notifying property, and within this
        /// class it changes only through that property's setter.
        /// </summary>
        private ComprobanteTipoCompra _tipo;
        private EfectoCFD _efecto;
        private CuentaInventario _cuentaInventario;
        private ConceptoEntradaSalida _conceptoInventario;
        private CuentaDeCuentaPorPagar _cxp;
        private ConceptoCargoAbonoCuentaPorPagar _conceptoCXP;
        private TipoPoliza _tipoPoliza;
        private Moneda _moneda;
        /// <summary>
        /// Besides ConceptoCXP, three more fields share the type ConceptoCargoAbonoCuentaPorPagar.
        /// They are separate slots, and setting one never changes the others.
        /// </summary>
        private ConceptoCargoAbonoCuentaPorPagar _contraMovimientoCuentaXPagarPagoContado;
        private CuentaDeCuentaPorPagar _cuentaAnticipoProveedor;
        private ConceptoCargoAbonoCuentaPorPagar _conceptoAnticipoProveedor;
        private ConceptoCargoAbonoCuentaPorPagar _contraMovimientoCuentaXPagarPagoAnticipado;
        private CuentaTesoreriaNivel _cuentaTesoreria;
        private ConceptoIngresoEgresoTesoreria _conceptoTesoreria;
        private CuentaInventario _contracuentaInventario;
        private ConceptoEntradaSalida _conceptoContracuentaInventario;
        private InformacionGenerica _informacionGenerica;
        private Boolean _afectaListaDePrecio;
        private Boolean _generaCarteraCargoExtra;
        private Boolean _asignarDatosBancarioProv;
        private Boolean _datosVehiculoObligatorio;
        /// <summary>
        /// ComprobantesCopiar, TiposAsignadosPorTCCompra and MensajeAlNoCopiarUnComprobante are
        /// plain strings. This class never parses or validates them, so their format is set
        /// entirely by the code that writes and reads them.
        /// </summary>
        private String _comprobantesCopiar;
        private Boolean _seUsaraParaValeCombustible;
        private Boolean _soloGeneraCarteraCargoExtra;
        private Boolean _alertarAlNoCopiarUnComprobante;
        private String _mensajeAlNoCopiarUnComprobante;
        private Boolean _manejaOrigenDestino;
        private string _tiposAsignadosPorTCCompra;
        private Boolean _copiarUsuarioFechaAutoriza;
        private Boolean _modificaSoloUsuarioElabora;
        private Boolean _forzarCuentaInventariodeTiposComprobante;
        #endregion //campos

        /// <summary>
        /// These three properties sit outside the Propiedades region but use the same
        /// store-then-notify setter as the rest.
        /// </summary>
        public Boolean ForzarCuentaInventariodeTiposComprobante
        {
            get { return _forzarCuentaInventariodeTiposComprobante; }
            set
            {
                _forzarCuentaInventariodeTiposComprobante = value;
                RaisePropertyChange("ForzarCuentaInventariodeTiposComprobante");
            }
        }

        public Boolean ModificaSoloUsuarioElabora
        {
            get { return _modificaSoloUsuarioElabora; }
            set
            {
                _modificaSoloUsuarioElabora = value;
                RaisePropertyChange("ModificaSoloUsuarioElabora");
            }
        }              

        public Boolean CopiarUsuarioFechaAutoriza
        {
            get { return _copiarUsuarioFechaAutoriza; }
            set
            {
                _copiarUsuarioFechaAutoriza = value;
                RaisePropertyChange("CopiarUsuarioFechaAutoriza");
            }
        }        

        #region Propiedades
        public Int32 Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }



        public Int32 Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public Boolean ManejaOrigenDestino
        {
            get { return _manejaOrigenDestino; }
            set
            {
                _manejaOrigenDestino = value;
                RaisePropertyChange("ManejaOrigenDestino");
            }
        }



        public String Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public String Imprimir
        {
            get { return _imprimir; }
            set
            {
                _imprimir = value;
                RaisePropertyChange("Imprimir");
            }
        }

        /// <summary>
        /// The flag and MensajeAlNoCopiarUnComprobante are stored independently; nothing here
        /// requires a message when the flag is true.
        /// </summary>
        public Boolean AlertarAlNoCopiarUnComprobante
        {
            get { return _alertarAlNoCopiarUnComprobante; }
            set
            {
                _alertarAlNoCopiarUnComprobante = value;
                RaisePropertyChange("AlertarAlNoCopiarUnComprobante");
            }
        }

        
        public String MensajeAlNoCopiarUnComprobante
        {
            get { return _mensajeAlNoCopiarUnComprobante; }
            set
            {
                _mensajeAlNoCopiarUnComprobante = value;
                RaisePropertyChange("MensajeAlNoCopiarUnComprobante");
            }
        }

        public ComprobanteTipoCompra Tipo
        {
            get { return _tipo; }
            set
            {
                _tipo = value;
                RaisePropertyChange("Tipo");
            }
        }



        public EfectoCFD Efecto
        {
            get { return _efecto; }
            set
            {
                _efecto = value;
                RaisePropertyChange("Efecto");
            }
        }



        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set
            {
                _cuentaInventario = value;
                RaisePropertyChange("CuentaInventario");
            }
        }

        public ConceptoEntradaSalida ConceptoInventario
        {
            get { return _conceptoInventario; }
            set
            {
                _conceptoInventario = value;
                RaisePropertyChange("ConceptoInventario");
            }
        }



        /// <summary>
        /// CXP and ConceptoCXP each notify only their own name, so a listener that depends on both
        /// must react to either one.
        /// </summary>
        public CuentaDeCuentaPorPagar CXP
        {
            get { return _cxp; }
            set
            {
                _cxp = value;
                RaisePropertyChange("CXP");
            }
        }



        public ConceptoCargoAbonoCuentaPorPagar ConceptoCXP
        {
            get { return _conceptoCXP; }
            set
            {
                _conceptoCXP = value;
                RaisePropertyChange("ConceptoCXP");
            }
        }


        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }

        /// <summary>
        /// TipoPoliza and Moneda are plain object references that start null, and no default is
        /// supplied.
        /// </summary>
        public TipoPoliza TipoPoliza
        {
            get { return _tipoPoliza; }
            set
            {
                _tipoPoliza = value;
                RaisePropertyChange("TipoPoliza");
            }
        }

        public CuentaTesoreriaNivel CuentaTesoreria
        {
            get { return _cuentaTesoreria; }
            set
            {
                _cuentaTesoreria = value;
                RaisePropertyChange("CuentaTesoreria");
            }
        }

        public ConceptoIngresoEgresoTesoreria ConceptoTesoreria
        {
            get { return _conceptoTesoreria; }
            set
            {
                _conceptoTesoreria = value;
                RaisePropertyChange("ConceptoTesoreria");
            }
        }



        public ConceptoCargoAbonoCuentaPorPagar ContraMovimientoCuentaXPagarPagoContado
        {
            get { return _contraMovimientoCuentaXPagarPagoContado; }
            set
            {
                _contraMovimientoCuentaXPagarPagoContado = value;
                RaisePropertyChange("ContraMovimientoCuentaXPagarPagoContado");
            }
        }

        public CuentaDeCuentaPorPagar CuentaAnticipoProveedor
        {
            get { return _cuentaAnticipoProveedor; }
            set
            {
                _cuentaAnticipoProveedor = value;
                RaisePropertyChange("CuentaAnticipoProveedor");
            }
        }

        public ConceptoCargoAbonoCuentaPorPagar ConceptoAnticipoProveedor
        {
            get { return _conceptoAnticipoProveedor; }
            set
            {
                _conceptoAnticipoProveedor = value;
                RaisePropertyChange("ConceptoAnticipoProveedor");
            }
        }

        public ConceptoCargoAbonoCuentaPorPagar ContraMovimientoCuentaXPagarPagoAnticipado
        {
            get { return _contraMovimientoCuentaXPagarPagoAnticipado; }
            set
            {
                _contraMovimientoCuentaXPagarPagoAnticipado = value;
                RaisePropertyChange("ContraMovimientoCuentaXPagarPagoAnticipado");
            }
        }



        public CuentaInventario ContracuentaInventario
        {
            get { return _contracuentaInventario; }
            set
            {
                _contracuentaInventario = value;
                RaisePropertyChange("ContracuentaInventario");
            }
        }

        public ConceptoEntradaSalida ConceptoContracuentaInventario
        {
            get { return _conceptoContracuentaInventario; }
            set
            {
                _conceptoContracuentaInventario = value;
                RaisePropertyChange("ConceptoContracuentaInventario");
            }
        }



        /// <summary>
        /// Unlike in CuentaInventario, InformacionGenerica here is not created in the constructor
        /// and stays null until assigned.
        /// </summary>
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set
            {
                _informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
        }

        public Boolean AfectaListaDePrecio
        {
            get { return _afectaListaDePrecio; }
            set
            {
                _afectaListaDePrecio = value;
                RaisePropertyChange("AfectaListaDePrecio");
            }
        }

        /// <summary>
        /// GeneraCarteraCargoExtra and SoloGeneraCarteraCargoExtra are independent flags. The class
        /// does not stop both from being true, or both false, at the same time.
        /// </summary>
        public Boolean GeneraCarteraCargoExtra
        {
            get { return _generaCarteraCargoExtra; }
            set
            {
                _generaCarteraCargoExtra = value;
                RaisePropertyChange("GeneraCarteraCargoExtra");
            }
        }

        public Boolean AsignarDatosBancarioProv
        {
            get { return _asignarDatosBancarioProv; }
            set
            {
                _asignarDatosBancarioProv = value;
                RaisePropertyChange("AsignarDatosBancarioProv");
            }
        }

        public Boolean DatosVehiculoObligatorio
        {
            get { return _datosVehiculoObligatorio; }
            set
            {
                _datosVehiculoObligatorio = value;
                RaisePropertyChange("DatosVehiculoObligatorio");
            }
        }

        public String ComprobantesCopiar
        {
            get { return _comprobantesCopiar; }
            set
            {
                _comprobantesCopiar = value;
                RaisePropertyChange("ComprobantesCopiar");
            }
        }

        public String TiposAsignadosPorTCCompra
        {
            get { return _tiposAsignadosPorTCCompra; }
            set
            {
                _tiposAsignadosPorTCCompra = value;
                RaisePropertyChange("TiposAsignadosPorTCCompra");
            }
        }


        public Boolean SoloGeneraCarteraCargoExtra
        {
            get { return _soloGeneraCarteraCargoExtra; }
            set
            {
                _soloGeneraCarteraCargoExtra = value;
                RaisePropertyChange("SoloGeneraCarteraCargoExtra");
            }
        }

        public Boolean SeUsaraParaValeCombustible
        {
            get { return _seUsaraParaValeCombustible; }
            set
            {
                _seUsaraParaValeCombustible = value;
                RaisePropertyChange("SeUsaraParaValeCombustible");
            }
        }
        #endregion  //Propiedades


        #region constructors
        /// <summary>
        /// Leaves all references null, all flags false, Id and Clave at 0 and all strings null.
        /// </summary>
        public TipoComprobanteCompra()
        {
        }

        /// <summary>
        /// Sets Id through the property, so a change for Id is raised during construction.
        /// </summary>
        public TipoComprobanteCompra(int id)
        {
            this.Id = id;
        }

        #endregion  //constructors

    }

    /// <summary>
    /// Reduced form of TipoComprobanteCompra with five of its values. It does not derive from
    /// PropertyChange, and its setters only store the value. Nothing here converts between the two
    /// classes, so callers copy the values across one by one.
    /// </summary>
    public class TipoComprobanteCompraDTO
    {

        #region private //campos
        private Int32 _id;
        private Int32 _clave;
        private String _nombre;
        private ComprobanteTipoCompra _tipo;
        private Boolean _seUsaraParaValeCombustible;
        #endregion //campos

        #region Propiedades
        /// <summary>
        /// Id is the only property of this class marked DataMember.
        /// </summary>
        [DataMember]
        public Int32 Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }

        public Int32 Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
            }
        }



        public String Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
            }
        }

        /// <summary>
        /// Holds the same ComprobanteTipoCompra type as TipoComprobanteCompra.Tipo; assigning one
        /// object to both makes them share a single instance.
        /// </summary>
        public ComprobanteTipoCompra Tipo
        {
            get { return _tipo; }
            set
            {
                _tipo = value;
            }
        }

        public Boolean SeUsaraParaValeCombustible
        {
            get { return _seUsaraParaValeCombustible; }
            set
            {
                _seUsaraParaValeCombustible = value;
            }
        }
        #endregion  //Propiedades
    }

    /// <summary>
    /// Each TipoComprobanteCompra raises its own property notifications, but the collection itself
    /// reports only adds, removes, moves and replacements, not edits inside an item.
    /// </summary>
    public class ListaTipoComprobanteCompra : ObservableCollection<TipoComprobanteCompra>
    {
        public ListaTipoComprobanteCompra()
        { }

    }
    /// <summary>
    /// Same Id, Clave and Nombre pattern as TipoDescuento, but with no DataMember attribute.
    /// </summary>
    public class TipoCambioExt : PropertyChange
    {

        #region private //campos
        private Int32 _id;
        private Int32 _clave;
        private String _nombre;

        #endregion //campos


        #region Propiedades
        public Int32 Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }



        public Int32 Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }



        public String Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }




        #endregion  //Propiedades


        #region constructors
        public TipoCambioExt()
        {
        }

        public TipoCambioExt(int id)
        {
            this.Id = id;
        }

        #endregion  //constructors

    }

    /// <summary>
    /// A named entry whose whole content is a single string in ContenidoTabla, which the class
    /// stores without interpreting. It has only a parameterless constructor, so Id starts at 0.
    /// </summary>
    public class TablaSistema : PropertyChange
    {

        #region private //campos
        private Int32 _id;
        private String _nombre;
        private String _contenidoTabla;

        #endregion //campos


        #region Propiedades
        public Int32 Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }



        public String Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }



        /// <summary>
        /// Accepts any text, including null or empty, and returns exactly what was stored.
        /// </summary>
        public String ContenidoTabla
        {
            get { return _contenidoTabla; }
            set
            {
                _contenidoTabla = value;
                RaisePropertyChange("ContenidoTabla");
            }
        }




        #endregion  //Propiedades


        #region constructors
        public TablaSistema()
        {
        }

        #endregion  //constructors

    }

    public class ListaTablaSistema : ObservableCollection<TablaSistema>
    {
        public ListaTablaSistema()
        { }

    }

    /// <summary>
    /// Receptor data held in plain properties with no change notification; Domicilio starts null.
    /// </summary>
    public class Receptor
    {
        #region campos privados
        private String _rfc;
        private String _nombre;
        private t_Ubicacion _domicilio;
        #endregion

        #region propiedades
        public String Rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }

        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public t_Ubicacion Domicilio
        {
            get { return _domicilio; }
            set { _domicilio = value; }
        }

        /// <summary>
        /// Delegates to Domicilio on every read and keeps no copy, so a later change to the address
        /// object shows on the next read. Domicilio must be set first, because a null Domicilio
        /// makes this getter throw NullReferenceException.
        /// </summary>
        public String DireccionFormatoReporte
        {
            get { 
                
                    return Domicilio.DireccionFormatoReporte;
                
                
            }
        }
        #endregion
    }

    /// <summary>
    /// Because Receptor raises no notifications, this collection reports only adds and removes; an
    /// edited Receptor is not reported.
    /// </summary>
    public class ListaReceptor : ObservableCollection<Receptor>
    {
        public ListaReceptor()
        { }

    }

    /// <summary>
    /// Inventory account settings with notifying properties. Its constructors create three nested
    /// objects, so TipoCuentaInventario, TipoCostoVenta and InformacionGenerica are not null right
    /// after construction. UsuarioResponsable gets no default.
    /// </summary>
    public class CuentaInventario : PropertyChange
    {

        #region private //campos
        private Int32 _id;
        private Int32 _clave;
        private String _nombre;
        private Boolean _restarExistencias;
        private TipoCuentaInventario _tipoCuentaInventario;
        private TipoCostoVenta _tipoCostoVenta;
        private InformacionGenerica _informacionGenerica;
        /// <summary>
        /// Stored as a bare Int32 and marked DataMember; this class gives its values no meaning.
        /// </summary>
        private Int32 _tipoOrigenDestino;
        /// <summary>
        /// Both account fields are plain strings that are stored as given, with no format check.
        /// </summary>
        private String _cuentaContableAjustes;
        private String _cuentaContable;
        /// <summary>
        /// Neither constructor fills this field, so it is null until assigned.
        /// </summary>
        private UsuarioDTO _usuarioResponsable;
        #endregion //campos

        #region Propiedades
        public Int32 Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }



        public Int32 Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }



        public String Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }



        public Boolean RestarExistencias
        {
            get { return _restarExistencias; }
            set
            {
                _restarExistencias = value;
                RaisePropertyChange("RestarExistencias");
            }
        }



        public TipoCuentaInventario TipoCuentaInventario
        {
            get { return _tipoCuentaInventario; }
            set
            {
                _tipoCuentaInventario = value;
                RaisePropertyChange("TipoCuentaInventario");
            }
        }



        public TipoCostoVenta TipoCostoVenta
        {
            get { return _tipoCostoVenta; }
            set
            {
                _tipoCostoVenta = value;
                RaisePropertyChange("TipoCostoVenta");
            }
        }



        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set
            {
                _informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
        }


        public String CuentaContableAjustes
        {
            get { return _cuentaContableAjustes; }
            set
            {
                _cuentaContableAjustes = value;
                RaisePropertyChange("CuentaContableAjustes");
            }
        }

        public String CuentaContable
        {
            get { return _cuentaContable; }
            set
            {
                _cuentaContable = value;
                RaisePropertyChange("CuentaContable");
            }
        }


        /// <summary>
        /// Among this class's properties, only TipoOrigenDestino is marked DataMember.
        /// </summary>
        [DataMember]
        public Int32 TipoOrigenDestino
        {
            get { return _tipoOrigenDestino; }
            set
            {
                _tipoOrigenDestino = value;
                RaisePropertyChange("TipoOrigenDestino");
            }
        }

        public UsuarioDTO UsuarioResponsable
        {
            get { return _usuarioResponsable; }
            set
            {
                _usuarioResponsable = value;
                RaisePropertyChange("UsuarioResponsable");
            }
        }
        #endregion  //Propiedades


        #region constructors
        /// <summary>
        /// In a new instance each nested field is still null, so every guard passes and assigns a
        /// new, empty object. Each assignment goes through its setter, so three change
        /// notifications fire during construction, in the order TipoCuentaInventario,
        /// TipoCostoVenta, InformacionGenerica.
        /// </summary>
        public CuentaInventario()
        {
            if (this.TipoCuentaInventario == null)
            {
                this.TipoCuentaInventario = new TipoCuentaInventario();
            }

            if (this.TipoCostoVenta == null)
            {
                this.TipoCostoVenta = new TipoCostoVenta();
            }

            if (this.InformacionGenerica == null)
            {
                this.InformacionGenerica = new InformacionGenerica();
            }

        }

        /// <summary>
        /// Does the same as the parameterless constructor but sets Id first, so Id's notification
        /// comes before the three for the nested objects. The setup is written out in both
        /// constructors, so any new default must be added to each of them.
        /// </summary>
        public CuentaInventario(int id)
        {
            this.Id = id;
            if (this.TipoCuentaInventario == null)
            {
                this.TipoCuentaInventario = new TipoCuentaInventario();
            }

            if (this.TipoCostoVenta == null)
            {
                this.TipoCostoVenta = new TipoCostoVenta();
            }

            if (this.InformacionGenerica == null)
            {
                this.InformacionGenerica = new InformacionGenerica();
            }

        }

        #endregion  //constructors

    }

    /// <summary>
    /// Items are CuentaInventario objects with their nested defaults already created, but the
    /// collection does not relay changes made inside an item.
    /// </summary>
    public class ListaCuentaInventario : ObservableCollection<CuentaInventario>
    {
        public ListaCuentaInventario()
        { }

    }

    /// <summary>
    /// Lighter form of CuentaInventario with Id, Clave, Nombre and UsuarioResponsable. Unlike
    /// TipoComprobanteCompraDTO it notifies on every set. It creates no nested objects, so
    /// UsuarioResponsable starts null.
    /// </summary>
    public class CuentaInventarioDTO : PropertyChange
    {

        #region private //campos
        private Int32 _id;
        private Int32 _clave;
        private String _nombre;
        private UsuarioDTO _usuarioResponsable;
        #endregion //campos

        #region Propiedades
        public Int32 Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }



        public Int32 Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }



        public String Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public UsuarioDTO UsuarioResponsable
        {
            get { return _usuarioResponsable; }
            set
            {
                _usuarioResponsable = value;
                RaisePropertyChange("UsuarioResponsable");
            }
        }
        #endregion  //Propiedades


        #region constructors
        public CuentaInventarioDTO()
        {
        }

        /// <summary>
        /// Sets Id through the property, so a change for Id is raised during construction.
        /// </summary>
        public CuentaInventarioDTO(int id)
        {
            this.Id = id;
        }

        #endregion  //constructors

    }

    /// <summary>
    /// Parameter holder for a stock verification report: a report name, an optional date range,
    /// integer choices for content and ordering, Boolean switches and text filters. It validates
    /// nothing. Either date may be null or the two may be reversed, and switches such as
    /// SoloNegativos, SoloConExistencia and EnCeros are independent and can be set together.
    /// </summary>
    public class rptVerificadordeExistencias : PropertyChange
    {
        #region Private
        private Int32 _ordenadoEspecial;
        private String _nombreReporte;
        /// <summary>
        /// Nullable dates start as null, so a range open at one or both ends stays distinguishable
        /// from a set date.
        /// </summary>
        private DateTime? _fechaInicio;
        private DateTime? _fechaFin;
        /// <summary>
        /// These integer choices start at 0; this class defines no meaning for any of their values.
        /// </summary>
        private Int32 _contenido;
        private Int32 _orden;
        private Int32 _ordenadoPor1;
        private Int32 _ordenadoPor2;
        private Boolean _saltoEmpresa;
        private Boolean _saltoSucursal;
        private Boolean _consolidadoSucursalColumna;
        private Boolean _todosLosArticulos;
        private Boolean _soloNegativos;
        private Boolean _soloConExistencia;
        private Boolean _enCeros;
        private Boolean _costoUltimaCompra;
        private Boolean _recortarNombre;
        private Boolean _extenderNombre;
        private Boolean _mostrarUnidadAdicional;
        private Boolean _existenicasResguardosDisponibles;
        /// <summary>
        /// The text filters start null, and the class does not separate null from an empty string.
        /// </summary>
        private string _empresa;
        private string _sucursal;
        private string _cuentaInventario;
        /// <summary>
        /// The field is named _lineaFiltro, while the property and its notification use
        /// LineasFiltro. The list starts null.
        /// </summary>
        private List<string> _lineaFiltro;
        private string _linea;
        private string _subLinea;
        private string _articulo;
        private string _categorias;
        private string _proveedor;
        private string _articuloNombre;
        #endregion

        #region Constructors
        /// <summary>
        /// Calls the base constructor explicitly; nothing else runs, so every value starts at its
        /// type's default.
        /// </summary>
        public rptVerificadordeExistencias() : base()
	    {
	 
	    }
        #endregion

        #region Propiedades
        public Int32 OrdenadoEspecial
        {
            get { return _ordenadoEspecial; }
            set
            {
                _ordenadoEspecial = value;
                RaisePropertyChange("OrdenadoEspecial");
            }
        }

        public String NombreReporte
        {
            get { return _nombreReporte; }
            set
            {
                _nombreReporte = value;
                RaisePropertyChange("NombreReporte");
            }
        }

        public DateTime? FechaInicio
        {
            get { return _fechaInicio; }
            set
            {
                _fechaInicio = value;
                RaisePropertyChange("FechaInicio");
            }
        }

        public DateTime? FechaFin
        {
            get { return _fechaFin; }
            set
            {
                _fechaFin = value;
                RaisePropertyChange("FechaFin");
            }
        }

        public Int32 Contenido
        {
            get { return _contenido; }
            set
            {
                _contenido = value;
                RaisePropertyChange("Contenido");
            }
        }

        public Int32 Orden
        {
            get { return _orden; }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }

        public Int32 OrdenadoPor1
        {
            get { return _ordenadoPor1; }
            set
            {
                _ordenadoPor1 = value;
                RaisePropertyChange("OrdenadoPor1");
            }
        }

        public Int32 OrdenadoPor2
        {
            get { return _ordenadoPor2; }
            set
            {
                _ordenadoPor2 = value;
                RaisePropertyChange("OrdenadoPor2");
            }
        }

        public Boolean SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set
            {
                _saltoEmpresa = value;
                RaisePropertyChange("SaltoEmpresa");
            }
        }

        public Boolean SaltoSucursal
        {
            get { return _saltoSucursal; }
            set
            {
                _saltoSucursal = value;
                RaisePropertyChange("SaltoSucursal");
            }
        }

        public Boolean ConsolidadoSucursalColumna
        {
            get { return _consolidadoSucursalColumna; }
            set
            {
                _consolidadoSucursalColumna = value;
                RaisePropertyChange("ConsolidadoSucursalColumna");
            }
        }

        public Boolean TodosLosArticulos
        {
            get { return _todosLosArticulos; }
            set
            {
                _todosLosArticulos = value;
                RaisePropertyChange("TodosLosArticulos");
            }
        }

        public Boolean SoloNegativos
        {
            get { return _soloNegativos; }
            set
            {
                _soloNegativos = value;
                RaisePropertyChange("SoloNegativos");
            }
        }

        public Boolean SoloConExistencia
        {
            get { return _soloConExistencia; }
            set
            {
                _soloConExistencia = value;
                RaisePropertyChange("SoloConExistencia");
            }
        }

        public Boolean EnCeros
        {
            get { return _enCeros; }
            set
            {
                _enCeros = value;
                RaisePropertyChange("EnCeros");
            }
        }

        public Boolean CostoUltimaCompra
        {
            get { return _costoUltimaCompra; }
            set
            {
                _costoUltimaCompra = value;
                RaisePropertyChange("CostoUltimaCompra");
            }
        }

        public Boolean RecortarNombre
        {
            get { return _recortarNombre; }
            set
            {
                _recortarNombre = value;
                RaisePropertyChange("RecortarNombre");
            }
        }

        public Boolean ExtenderNombre
        {
            get { return _extenderNombre; }
            set
            {
                _extenderNombre = value;
                RaisePropertyChange("ExtenderNombre");
            }
        }

        public Boolean MostrarUnidadAdicional
        {
            get { return _mostrarUnidadAdicional; }
            set
            {
                _mostrarUnidadAdicional = value;
                RaisePropertyChange("MostrarUnidadAdicional");
            }
        }

        /// <summary>
        /// Bindings must use this exact spelling, ExistenicasResguardosDisponibles, which the
        /// notification string also uses.
        /// </summary>
        public Boolean ExistenicasResguardosDisponibles
        {
            get { return _existenicasResguardosDisponibles; }
            set
            {
                _existenicasResguardosDisponibles = value;
                RaisePropertyChange("ExistenicasResguardosDisponibles");
            }
        }

        public string Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public string Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public string CuentaInventario
        {
            get { return _cuentaInventario; }
            set
            {
                _cuentaInventario = value;
                RaisePropertyChange("CuentaInventario");
            }
        }

        /// <summary>
        /// The setter stores the caller's list reference without copying it. Later Add or Remove
        /// calls on that list change what this object holds but raise no PropertyChange; only
        /// assigning a new list notifies.
        /// </summary>
        public List<string> LineasFiltro
        {
            get { return _lineaFiltro; }
            set
            {
                _lineaFiltro = value;
                RaisePropertyChange("LineasFiltro");
            }
        }

        public string Linea
        {
            get { return _linea; }
            set
            {
                _linea = value;
                RaisePropertyChange("Linea");
            }
        }

        public string SubLinea
        {
            get { return _subLinea; }
            set
            {
                _subLinea = value;
                RaisePropertyChange("SubLinea");
            }
        }

        public string Articulo
        {
            get { return _articulo; }
            set
            {
                _articulo = value;
                RaisePropertyChange("Articulo");
            }
        }

        public string Categorias
        {
            get { return _categorias; }
            set
            {
                _categorias = value;
                RaisePropertyChange("Categorias");
            }
        }

        public string Proveedor
        {
            get { return _proveedor; }
            set
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }

        public string ArticuloNombre
        {
            get { return _articuloNombre; }
            set
            {
                _articuloNombre = value;
                RaisePropertyChange("ArticuloNombre");
            }
        }
        #endregion //propiedades
    }

    /// <summary>
    /// Holds report parameter sets; the collection reports adds and removes, while each item
    /// notifies its own property changes.
    /// </summary>
    public class ListarptVerificadordeExistencias : ObservableCollection<rptVerificadordeExistencias>
    {
        public ListarptVerificadordeExistencias()
        { }
    }

}
