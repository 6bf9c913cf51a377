/*
 * Defines serializable data classes in the SuperADMINISTRADOR.Core namespace: Diot for one
 * supplier operation row with its tax amounts, plus classes for price lists, support requests and
 * supplier payment movements, and ObservableCollection subclasses for Diot and ListaDePrecio.
 * Nearly every member only stores what a caller assigns. The exceptions are in Diot: its
 * constructor sets Tax to an empty string, Tasa derives a rate label from SubtotalExento,
 * SubtotalTasa0, SubtotalGrabado and IvaGrabado on each read, and OrdenTasa turns that label into
 * a sort number. Those four amounts must be set before Tasa or OrdenTasa are read, or the label
 * comes back empty. No setter validates its value or links one field to another.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    using System.Collections.ObjectModel;

    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using System.Collections;

    /// <summary>
    /// Marked DataContract, so DataContractSerializer writes only members tagged DataMember;
    /// Nacionalidad and OrdenTasa lack the tag and are left out of the serialized form. Each field
    /// except _tax starts at its type default (0, false, null or DateTime.MinValue) until assigned.
    /// </summary>
    [DataContract]
    public class Diot
   {
        private int _id;
        /// <summary>
        /// ProveedorClave, ProveedorNombre and ProveedorRFC are flat values held alongside the
        /// Proveedor reference; nothing here fills one from the other, so they can disagree if a
        /// caller sets only one side.
        /// </summary>
        private int _proveedorClave;
        private string _proveedorNombre;
        private string _proveedorRFC;
        private decimal _subTotal;
        private int _tipoProveedor;
        private int _tipoProveedorClase;
        private ProveedorDTO _proveedor;
        private EmpresaDTO _empresa;
        /// <summary>
        /// EmpresaProv and SucursalProv are kept separately from Empresa; the class never compares
        /// or copies between them.
        /// </summary>
        private EmpresaDTO _empresaProv;
        private SucursalDTO _sucursalProv;
        private TipoOpTercero _tiposOpTerceros;
        private DiotOperacion _operacion;
        /// <summary>
        /// Country data is stored as three loose values (key, name, short name) with no lookup or
        /// check that they belong together.
        /// </summary>
        private int _paisClave;
        private string _paisNombre;
        private string _paisNombreCorto;
        private string tipoPoliza;
        private int poliza;
        private string _tax;
        private string _nacionalidad;
        private string _factura;
        /// <summary>
        /// _fecha and _fechaAplicado are non-nullable and read as DateTime.MinValue when never
        /// assigned, whereas _fechaCompra and _fechaPoliza below are nullable and read as null, so
        /// code reading these dates has to test each kind differently.
        /// </summary>
        private DateTime _fecha;
        private string _referencia;
        /// <summary>
        /// _subtotalGrabado and _ivaGrabado, together with _subtotalTasa0 and _subtotalExento
        /// further down, are the only inputs to the computed Tasa property, so changing any of them
        /// changes Tasa and OrdenTasa on the next read.
        /// </summary>
        private decimal _subtotalGrabado;
        private decimal _ivaGrabado;
        private decimal _subtotalNoAcreditable;
        private decimal _ivaNoAcreditable;
        private decimal _ivaRetenido;
        private decimal _ivaBonificacion;
        /// <summary>
        /// isrRetenido and impIsrRetenido, like _ivaRetenido and _impIvaRetenido, are independent
        /// decimals; neither of a pair is derived from the other here.
        /// </summary>
        private decimal isrRetenido;
        private decimal _impIvaRetenido;
        private decimal impIsrRetenido;
        private decimal _subtotalTasa0;
        private decimal _subtotalExento;
        private string _tipoImpuesto;
        private decimal _ieps;
        /// <summary>
        /// _moneda and _tipoCambio sit side by side, but no amount in this class is converted with
        /// them; _tipoCambio is 0 until assigned, so multiplying by it before it is set yields 0.
        /// </summary>
        private Moneda _moneda;
        private decimal _tipoCambio;
        private DateTime _fechaAplicado;
        private string _tipoMovimiento;
        private bool _usado;
        /// <summary>
        /// _noAplicado travels with _anioNoAplicado and _mesNoAplicado; the year and month are
        /// plain ints with no range check, so values such as 0 or 13 are stored as given.
        /// </summary>
        private bool _noAplicado;
        private int _anioNoAplicado;
        private int _mesNoAplicado;
        private decimal _importeCargo;
        private decimal _estimuloFrontera;
        /// <summary>
        /// _idCheque and _idCompra are long keys that stay 0 until assigned.
        /// </summary>
        private long _idCheque;
        private long _idCompra;
        private string _cFDIDescripcion;
        private string _uUID;
        private int _conceptoCXP;
        private int _tipoConceptoCXP;
        private DateTime? _fechaCompra;
        private DateTime? _fechaPoliza;
        private string _chequeraNombre;
        private string _cuentaBancaria;
        private long _chequeFolio;
        private string _codigoContable;
        private int _anio;
        private int _mes;

        /// <summary>
        /// Has no DataMember attribute, so DataContractSerializer neither writes nor reads
        /// Nacionalidad; its value exists only on the in-memory object.
        /// </summary>
        public string Nacionalidad
        {
            get { return _nacionalidad; }
            set { _nacionalidad = value; }
        }
        [DataMember]
        public decimal EstimuloFrontera
        {
            get
            {
                return _estimuloFrontera;
            }
            set
            {
                _estimuloFrontera = value;
            }
        }
        [DataMember]
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        [DataMember]
        public ProveedorDTO Proveedor
        {
            get
            {
                return _proveedor;
            }
            set
            {
                _proveedor = value;
            }
        }
        /// <summary>
        /// Tax starts as an empty string from the constructor, but the setter accepts null, so a
        /// later assignment can still leave it null.
        /// </summary>
        [DataMember]
        public string Tax
        {
            get { return _tax; }
            set
            {
                _tax = value;
            }
        }
        [DataMember]
        public EmpresaDTO Empresa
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
        [DataMember]
        public int ProveedorClave
        {
            get
            {
                return _proveedorClave;
            }
            set
            {
                _proveedorClave = value;
            }
        }
        [DataMember]
        public string ProveedorNombre
        {
            get
            {
                return _proveedorNombre;
            }
            set
            {
                _proveedorNombre = value;
            }
        }
        [DataMember]
        public string ProveedorRFC
        {
            get
            {
                return _proveedorRFC;
            }
            set
            {
                _proveedorRFC = value;
            }
        }
        [DataMember]
        public decimal SubTotal
        {
            get
            {
                return _subTotal;
            }
            set
            {
                _subTotal = value;
            }
        }
        [DataMember]
        public int TipoProveedor
        {
            get
            {
                return _tipoProveedor;
            }
            set
            {
                _tipoProveedor = value;
            }
        }
        [DataMember]
        public int TipoProveedorClase
        {
            get
            {
                return _tipoProveedorClase;
            }
            set
            {
                _tipoProveedorClase = value;
            }
        }
        [DataMember]
        public TipoOpTercero TiposOpTerceros
        {
            get
            {
                return _tiposOpTerceros;
            }
            set
            {
                _tiposOpTerceros = value;
            }
        }
        [DataMember]
        public DiotOperacion Operacion
        {
            get
            {
                return _operacion;
            }
            set
            {
                _operacion = value;
            }
        }
        [DataMember]
        public int PaisClave
        {
            get
            {
                return _paisClave;
            }
            set
            {
                _paisClave = value;
            }
        }
        [DataMember]
        public string PaisNombre
        {
            get
            {
                return _paisNombre;
            }
            set
            {
                _paisNombre = value;
            }
        }
        [DataMember]
        public string PaisNombreCorto
        {
            get { return _paisNombreCorto; }
            set { _paisNombreCorto = value; }
        }
        [DataMember]
        public string TipoPoliza
        {
            get { return tipoPoliza; }
            set { tipoPoliza = value; }
        }
        [DataMember]
        public int Poliza{
            get{
            return poliza ; }
            set{ 
                poliza = value;}
        }
        [DataMember]
        public string Factura
        {
            get { return _factura; }
            set { _factura = value; }
        }
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public DateTime FechaAplicado
        {
            get { return _fechaAplicado; }
            set { _fechaAplicado = value; }
        }
        [DataMember]
        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }
        [DataMember]
        public bool Usado
        {
            get { return _usado; }
            set { _usado = value; }
        }
        [DataMember]
        public bool NoAplicado
        {
            get { return _noAplicado; }
            set { _noAplicado = value; }
        }
        [DataMember]
        public int AnioNoAplicado
        {
            get { return _anioNoAplicado; }
            set { _anioNoAplicado = value; }
        }
        [DataMember]
        public int MesNoAplicado
        {
            get { return _mesNoAplicado; }
            set { _mesNoAplicado = value; }
        }
        [DataMember]
        public decimal ImporteCargo
        {
            get { return _importeCargo; }
            set { _importeCargo = value; }
        }

        [DataMember]
        public EmpresaDTO EmpresaProv
        {
            get { return _empresaProv; }
            set { _empresaProv = value; }
        }

        [DataMember]
        public SucursalDTO SucursalProv
        {
            get { return _sucursalProv; }
            set { _sucursalProv = value; }
        }

        [DataMember]
        public decimal SubtotalGrabado
        {
            get { return _subtotalGrabado; }
            set { _subtotalGrabado = value; }
        }

        [DataMember]
        public decimal IvaGrabado
        {
            get { return _ivaGrabado; }
            set { _ivaGrabado = value; }
        }

        [DataMember]
        public decimal SubtotalNoAcreditable
        {
            get { return _subtotalNoAcreditable; }
            set { _subtotalNoAcreditable = value; }
        }

        [DataMember]
        public decimal IvaNoAcreditable
        {
            get { return _ivaNoAcreditable; }
            set { _ivaNoAcreditable = value; }
        }

        [DataMember]
        public decimal IvaRetenido
        {
            get { return _ivaRetenido; }
            set { _ivaRetenido = value; }
        }

        [DataMember]
        public decimal IvaBonificacion
        {
            get { return _ivaBonificacion; }
            set { _ivaBonificacion = value; }
        }

        [DataMember]
        public decimal IsrRetenido
        {
            get { return isrRetenido; }
            set { isrRetenido = value; }
        }

        [DataMember]
        public decimal ImpIvaRetenido
        {
            get { return _impIvaRetenido; }
            set { _impIvaRetenido = value; }
        }

        [DataMember]
        public decimal ImpIsrRetenido
        {
            get { return impIsrRetenido; }
            set { impIsrRetenido = value; }
        }

        [DataMember]
        public decimal SubtotalTasa0
        {
            get { return _subtotalTasa0; }
            set { _subtotalTasa0 = value; }
        }

        [DataMember]
        public decimal SubtotalExento
        {
            get { return _subtotalExento; }
            set { _subtotalExento = value; }
        }

        [DataMember]
        public string TipoImpuesto
        {
            get { return _tipoImpuesto; }
            set { _tipoImpuesto = value; }
        }

        [DataMember]
        public decimal Ieps
        {
            get { return _ieps; }
            set { _ieps = value; }
        }

        [DataMember]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        [DataMember]
        public string TipoMovimiento
        {
            get { return _tipoMovimiento; }
            set { _tipoMovimiento = value; }
        }

        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        [DataMember]
        public long IdCheque
        {
            get { return _idCheque; }
            set { _idCheque = value; }
        }

        [DataMember]
        public long IdCompra
        {
            get { return _idCompra; }
            set { _idCompra = value; }
        }

        [DataMember]
        public string CFDIDescripcion
        {
            get { return _cFDIDescripcion; }
            set { _cFDIDescripcion = value; }
        }

        [DataMember]
        public string UUID
        {
            get { return _uUID; }
            set { _uUID = value; }
        }

        [DataMember]
        public int ConceptoCXP
        {
            get { return _conceptoCXP; }
            set { _conceptoCXP = value; }
        }

        [DataMember]
        public int TipoConceptoCXP
        {
            get { return _tipoConceptoCXP; }
            set { _tipoConceptoCXP = value; }
        }

        [DataMember]
        public DateTime? FechaCompra
        {
            get { return _fechaCompra; }
            set { _fechaCompra = value; }
        }

        [DataMember]
        public DateTime? FechaPoliza
        {
            get { return _fechaPoliza; }
            set { _fechaPoliza = value; }
        }

        [DataMember]
        public string ChequeraNombre
        {
            get { return _chequeraNombre; }
            set { _chequeraNombre = value; }
        }

        [DataMember]
        public string CuentaBancaria
        {
            get { return _cuentaBancaria; }
            set { _cuentaBancaria = value; }
        }

        [DataMember]
        public long ChequeFolio
        {
            get { return _chequeFolio; }
            set { _chequeFolio = value; }
        }

        [DataMember]
        public string CodigoContable
        {
            get { return _codigoContable; }
            set { _codigoContable = value; }
        }

        [DataMember]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        [DataMember]
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }



        /// <summary>
        /// Computed on every get from the subtotal fields with nothing cached, so the label always
        /// reflects the current amounts; because it is a DataMember, the computed text is written
        /// out when the object is serialized.
        /// </summary>
        [DataMember]
        public string Tasa
        {
            get {                
                // tasa holds the whole-number percentage; the local string Tasa shadows the
                // property name inside the getter and is what gets returned, so it stays empty
                // when no branch below assigns it.
                int tasa = 0;
                string Tasa = "";

                    // The checks run in a fixed order: a positive SubtotalExento gives "E" even if
                    // the other subtotals are also positive, then a positive SubtotalTasa0 gives
                    // "0 %", and only after both fail is a rate computed from SubtotalGrabado.
                    // Zero or negative amounts in all three leave the result empty.
                    if (SubtotalExento > 0)
                    {
                        Tasa = "E";
                    }
                    else
                    {
                        if (SubtotalTasa0 > 0)
                        {
                            Tasa = "0 %";
                        }                   
                        else
                        {
                            // Example: SubtotalGrabado 1000 and IvaGrabado 160 give 160 * 100 /
                            // 1000 = 16, returned as "16 %"; IvaGrabado 80 on the same subtotal
                            // gives "8 %".
                            if (SubtotalGrabado > 0)
                             { 
                                 // Convert.ToInt32 on a decimal rounds to the nearest integer and
                                 // picks the even one at a tie, so 8.5 becomes 8, 16.5 becomes 16
                                 // and 15.7 becomes 16; a quotient outside the int range throws
                                 // OverflowException. Inside this branch SubtotalGrabado is
                                 // already positive, so the conditional always divides by it.
                                 tasa  = Convert.ToInt32(((IvaGrabado * 100) / ((SubtotalGrabado > 0) ? SubtotalGrabado : 1.00M))); ;
                                Tasa = tasa.ToString() + " %";
                            }
                             
                        }
                    }
                return Tasa;
            }
            // DataContractSerializer needs a setter on a DataMember property; this one discards
            // whatever is assigned, so a deserialized row reports the rate recomputed from its
            // amounts rather than the stored text.
            set { }
        }

        /// <summary>
        /// Sort key derived from Tasa: exempt first, then 0, 8 and 16 percent. It has no DataMember
        /// tag, so it is not serialized and is recomputed on each read.
        /// </summary>
        public int OrdenTasa
        {
            get
            {
                int orden = 0;
                // Tasa never returns null because its result starts as an empty string, so Trim
                // never sees null here.
                switch (Tasa.Trim())
                {
                    case "E": orden = 1; break;
                    // Both spaced and unspaced spellings are matched, although Tasa itself always
                    // produces the spaced form; any other label, including the empty string or a
                    // computed rate such as "15 %", falls through and leaves orden at 0, below
                    // every listed rate.
                    case "0 %":case "0%": orden = 2; break;
                    case "8 %":case "8%": orden = 3; break;
                    case "16 %": case "16%": orden = 4; break;
                }
                return orden;
            }
            // Assignments are ignored, as with Tasa.
            set { }
        }

        /// <summary>
        /// Tax is always null on a freshly constructed object, so this check always passes and Tax
        /// starts empty. DataContractSerializer creates objects without running constructors, so a
        /// deserialized Diot gets Tax only from the serialized data.
        /// </summary>
        public Diot()
        {
            if (Tax == null)
            {
                Tax = "";
            }
        }

    }
    /// <summary>
    /// ObservableCollection raises CollectionChanged when rows are added, removed or replaced, but
    /// Diot has no change notification of its own, so edits to a row's properties go unreported.
    /// </summary>
    public class ListaDiot : ObservableCollection<Diot>
    { }

	
    /// <summary>
    /// Holds one summary line; its Tasa is a decimal, unlike the text label Diot.Tasa produces, so
    /// moving a value between the two needs a conversion.
    /// </summary>
    [DataContract]
    public class DiotTotal
    {
        [DataMember]
        public decimal Tasa
        {
            get;
            set;
        }
        [DataMember]
        public string Nombre
        {
            get; 
            set; 
        }
        [DataMember]
        public decimal Importe
        {
            get; 
            set; 
        }
    }
   
    /// <summary>
    /// Holds a price list's settings as independent fields with no validation; the flags start
    /// false and the dates and references null until assigned.
    /// </summary>
    [DataContract]
    public class ListaDePrecio
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private bool _activa;
        private bool _incluyeIVA;
        private bool _modificaPrecFact;
        private bool _criterioAlFacturar;
        private bool _porcentageSobrePrecioBase;
        private bool _noPermitirDescuentos;
        /// <summary>
        /// Both validity bounds are nullable, and nothing here checks that VigenciaDesde comes
        /// before VigenciaHasta or gives null any meaning; that is left to the code reading them.
        /// </summary>
        private DateTime? _vigenciaDesde;
        private DateTime? _vigenciaHasta;
        private TipoListaDePrecio _tipoListaDePrecio;
        private Moneda _moneda;
        private bool _seleccionado;
        private ImpuestoVentaCompra _impuesto;
        /// <summary>
        /// Stays null until a caller assigns a list; neither constructor creates one, so code
        /// iterating CategoriaUtilidadDetalle must handle null.
        /// </summary>
        private IList<ListaPrecioCategoriaUtilidad> _categoriaUtilidadDetalle;
        /// <summary>
        /// Five fixed label slots for price columns; there is no collection form, so this class has
        /// no place for a sixth label.
        /// </summary>
        private string _nombrePrecio1;
        private string _nombrePrecio2;
        private string _nombrePrecio3;
        private string _nombrePrecio4;
        private string _nombrePrecio5;
        private bool _precioFijo;
        private bool _esParaComercioElectronico;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember]
        public bool Activa
        {
            get { return _activa; }
            set { _activa = value; }
        }
        [DataMember]
        public bool IncluyeIVA
        {
            get { return _incluyeIVA; }
            set { _incluyeIVA = value; }
        }
        [DataMember]
        public bool ModificaPrecFact
        {
            get { return _modificaPrecFact; }
            set { _modificaPrecFact = value; }
        }
        [DataMember]
        public bool CriterioAlFacturar
        {
            get { return _criterioAlFacturar; }
            set { _criterioAlFacturar = value; }
        }
        [DataMember]
        public bool PorcentageSobrePrecioBase
        {
            get { return _porcentageSobrePrecioBase; }
            set { _porcentageSobrePrecioBase = value; }
        }
        [DataMember]
        public bool NoPermitirDescuentos
        {
            get { return _noPermitirDescuentos; }
            set { _noPermitirDescuentos = value; }
        }
        [DataMember]
        public DateTime? VigenciaDesde
        {
            get { return _vigenciaDesde; }
            set { _vigenciaDesde = value; }
        }
        [DataMember]
        public DateTime? VigenciaHasta
        {
            get { return _vigenciaHasta; }
            set { _vigenciaHasta = value; }
        }
        [DataMember]
        public TipoListaDePrecio TipoListaDePrecio
        {
            get { return _tipoListaDePrecio; }
            set { _tipoListaDePrecio = value; }
        }
        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        [DataMember]
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }
        [DataMember]
        public ImpuestoVentaCompra Impuesto
        {
            get { return _impuesto; }
            set { _impuesto = value; }
        }
        [DataMember]
        public IList<ListaPrecioCategoriaUtilidad> CategoriaUtilidadDetalle
        {
            get { return _categoriaUtilidadDetalle; }
            set { _categoriaUtilidadDetalle = value; }
        }
        [DataMember]
        public string NombrePrecio1
        {
            get { return _nombrePrecio1; }
            set { _nombrePrecio1 = value; }
        }
        [DataMember]
        public string NombrePrecio2
        {
            get { return _nombrePrecio2; }
            set { _nombrePrecio2 = value; }
        }
        [DataMember]
        public string NombrePrecio3
        {
            get { return _nombrePrecio3; }
            set { _nombrePrecio3 = value; }
        }
        [DataMember]
        public string NombrePrecio4
        {
            get { return _nombrePrecio4; }
            set { _nombrePrecio4 = value; }
        }
        [DataMember]
        public string NombrePrecio5
        {
            get { return _nombrePrecio5; }
            set { _nombrePrecio5 = value; }
        }
        [DataMember]
        public bool PrecioFijo
        {
            get { return _precioFijo; }
            set { _precioFijo = value; }
        }
        [DataMember]
        public bool EsParaComercioElectronico
        {
            get { return _esParaComercioElectronico; }
            set { _esParaComercioElectronico = value; }
        }


        /// <summary>
        /// Leaves every field at its default, with Id 0.
        /// </summary>
        public ListaDePrecio()
        {

        }
        /// <summary>
        /// Sets only Id, through the property setter; every other field keeps its default (false,
        /// null or 0).
        /// </summary>
        public ListaDePrecio(int id)
        {
            this.Id = id;
        }

    }

    /// <summary>
    /// Same change notification as ListaDiot: changes to the list's membership are raised, edits
    /// inside a ListaDePrecio are not.
    /// </summary>
    public class ListaDeListaDePrecio : ObservableCollection<ListaDePrecio>
    { }
    /// <summary>
    /// Carries a support request; it has no DataContract or DataMember attributes, so
    /// DataContractSerializer would treat it as a plain type and include all its public read-write
    /// properties.
    /// </summary>
    public class SoporteTecnico
    {
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private UsuarioDTO _usuarioSolicita;
        private UsuarioDTO _usuarioAtiende;
        private EstadoSoporteTecnico _estado;
        /// <summary>
        /// Fecha is a non-nullable DateTime and reads DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _fecha;
        private string _reporte;
        private string _solucion;
        /// <summary>
        /// ClaveEmpresa, ClaveSucursal, ClaveAtendio and ClaveSolicito are string keys stored apart
        /// from the Empresa, Sucursal and user references above; nothing keeps a key and its object
        /// in agreement.
        /// </summary>
        private string _claveEmpresa;
        private string _claveSucursal;
        private string _claveAtendio;
        private string _claveSolicito;

        public long Id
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
        public UsuarioDTO UsuarioSolicita
        {
            get { return _usuarioSolicita; }
            set { _usuarioSolicita = value; }
        }
        public UsuarioDTO UsuarioAtiende
        {
            get { return _usuarioAtiende; }
            set { _usuarioAtiende = value; }
        }
        public EstadoSoporteTecnico Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        public string Reporte
        {
            get { return _reporte; }
            set { _reporte = value; }
        }
        public string Solucion
        {
            get { return _solucion; }
            set { _solucion = value; }
        }
        public string ClaveEmpresa
        {
            get { return _claveEmpresa; }
            set { _claveEmpresa = value; }
        }
        public string ClaveSucursal
        {
            get { return _claveSucursal; }
            set { _claveSucursal = value; }
        }
        public string ClaveAtendio
        {
            get { return _claveAtendio; }
            set { _claveAtendio = value; }
        }
        public string ClaveSolicito
        {
            get { return _claveSolicito; }
            set { _claveSolicito = value; }
        }
    }
    /// <summary>
    /// Small lookup shape with a numeric Id, a numeric Clave and a Nombre, referenced from
    /// SoporteTecnico.Estado.
    /// </summary>
    public class EstadoSoporteTecnico
    {
        private int _id;
        private int _clave;
        private string _nombre;

        public int Id { get { return _id; } set { _id = value; } }
        public int Clave { get { return _clave; } set { _clave = value; } }
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
    }
    /// <summary>
    /// Carries one supplier payment movement with its header data and a detail list; like
    /// SoporteTecnico it is not marked DataContract, and its setters store values without checks.
    /// </summary>
    public class MovimientoPagoCXP
    {
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaDeCuentaPorPagar _cuenta;
        private ConceptoCargoAbonoCuentaPorPagar _concepto;
        private DateTime _fecha;
        private ProveedorDTO _proveedor;
        private string _codigoContableProveedor;
        private long _folio;
        /// <summary>
        /// _abonar, _abonado and _disponible are independent decimals; none is computed from the
        /// others or from the detail lines, so raising Abonado, for example, does not reduce
        /// Disponible.
        /// </summary>
        private decimal _abonar;
        private decimal _abonado;
        private Moneda _moneda;
        /// <summary>
        /// _tipoCambio pairs with _moneda and defaults to 0; no amount in this class is converted
        /// with it.
        /// </summary>
        private decimal _tipoCambio;
        private decimal _disponible;
        private string _observaciones;
        private Chequera _chequera;
        private CuentaTesoreriaNivel _ct;
        private MetodoPagoIngreso _metodo;
        private int _numeroMovimiento;
        private string _cuentaDestino;
        private Banco _banco;
        private UsuarioDTO _usuarioElabora;
        /// <summary>
        /// _fechaElabora is non-nullable and reads DateTime.MinValue until set, whereas the
        /// reposition range below uses nullable dates.
        /// </summary>
        private DateTime _fechaElabora;
        /// <summary>
        /// Holds detail ids as a single string; the class never parses or splits it.
        /// </summary>
        private string _idsDetalleCajaChica;
        /// <summary>
        /// Start and end of a date range stored as nullable values, with no check that the start is
        /// not after the end.
        /// </summary>
        private DateTime? _fechaInicioReposicion; 
        private DateTime? _fechaFinReposicion; 
        /// <summary>
        /// Null until assigned; the class declares no constructor that creates the list.
        /// </summary>
        private IList<MovimientoPagoDetalleCXP> _detalle;

        public long Id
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
        public CuentaDeCuentaPorPagar Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; }
        }
        public ConceptoCargoAbonoCuentaPorPagar Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }
        public string CodigoContableProveedor
        {
            get { return _codigoContableProveedor; }
            set { _codigoContableProveedor = value; }
        }
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        public decimal Abonar
        {
            get { return _abonar; }
            set { _abonar = value; }
        }
        public decimal Abonado
        {
            get { return _abonado; }
            set { _abonado = value; }
        }
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }
        public decimal Disponible
        {
            get { return _disponible; }
            set { _disponible = value; }
        }
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        public Chequera Chequera
        {
            get { return _chequera; }
            set { _chequera = value; }
        }
        public CuentaTesoreriaNivel CT
        {
            get { return _ct; }
            set { _ct = value; }
        }
        public MetodoPagoIngreso Metodo
        {
            get { return _metodo; }
            set { _metodo = value; }
        }
        public int NumeroMovimiento
        {
            get { return _numeroMovimiento; }
            set { _numeroMovimiento = value; }
        }

        [DataMember]
        public string CuentaDestino
        {
            get { return _cuentaDestino; }
            set { _cuentaDestino = value; }
        }
        public Banco Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }
        [DataMember]
        public UsuarioDTO UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; }
        }
        [DataMember]
        public DateTime FechaElabora
        {
            get { return _fechaElabora; }
            set { _fechaElabora = value; }
        }
        [DataMember]
        public string IdsDetalleCajaChica
        {
            get { return _idsDetalleCajaChica; }
            set { _idsDetalleCajaChica = value; }
        }
        [DataMember]
        public DateTime? FechaInicioReposicion
        {
            get { return _fechaInicioReposicion; }
            set { _fechaInicioReposicion = value; }
        }
        [DataMember]
        public DateTime? FechaFinReposicion
        {
            get { return _fechaFinReposicion; }
            set { _fechaFinReposicion = value; }
        }

        /// <summary>
        /// Returns the held list itself rather than a copy, so lines a caller adds through Detalle
        /// change this movement's own list.
        /// </summary>
        public IList<MovimientoPagoDetalleCXP> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
    }
}
