/*
 * Holds bindable data objects for a user interface. A shared base class implements
 * INotifyPropertyChanged, and each entity class derives from it so that every property setter
 * stores its value and then raises an event carrying that property's name. Most entities also have
 * a matching ObservableCollection subclass, so a bound list reports items being added and removed,
 * while each item reports its own edits. A few read-only properties build display text from stored
 * fields instead of keeping their own value. The constructors decide which references start filled
 * in and which stay null, so objects built different ways do not start the same.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Base class for every notifying entity here. Subclasses call RaisePropertyChange from their
    /// setters so that bound views read the named property again.
    /// </summary>
    public class PropertyChange : System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Stays null until a handler subscribes. RaisePropertyChange tests it first, so raising an
        /// event with no listeners, as happens inside constructors, does nothing.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Passes this object as sender and the given name unchanged. The string must match the
        /// property's exact spelling, or a binding that listens for that property never sees the
        /// change. Nothing compares the old and new values, so listeners get an event on every
        /// assignment, even when the value did not change.
        /// </summary>
        public void RaisePropertyChange(string Propiedad)
        {
            // Without this test, invoking an event that has no handlers would throw a
            // NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Propiedad));
            }
        }
    }

    /// <summary>
    /// Row item with Id, Clave, Nombre and Tipo. Each setter stores the value and then notifies
    /// under its own name.
    /// </summary>
    public class TotalReporte : PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private int _clave;
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        private int _tipo;
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; RaisePropertyChange("Tipo"); }
        }
        /// <summary>
        /// Leaves every field at its default: Id, Clave and Tipo at 0, and Nombre null.
        /// </summary>
        public TotalReporte()
        {

        }

        /// <summary>
        /// Writes the backing fields directly, so no change events fire. Tipo is not a parameter
        /// and stays 0 until it is set through its property.
        /// </summary>
        public TotalReporte(int id, int clave, string nombre)
        {
            this._id = id;
            this._clave = clave;
            this._nombre = nombre;
        }
    }

    /// <summary>
    /// Collection of TotalReporte. As an ObservableCollection it raises collection-changed events
    /// on add, remove and clear, separate from the property events of each item.
    /// </summary>
    public class ListaTotalReporte : ObservableCollection<TotalReporte>
    {
        public ListaTotalReporte()
            : base()
        {

        }
    }
    /// <summary>
    /// Carries the fields of a poliza type plus two derived text properties. ClasePoliza is a
    /// reference that stays null until it is assigned, because no constructor creates it.
    /// </summary>
    public class TipoPoliza : PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        private string _clave;
        public string Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        /// <summary>
        /// Has no backing field and is rebuilt on each read from the Clave property and the _nombre
        /// field. For example, Clave "D" and Nombre "Diario" give "D Diario". A null part is
        /// treated as empty by string concatenation, so a null Nombre gives "D " and a null Clave
        /// gives " Diario".
        /// </summary>
        public string ClaveNombre
        {
            get { return this.Clave + " " + this._nombre; }
        }

        /// <summary>
        /// Numeric code that IniciaNumeracionCompleta turns into text. Only the values 1 and 2 have
        /// a label there.
        /// </summary>
        private int _iniciaNumeracion;
        public int IniciaNumeracion
        {
            get { return _iniciaNumeracion; }
            set
            {
                _iniciaNumeracion = value;
                RaisePropertyChange("IniciaNumeracion");
            }
        }

        /// <summary>
        /// Maps IniciaNumeracion to a label. 1 gives "Mes", 2 gives "Año", and any other value,
        /// including the default 0 or a negative number, gives an empty string.
        /// </summary>
        public string IniciaNumeracionCompleta
        {
            get
            {
                if (_iniciaNumeracion == 1)
                {
                    return "Mes";
                }
                else
                {
                    if (_iniciaNumeracion == 2)
                    {
                        return "Año";
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            // The assigned value is discarded, because there is no field to store it in. The
            // setter only raises a change event, so the text always follows IniciaNumeracion.
            set
            {



                RaisePropertyChange("IniciaNumeracionCompleta");
            }
        }


        private string _observaciones;
        public string Observaciones
        {
            get { return _observaciones; }
            set
            {
                _observaciones = value;
                RaisePropertyChange("Observaciones");
            }
        }

        /// <summary>
        /// Holds a reference to a shared ClasePoliza object. The event raised here reports only
        /// that the reference was replaced, not edits made inside that object.
        /// </summary>
        private ClasePoliza _clasePoliza;
        public ClasePoliza ClasePoliza
        {
            get { return _clasePoliza; }
            set
            {
                _clasePoliza = value;
                RaisePropertyChange("ClasePoliza");
            }
        }

        private bool _ocultar;
        public bool Ocultar
        {
            get { return _ocultar; }
            set
            {
                _ocultar = value;
                RaisePropertyChange("Ocultar");
            }
        }

        /// <summary>
        /// Plain integer ordering key with no range check. Nothing in this class sorts by it.
        /// </summary>
        private int _ordenPresentarCombo;
        public int OrdenPresentarCombo
        {
            get { return _ordenPresentarCombo; }
            set { _ordenPresentarCombo = value; RaisePropertyChange("OrdenPresentarCombo"); }
        }


    }

    /// <summary>
    /// Collection of TipoPoliza with the same add and remove notifications as the other list types.
    /// </summary>
    public class ListaTipoPoliza : ObservableCollection<TipoPoliza>
    {
        public ListaTipoPoliza()
            : base()
        {

        }
    }

    /// <summary>
    /// Has the same Id, Clave, Nombre, IniciaNumeracion, Observaciones and OrdenPresentarCombo as
    /// TipoPoliza, and still notifies. It has no ClasePoliza, Ocultar or derived text properties,
    /// so code that copies between the two types must fill those separately.
    /// </summary>
    public class TipoPolizaDTO : PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private string _clave;
        public string Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        private int _iniciaNumeracion;
        public int IniciaNumeracion
        {
            get { return _iniciaNumeracion; }
            set { _iniciaNumeracion = value; RaisePropertyChange("IniciaNumeracion"); }
        }

        private string _observaciones;
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; RaisePropertyChange("Observaciones"); }
        }

        private int _ordenPresentarCombo;
        public int OrdenPresentarCombo
        {
            get { return _ordenPresentarCombo; }
            set { _ordenPresentarCombo = value; RaisePropertyChange("OrdenPresentarCombo"); }
        }


    }

        /// <summary>
        /// Collection of TipoPolizaDTO.
        /// </summary>
        public class ListaTipoPolizaDTO : ObservableCollection<TipoPolizaDTO>
    {
        public ListaTipoPolizaDTO()
            : base()
        {

        }
    }
    /// <summary>
    /// Settings for one sales voucher type: references to accounts, concepts, a document type, an
    /// effect and a TipoPoliza, plus flags, counts, company and branch ids and series strings.
    /// Every reference-typed member starts null, except InformacionGenerica, which only the
    /// parameterless constructor creates.
    /// </summary>
    public class TipoComprobanteVenta : PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private int _clave;
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        /// <summary>
        /// Integer with no range check, so zero and negative values are accepted as they are.
        /// </summary>
        private int _horasVigencia;
        public int HorasVigencia
        {
            get { return _horasVigencia; }
            set { _horasVigencia = value; RaisePropertyChange("HorasVigencia"); }
        }

        /// <summary>
        /// Held as a string, not a flag, so callers compare its text rather than testing true or
        /// false.
        /// </summary>
        private string _Imprimir;
        public string Imprimir
        {
            get { return _Imprimir; }
            set { _Imprimir = value; RaisePropertyChange("Imprimir"); }
        }


        /// <summary>
        /// TipoDocumento and EfectoCFD are separate references. Setting one does not touch the
        /// other.
        /// </summary>
        private TipoDocumento _tipo;
        public TipoDocumento Tipo
        {
            get { return _tipo; }
            set { _tipo = value; RaisePropertyChange("Tipo"); }
        }

        private EfectoCFD _efecto;
        public EfectoCFD Efecto
        {
            get { return _efecto; }
            set { _efecto = value; RaisePropertyChange("Efecto"); }
        }


        /// <summary>
        /// First of three inventory account and concept pairs. The others are
        /// ContracuentaInventario with ConceptoContracuentaInventario, and
        /// SegundaContraCuentaInventario with SegundoContraConceptoInventario. Each property
        /// notifies only under its own name.
        /// </summary>
        private CuentaInventario _cuentaInventario;
        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; RaisePropertyChange("CuentaInventario"); }
        }

        private ConceptoEntradaSalida _conceptoInventario;
        public ConceptoEntradaSalida ConceptoInventario
        {
            get { return _conceptoInventario; }
            set { _conceptoInventario = value; RaisePropertyChange("ConceptoInventario"); }
        }

        /// <summary>
        /// Receivable account used with ConceptoxCobrar. CuentaAnticipoCliente and
        /// ConceptoAnticipoCliente form a second pair of the same two types.
        /// </summary>
        private CuentaDeCuentaPorCobrar _cuentaxCobrar;
        public CuentaDeCuentaPorCobrar CuentaxCobrar
        {
            get { return _cuentaxCobrar; }
            set { _cuentaxCobrar = value; RaisePropertyChange("CuentaxCobrar"); }
        }

        private ConceptoCargoAbonoCuentaPorCobrar _conceptoxCobrar;
        public ConceptoCargoAbonoCuentaPorCobrar ConceptoxCobrar
        {
            get { return _conceptoxCobrar; }
            set { _conceptoxCobrar = value; RaisePropertyChange("ConceptoxCobrar"); }
        }

        /// <summary>
        /// Shares a TipoPoliza instance. This event fires only when the reference is replaced.
        /// Edits to the TipoPoliza's own properties are reported by that object.
        /// </summary>
        private TipoPoliza _tipoPoliza;
        public TipoPoliza TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; RaisePropertyChange("TipoPoliza"); }
        }


        private CuentaTesoreriaNivel _cuentaTesoreria;
        public CuentaTesoreriaNivel CuentaTesoreria
        {
            get { return _cuentaTesoreria; }
            set { _cuentaTesoreria = value; RaisePropertyChange("CuentaTesoreria"); }
        }

        private ConceptoIngresoEgresoTesoreria _conceptoTesoreria;
        public ConceptoIngresoEgresoTesoreria ConceptoTesoreria
        {
            get { return _conceptoTesoreria; }
            set { _conceptoTesoreria = value; RaisePropertyChange("ConceptoTesoreria"); }
        }

        /// <summary>
        /// Four properties in this class share the type ConceptoCargoAbonoCuentaPorCobrar. The
        /// compiler cannot catch an assignment to the wrong one, so each must be set by its exact
        /// name.
        /// </summary>
        private ConceptoCargoAbonoCuentaPorCobrar _contraMovimientoCuentaXCobrarPagoContado;
        public ConceptoCargoAbonoCuentaPorCobrar ContraMovimientoCuentaXCobrarPagoContado
        {
            get { return _contraMovimientoCuentaXCobrarPagoContado; }
            set { _contraMovimientoCuentaXCobrarPagoContado = value; RaisePropertyChange("ContraMovimientoCuentaXCobrarPagoContado"); }
        }


        private CuentaDeCuentaPorCobrar _cuentaAnticipoCliente;
        public CuentaDeCuentaPorCobrar CuentaAnticipoCliente
        {
            get { return _cuentaAnticipoCliente; }
            set { _cuentaAnticipoCliente = value; RaisePropertyChange("CuentaAnticipoCliente"); }
        }


        private ConceptoCargoAbonoCuentaPorCobrar _conceptoAnticipoCliente;
        public ConceptoCargoAbonoCuentaPorCobrar ConceptoAnticipoCliente
        {
            get { return _conceptoAnticipoCliente; }
            set { _conceptoAnticipoCliente = value; RaisePropertyChange("ConceptoAnticipoCliente"); }
        }

        private ConceptoCargoAbonoCuentaPorCobrar _contraMovimientoCuentaXCobrarPagoAnticipado;
        public ConceptoCargoAbonoCuentaPorCobrar ContraMovimientoCuentaXCobrarPagoAnticipado
        {
            get { return _contraMovimientoCuentaXCobrarPagoAnticipado; }
            set { _contraMovimientoCuentaXCobrarPagoAnticipado = value; RaisePropertyChange("ContraMovimientoCuentaXCobrarPagoAnticipado"); }
        }

        private CuentaInventario _contracuentaInventario;
        public CuentaInventario ContracuentaInventario
        {
            get { return _contracuentaInventario; }
            set { _contracuentaInventario = value; RaisePropertyChange("ContracuentaInventario"); }
        }

        private ConceptoEntradaSalida _conceptoContracuentaInventario;
        public ConceptoEntradaSalida ConceptoContracuentaInventario
        {
            get { return _conceptoContracuentaInventario; }
            set { _conceptoContracuentaInventario = value; RaisePropertyChange("ConceptoContracuentaInventario"); }
        }


        /// <summary>
        /// Independent flag. Nothing in this class links it to NoEsResguardo or to the inventory
        /// references.
        /// </summary>
        private bool _enMercanciaResguardoNoEjecutarInventario;
        public bool EnMercanciaResguardoNoEjecutarInventario
        {
            get { return _enMercanciaResguardoNoEjecutarInventario; }
            set { _enMercanciaResguardoNoEjecutarInventario = value; RaisePropertyChange("EnMercanciaResguardoNoEjecutarInventario"); }
        }

        private InformacionGenerica _informacionGenerica;
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; RaisePropertyChange("InformacionGenerica"); }
        }
        /// <summary>
        /// Creates a fresh InformacionGenerica through the property setter. Its change event fires
        /// with no handler attached yet, and objects built this way can read InformacionGenerica
        /// members without a null check.
        /// </summary>
        public TipoComprobanteVenta()
        {
            if (this.InformacionGenerica == null)
            {
                this.InformacionGenerica = new InformacionGenerica();
            }
        }

        /// <summary>
        /// Sets Id through the property but does not create InformacionGenerica. Objects built with
        /// this constructor have it null, unlike the parameterless one, so it must be assigned
        /// before its members are read.
        /// </summary>
        public TipoComprobanteVenta(int id)
        {
            this.Id = id;
        }
        private bool _noEsResguardo;
        public bool NoEsResguardo
        {
            get { return _noEsResguardo; }
            set { _noEsResguardo = value; RaisePropertyChange("NoEsResguardo"); }
        }

        private CuentaInventario _segundaContraCuentaInventario;
        public CuentaInventario SegundaContraCuentaInventario
        {
            get { return _segundaContraCuentaInventario; }
            set { _segundaContraCuentaInventario = value; RaisePropertyChange("SegundaContraCuentaInventario"); }
        }

        private ConceptoEntradaSalida _segundoContraConceptoInventario;
        public ConceptoEntradaSalida SegundoContraConceptoInventario
        {
            get { return _segundoContraConceptoInventario; }
            set { _segundoContraConceptoInventario = value; RaisePropertyChange("SegundoContraConceptoInventario"); }
        }

        private bool _solicitarAtencionA;
        public bool SolicitarAtencionA
        {
            get { return _solicitarAtencionA; }
            set { _solicitarAtencionA = value; RaisePropertyChange("SolicitarAtencionA"); }
        }

        private bool _validarPrecioDescPermitido;
        public bool ValidarPrecioDescPermitido
        {
            get { return _validarPrecioDescPermitido; }
            set { _validarPrecioDescPermitido = value; RaisePropertyChange("ValidarPrecioDescPermitido"); }
        }

        /// <summary>
        /// Free text with no format enforced here. Its relation to ObligarCopiar and
        /// NoPermitirCopiarComprobantes is not expressed in this class.
        /// </summary>
        private string _comprobantesCopiar;
        public string ComprobantesCopiar
        {
            get { return _comprobantesCopiar; }
            set { _comprobantesCopiar = value; RaisePropertyChange("ComprobantesCopiar"); }
        }

        private string _textoCancelado;
        public string TextoCancelado
        {
            get { return _textoCancelado; }
            set { _textoCancelado = value; RaisePropertyChange("TextoCancelado"); }
        }


        private bool _solicitaContrasenaGrabar;
        public bool SolicitaContrasenaGrabar
        {
            get { return _solicitaContrasenaGrabar; }
            set { _solicitaContrasenaGrabar = value; RaisePropertyChange("SolicitaContrasenaGrabar"); }
        }

        private bool _obligarCopiar;
        public bool ObligarCopiar
        {
            get { return _obligarCopiar; }
            set { _obligarCopiar = value; RaisePropertyChange("ObligarCopiar"); }
        }

        private bool _noCancelarSiDocumentoCopiaVigente;
        public bool NoCancelarSiDocumentoCopiaVigente
        {
            get { return _noCancelarSiDocumentoCopiaVigente; }
            set { _noCancelarSiDocumentoCopiaVigente = value; RaisePropertyChange("NoCancelarSiDocumentoCopiaVigente"); }
        }

        private bool _confirmarSiNoCopia;
        public bool ConfirmarSiNoCopia
        {
            get { return _confirmarSiNoCopia; }
            set { _confirmarSiNoCopia = value; RaisePropertyChange("ConfirmarSiNoCopia"); }
        }

        private bool _alCancelarDejarCantidades;
        public bool AlCancelarDejarCantidades
        {
            get { return _alCancelarDejarCantidades; }
            set { _alCancelarDejarCantidades = value; RaisePropertyChange("AlCancelarDejarCantidades"); }
        }
        private bool _noCancelarConSurtidoParcialCompleto;
        public bool NoCancelarConSurtidoParcialCompleto
        {
            get { return _noCancelarConSurtidoParcialCompleto; }
            set { _noCancelarConSurtidoParcialCompleto = value; RaisePropertyChange("NoCancelarConSurtidoParcialCompleto"); }
        }

        /// <summary>
        /// ValidarDiasMedicamentoSurtido is stored separately from NumeroDiasMedicamentoSurtido.
        /// This class does not require a day count when the flag is on.
        /// </summary>
        private bool _validarDiasMedicamentoSurtido;
        public bool ValidarDiasMedicamentoSurtido
        {
            get { return _validarDiasMedicamentoSurtido; }
            set { _validarDiasMedicamentoSurtido = value; RaisePropertyChange("ValidarDiasMedicamentoSurtido"); }
        }


        /// <summary>
        /// Integer day count with no range check, so zero and negative values are kept as given.
        /// </summary>
        private int _numeroDiasMedicamentoSurtido;
        public int NumeroDiasMedicamentoSurtido
        {
            get { return _numeroDiasMedicamentoSurtido; }
            set { _numeroDiasMedicamentoSurtido = value; RaisePropertyChange("NumeroDiasMedicamentoSurtido"); }
        }


        /// <summary>
        /// Dividircomprobante and MontoDividir are stored independently. Setting the flag does not
        /// check or change the amount.
        /// </summary>
        private bool _dividircomprobante;
        public bool Dividircomprobante
        {
            get { return _dividircomprobante; }
            set { _dividircomprobante = value; RaisePropertyChange("Dividircomprobante"); }
        }


        /// <summary>
        /// Decimal amount with no validation, so zero or negative values are kept as they are.
        /// </summary>
        private decimal _montoDividir;
        public decimal MontoDividir
        {
            get { return _montoDividir; }
            set { _montoDividir = value; RaisePropertyChange("MontoDividir"); }
        }

        /// <summary>
        /// First of four Factura settings: company, branch and voucher type ids, plus a series
        /// string. The ints default to 0 and the string to null until set.
        /// </summary>
        private int _idEmpresaFactura;
        public int IdEmpresaFactura
        {
            get { return _idEmpresaFactura; }
            set { _idEmpresaFactura = value; RaisePropertyChange("IdEmpresaFactura"); }
        }

        private int _idSucursalFactura;
        public int IdSucursalFactura
        {
            get { return _idSucursalFactura; }
            set { _idSucursalFactura = value; RaisePropertyChange("IdSucursalFactura"); }
        }

        private int _idTipoComprobanteFactura;
        public int IdTipoComprobanteFactura
        {
            get { return _idTipoComprobanteFactura; }
            set { _idTipoComprobanteFactura = value; RaisePropertyChange("IdTipoComprobanteFactura"); }
        }

        private string _serieFactura;
        public string SerieFactura
        {
            get { return _serieFactura; }
            set { _serieFactura = value; RaisePropertyChange("SerieFactura"); }
        }

        /// <summary>
        /// Mirrors the Factura group for Remision, with the same defaults and no link between the
        /// two groups.
        /// </summary>
        private int _idEmpresaRemision;
        public int IdEmpresaRemision
        {
            get { return _idEmpresaRemision; }
            set { _idEmpresaRemision = value; RaisePropertyChange("IdEmpresaRemision"); }
        }

        private int _idSucursalRemision;
        public int IdSucursalRemision
        {
            get { return _idSucursalRemision; }
            set { _idSucursalRemision = value; RaisePropertyChange("IdSucursalRemision"); }
        }

        private int _idTipoComprobanteRemision;
        public int IdTipoComprobanteRemision
        {
            get { return _idTipoComprobanteRemision; }
            set { _idTipoComprobanteRemision = value; RaisePropertyChange("IdTipoComprobanteRemision"); }
        }

        private string _serieRemision;
        public string SerieRemision
        {
            get { return _serieRemision; }
            set { _serieRemision = value; RaisePropertyChange("SerieRemision"); }
        }

        private bool _noPermitirCopiarComprobantes;
        public bool NoPermitirCopiarComprobantes
        {
            get { return _noPermitirCopiarComprobantes; }
            set { _noPermitirCopiarComprobantes = value; RaisePropertyChange("NoPermitirCopiarComprobantes"); }
        }
    }


    /// <summary>
    /// Plain class that does not derive from PropertyChange, so its setters raise no events. Only
    /// Id carries a DataMember attribute.
    /// </summary>
    public class TipoComprobanteVentaDTO
    {
        private int _id;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _clave;
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }


    }


    /// <summary>
    /// Collection of TipoComprobanteVenta. Each item keeps raising its own property events while it
    /// is in the list.
    /// </summary>
    public class ListaTipoComprobanteVenta : ObservableCollection<TipoComprobanteVenta>
    {
        public ListaTipoComprobanteVenta()
            : base()
        {

        }
    }

    /// <summary>
    /// Entity with Id, Clave, Nombre, a Subrubrosubtotal reference, two flags and a derived Si/No
    /// text.
    /// </summary>
    public class Subsubrubro : PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private int _clave;
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        private Subrubrosubtotal _subrubrosubtotal;
        public Subrubrosubtotal Subrubrosubtotal
        {
            get { return _subrubrosubtotal; }
            set { _subrubrosubtotal = value; RaisePropertyChange("Subrubrosubtotal"); }
        }

        private bool _aplicaResultadoEjercicio;
        public bool AplicaResultadoEjercicio
        {
            get { return _aplicaResultadoEjercicio; }
            set { _aplicaResultadoEjercicio = value; RaisePropertyChange("AplicaResultadoEjercicio"); }
        }

        /// <summary>
        /// Returns "No" when AplicaResultadoEjercicio is false and "Si" when it is true. The empty
        /// setter discards any assigned value.
        /// </summary>
        public string AplicaResultadoEjercicioRender
        {
            get { if (this.AplicaResultadoEjercicio == false) { return "No"; } else { return "Si"; } }
            set { }
        }

        private bool _usarSaldoAlMomento;
        public bool UsarSaldoAlMomento
        {
            get { return _usarSaldoAlMomento; }
            set { _usarSaldoAlMomento = value; RaisePropertyChange("UsarSaldoAlMomento"); }
        }

        /// <summary>
        /// Creates Subrubrosubtotal on the field, bypassing the setter, so no event fires and a new
        /// Subsubrubro starts with a non-null Subrubrosubtotal.
        /// </summary>
        public Subsubrubro()
        {
            this._subrubrosubtotal = new Subrubrosubtotal();
        }
    }

    /// <summary>
    /// Collection of Subsubrubro.
    /// </summary>
    public class ListaSubsubrubro : ObservableCollection<Subsubrubro>
    {
        public ListaSubsubrubro()
            : base()
        {

        }


    }
    /// <summary>
    /// Combines report options (name, date range, content and ordering codes, poliza type, number,
    /// date and concept, file format, page-break flags) with the text fields of one voucher line in
    /// a single notifying object. No collection type is declared for it here.
    /// </summary>
    public class rptPolizadeVentas : PropertyChange
    {
        private string _nombreReporte;
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }

        /// <summary>
        /// A DateTime that has not been set reads as DateTime.MinValue, not null. FechaInicio,
        /// FechaFin and FechaPoliza start that way.
        /// </summary>
        private DateTime _fechaInicio;
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); }
        }

        private DateTime _fechaFin;
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }

        /// <summary>
        /// Contenido and the ordering properties below are plain integer codes with no range check.
        /// </summary>
        private int _contenido;
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; RaisePropertyChange("Contenido"); }
        }

        private int _orden;
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
        }

        private int _ordenadoDespuesPor1;
        public int OrdenadoDespuesPor1
        {
            get { return _ordenadoDespuesPor1; }
            set { _ordenadoDespuesPor1 = value; RaisePropertyChange("OrdenadoDespuesPor1"); }
        }

        private int _ordenadoDespuesPor2;
        public int OrdenadoDespuesPor2
        {
            get { return _ordenadoDespuesPor2; }
            set { _ordenadoDespuesPor2 = value; RaisePropertyChange("OrdenadoDespuesPor2"); }
        }

        private int _ordenadoUltimoPor;
        public int OrdenadoUltimoPor
        {
            get { return _ordenadoUltimoPor; }
            set { _ordenadoUltimoPor = value; RaisePropertyChange("OrdenadoUltimoPor"); }
        }

        /// <summary>
        /// Unlike TipoComprobanteVenta.TipoPoliza, this property is an int, not a TipoPoliza
        /// reference.
        /// </summary>
        private int _tipoPoliza;
        public int TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; RaisePropertyChange("TipoPoliza"); }
        }
        private int _numeroPoliza;
        public int NumeroPoliza
        {
            get { return _numeroPoliza; }
            set { _numeroPoliza = value; RaisePropertyChange("NumeroPoliza"); }
        }

        private DateTime _fechaPoliza;
        public DateTime FechaPoliza
        {
            get { return _fechaPoliza; }
            set { _fechaPoliza = value; RaisePropertyChange("FechaPoliza"); }
        }

        private string _conceptoGeneralPoliza;
        public string ConceptoGeneralPoliza
        {
            get { return _conceptoGeneralPoliza; }
            set { _conceptoGeneralPoliza = value; RaisePropertyChange("ConceptoGeneralPoliza"); }
        }

        private int _formatoArchivoPoliza;
        public int FormatoArchivoPoliza
        {
            get { return _formatoArchivoPoliza; }
            set { _formatoArchivoPoliza = value; RaisePropertyChange("FormatoArchivoPoliza"); }
        }

        /// <summary>
        /// SaltoEmpresa and SaltoSucursal are independent flags, both false by default.
        /// </summary>
        private bool _saltoEmpresa;
        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set { _saltoEmpresa = value; RaisePropertyChange("SaltoEmpresa"); }
        }

        private bool _saltoSucursal;
        public bool SaltoSucursal
        {
            get { return _saltoSucursal; }
            set { _saltoSucursal = value; RaisePropertyChange("SaltoSucursal"); }
        }

        //Comprobante

        private string _empresa;
        /// <summary>
        /// Company, branch, voucher type, series and folio are stored as display strings, not as
        /// ids or references.
        /// </summary>
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        private string _sucursal;
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        private string _tipoComprobante;
        public string TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; RaisePropertyChange("TipoComprobante"); }
        }

        private string _serie;
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; RaisePropertyChange("Serie"); }
        }

        private string _folio;
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }

        /// <summary>
        /// Integer status code with no range check.
        /// </summary>
        private int _estadoSAT;
        public int EstadoSAT
        {
            get { return _estadoSAT; }
            set { _estadoSAT = value; RaisePropertyChange("EstadoSAT"); }
        }

        private string _cliente;
        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; RaisePropertyChange("Cliente"); }
        }

        private string _moneda;
        public string Moneda
        {
            get { return _moneda; }
            set { _moneda = value; RaisePropertyChange("Moneda"); }
        }

        private string _asiento;
        public string Asiento
        {
            get { return _asiento; }
            set { _asiento = value; RaisePropertyChange("Asiento"); }
        }

        private string _subAsiento;
        public string SubAsiento
        {
            get { return _subAsiento; }
            set { _subAsiento = value; RaisePropertyChange("SubAsiento"); }
        }

        /// <summary>
        /// Integer code with no range check, separate from the string account fields.
        /// </summary>
        private int _tipoMovimiento;
        public int TipoMovimiento
        {
            get { return _tipoMovimiento; }
            set { _tipoMovimiento = value; RaisePropertyChange("TipoMovimiento"); }
        }

        private string _cuentaContable;
        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; RaisePropertyChange("CuentaContable"); }
        }

        private string _vendedor;
        public string Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; RaisePropertyChange("Vendedor"); }
        }

        private string _trabajador;
        public string Trabajador
        {
            get { return _trabajador; }
            set { _trabajador = value; RaisePropertyChange("Trabajador"); }
        }

        private string _articulo;
        public string Articulo
        {
            get { return _articulo; }
            set { _articulo = value; RaisePropertyChange("Articulo"); }
        }

        /// <summary>
        /// Kept as a string, so any arithmetic on it needs parsing first. The same holds for the
        /// other string fields of this row.
        /// </summary>
        private string _subtotal;
        public string Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; RaisePropertyChange("Subtotal"); }
        }

        private string _cuentaInventario;
        public string CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; RaisePropertyChange("CuentaInventario"); }
        }
    }
    /// <summary>
    /// Tax regime entry with Nombre, Clave and Id, each notifying on set.
    /// </summary>
    public class RegimenFiscal : PropertyChange
    {
        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        private int _clave;
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
    }

    /// <summary>
    /// Collection of RegimenFiscal.
    /// </summary>
    public class ListaRegimenFiscal : ObservableCollection<RegimenFiscal>
    {
        public ListaRegimenFiscal()
            : base()
        {
        }
    }
    /// <summary>
    /// Holds a profile's permissions for one menu entry: five flags, a menu id, a MenuDTO reference
    /// and a TipoPoliza reference.
    /// </summary>
    public class PerfilMenu : PropertyChange
    {
        /// <summary>
        /// The flag fields are declared together and exposed below through properties that each
        /// raise their own name.
        /// </summary>
        private bool _mantenimiento;
        private bool _eliminar;
        private bool _consulta;
        private bool _habilitado;
        private bool _oculto;

        /// <summary>
        /// Int32 is the same type as int. This id is stored independently of _menu, so setting one
        /// does not update the other.
        /// </summary>
        private Int32 _idMenu;

        private MenuDTO _menu;

        private TipoPoliza _tipoPoliza;
        public TipoPoliza TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; RaisePropertyChange("TipoPoliza"); }
        }

        public bool Habilitado
        {
            get { return _habilitado; }
            set { _habilitado = value; RaisePropertyChange("Habilitado"); }
        }

        public bool Oculto
        {
            get { return _oculto; }
            set { _oculto = value; RaisePropertyChange("Oculto"); }
        }

        public bool Mantenimiento
        {
            get { return _mantenimiento; }
            set { _mantenimiento = value; RaisePropertyChange("Mantenimiento"); }
        }

        public bool Eliminar
        {
            get { return _eliminar; }
            set { _eliminar = value; RaisePropertyChange("Eliminar"); }
        }

        public MenuDTO Menu
        {
            get { return _menu; }
            set { _menu = value; RaisePropertyChange("Menu"); }
        }

        public bool Consulta
        {
            get { return _consulta; }
            set { _consulta = value; RaisePropertyChange("Consulta"); }
        }

        public Int32 IdMenu
        {
            get { return _idMenu; }
            set { _idMenu = value; RaisePropertyChange("IdMenu"); }
        }

        /// <summary>
        /// Creates an empty MenuDTO through the setter, so a profile entry built this way can read
        /// Menu without a null check. TipoPoliza stays null.
        /// </summary>
        public PerfilMenu()
        {
            if (this.Menu == null)
            {
                this.Menu = new MenuDTO();
            }
        }

        /// <summary>
        /// Writes all fields directly, so no change events fire, and IdMenu takes the value of id.
        /// Menu and TipoPoliza are not created and stay null, unlike with the parameterless
        /// constructor.
        /// </summary>
        public PerfilMenu(Int32 id, bool mantenimiento, bool consulta, bool habilitado, bool oculto, bool eliminar)
        {
            _idMenu = id;
            _mantenimiento = mantenimiento;
            _consulta = consulta;
            _habilitado = habilitado;
            _oculto = oculto;
            _eliminar = eliminar;
        }
    }
}
