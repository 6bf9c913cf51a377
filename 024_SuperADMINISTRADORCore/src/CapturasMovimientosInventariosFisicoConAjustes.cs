/*
 * Carries one flat row of captured physical-count data through a WCF-style data contract: the
 * owning company, branch and inventory account, classification labels, the article with its system
 * stock, cost and counted quantity, the capture's applied or cancelled status, and twenty fixed
 * pairs of adjustment date and quantity followed by totals. Every value sits in a private field
 * behind a public property with [DataMember], and each getter and setter only reads or writes that
 * field, so the class holds no logic. Nothing here checks, derives or reconciles any value.
 * Differences, amounts and totals keep whatever the code that fills the row assigned to them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// One row of the physical-inventory captures report with up to twenty adjustments (date and quantity each) and their totals. Server side of the client class of the same name (same properties).
    /// </summary>
    [DataContract]
    public class CapturasMovimientosInventariosFisicoConAjustes
    {
        /// <summary>
        /// The backing fields have no serialization attributes. The data contract is declared on
        /// the properties, so DataContractSerializer reads and writes these fields only through the
        /// property getters and setters. The long identifiers (_id, _idDetalleCaptura) are wider
        /// than the int keys of company, branch, account and article.
        /// </summary>
        private long _id;
        private int _idEmpresa;
        private int _empresaClave;
        private string _empresaNombre;
        private int _idSucursal;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _idCuentaInventario;
        private int _cuentaInventarioClave;
        private string _cuentaInventarioNombre;
        /// <summary>
        /// Unlike the applied, cancelled and adjustment dates, this date is not nullable. A row
        /// whose date was never set therefore reads DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _fecha;
        private int _conceptoESClave;
        private string _conceptoESNombre;
        private int _lineaClave;
        private string _lineaNombre;
        private string _lineaImpresion;
        private string _lineaImpresionNombre;
        private int _categoriaClave;
        private string _categoriaNombre;
        private int _ProveedorClave;
        private string _ProveedorNombre;
        private int _idArticulo;
        private string _articuloClave;
        private string _articuloNombre;
        private string _articuloNombreCorto;
        private string _codigodeBarras;
        /// <summary>
        /// The quantities and amounts are decimal and default to 0. A value that was never assigned
        /// cannot be told apart from an explicit zero.
        /// </summary>
        private decimal _existenciaSistema;
        private string _unidadMedida1;
        private decimal _costo;
        private decimal _conteoFisico;
        private decimal _importeCostoConteoFisico;
        private decimal _diferencia;
        private decimal _importeDiferencia;
        private int _folioCaptura;
        private bool _aplicado;
        /// <summary>
        /// These nullable dates default to null. Null is the only way this type can show that an
        /// applied or cancelled moment is absent.
        /// </summary>
        private DateTime? _fechaAplicado;
        private DateTime? _horaAplicado;
        private string _observaciones;
        private DateTime? _fechaCancelado;
        private string _textoConversion;
        private decimal _pendientePorSurtir;
        private long _idDetalleCaptura;
        /// <summary>
        /// The class keeps this count apart from the twenty adjustment slots and from the size of
        /// _listadeAjustes. Nothing here keeps the three consistent.
        /// </summary>
        private int _numeroMaximodeAjustes;
        private string _unidadMedidaAbreviada;
        /// <summary>
        /// This list has no initializer, so it is null until a setter or a deserialized payload
        /// supplies one. Callers must check for null before they enumerate it.
        /// </summary>
        private List<string> _listadeAjustes;
        /// <summary>
        /// Twenty hard-coded adjustment slots. In each pair, a nullable date goes with a decimal
        /// quantity that defaults to 0. A row with three adjustments leaves slots 4 through 20 at
        /// null and 0. The null date is the only marker the type offers for an unused slot, because
        /// an unused quantity reads 0 just like a real zero adjustment.
        /// </summary>
        private DateTime? _fechaAjuste1;
        private decimal _cantidadAjuste1;
        private DateTime? _fechaAjuste2;
        private decimal _cantidadAjuste2;
        private DateTime? _fechaAjuste3;
        private decimal _cantidadAjuste3;
        private DateTime? _fechaAjuste4;
        private decimal _cantidadAjuste4;
        private DateTime? _fechaAjuste5;
        private decimal _cantidadAjuste5;
        private DateTime? _fechaAjuste6;
        private decimal _cantidadAjuste6;
        private DateTime? _fechaAjuste7;
        private decimal _cantidadAjuste7;
        private DateTime? _fechaAjuste8;
        private decimal _cantidadAjuste8;
        private DateTime? _fechaAjuste9;
        private decimal _cantidadAjuste9;
        private DateTime? _fechaAjuste10;
        private decimal _cantidadAjuste10;
        private DateTime? _fechaAjuste11;
        private decimal _cantidadAjuste11;
        private DateTime? _fechaAjuste12;
        private decimal _cantidadAjuste12;
        private DateTime? _fechaAjuste13;
        private decimal _cantidadAjuste13;
        private DateTime? _fechaAjuste14;
        private decimal _cantidadAjuste14;
        private DateTime? _fechaAjuste15;
        private decimal _cantidadAjuste15;
        private DateTime? _fechaAjuste16;
        private decimal _cantidadAjuste16;
        private DateTime? _fechaAjuste17;
        private decimal _cantidadAjuste17;
        private DateTime? _fechaAjuste18;
        private decimal _cantidadAjuste18;
        private DateTime? _fechaAjuste19;
        private decimal _cantidadAjuste19;
        private DateTime? _fechaAjuste20;
        private decimal _cantidadAjuste20;
        /// <summary>
        /// The totals and real-difference amounts are plain stored values. No member of this class
        /// sums the twenty quantities or multiplies by _costo to produce them.
        /// </summary>
        private decimal _totalAjustes;
        private decimal _importeTotalAjustes;
        private decimal _importeDiferenciaReal;
        private decimal _totalAjustesIncluido;
        private decimal _importeTotalAjustesIncluido;
        private string _observacionesRenglon;

        /// <summary>
        /// DataContractSerializer matches members by property name, because no Name is given. It
        /// orders members without an Order ordinally by name. Renaming any property changes its
        /// wire name and moves it in the payload, so the same-named client class no longer receives
        /// that value. If a member is missing from incoming data, its field keeps the type default.
        /// </summary>
        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }
        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }
        [DataMember]
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        [DataMember]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }
        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }
        [DataMember]
        public int IdCuentaInventario
        {
            get { return _idCuentaInventario; }
            set { _idCuentaInventario = value; }
        }
        [DataMember]
        public int CuentaInventarioClave
        {
            get { return _cuentaInventarioClave; }
            set { _cuentaInventarioClave = value; }
        }
        [DataMember]
        public string CuentaInventarioNombre
        {
            get { return _cuentaInventarioNombre; }
            set { _cuentaInventarioNombre = value; }
        }
        /// <summary>
        /// If the value is never set, it serializes as DateTime.MinValue, because the type cannot
        /// hold null.
        /// </summary>
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public int ConceptoESClave
        {
            get { return _conceptoESClave; }
            set { _conceptoESClave = value; }
        }
        [DataMember]
        public string ConceptoESNombre
        {
            get { return _conceptoESNombre; }
            set { _conceptoESNombre = value; }
        }
        [DataMember]
        public int LineaClave
        {
            get { return _lineaClave; }
            set { _lineaClave = value; }
        }
        [DataMember]
        public string LineaNombre
        {
            get { return _lineaNombre; }
            set { _lineaNombre = value; }
        }
        [DataMember]
        public string LineaImpresion
        {
            get { return _lineaImpresion; }
            set { _lineaImpresion = value; }
        }
        [DataMember]
        public string LineaImpresionNombre
        {
            get { return _lineaImpresionNombre; }
            set { _lineaImpresionNombre = value; }
        }
        [DataMember]
        public int CategoriaClave
        {
            get { return _categoriaClave; }
            set { _categoriaClave = value; }
        }
        [DataMember]
        public string CategoriaNombre
        {
            get { return _categoriaNombre; }
            set { _categoriaNombre = value; }
        }
        /// <summary>
        /// The backing field for this pair starts with a capital letter (_ProveedorClave,
        /// _ProveedorNombre), unlike the other fields. Only the property name takes part in the
        /// contract, so the field's casing does not affect serialization.
        /// </summary>
        [DataMember]
        public int ProveedorClave
        {
            get { return _ProveedorClave; }
            set { _ProveedorClave = value; }
        }
        [DataMember]
        public string ProveedorNombre
        {
            get { return _ProveedorNombre; }
            set { _ProveedorNombre = value; }
        }
        [DataMember]
        public int IdArticulo
        {
            get { return _idArticulo; }
            set { _idArticulo = value; }
        }
        [DataMember]
        public string ArticuloClave
        {
            get { return _articuloClave; }
            set { _articuloClave = value; }
        }
        [DataMember]
        public string ArticuloNombre
        {
            get { return _articuloNombre; }
            set { _articuloNombre = value; }
        }
        [DataMember]
        public string ArticuloNombreCorto
        {
            get { return _articuloNombreCorto; }
            set { _articuloNombreCorto = value; }
        }
        [DataMember]
        public string CodigodeBarras
        {
            get { return _codigodeBarras; }
            set { _codigodeBarras = value; }
        }
        /// <summary>
        /// The system stock is stored as given. The class keeps no relation between this value,
        /// ConteoFisico and Diferencia.
        /// </summary>
        [DataMember]
        public decimal ExistenciaSistema
        {
            get { return _existenciaSistema; }
            set { _existenciaSistema = value; }
        }
        [DataMember]
        public string UnidadMedida1
        {
            get { return _unidadMedida1; }
            set { _unidadMedida1 = value; }
        }
        [DataMember]
        public decimal Costo
        {
            get { return _costo; }
            set { _costo = value; }
        }
        [DataMember]
        public decimal ConteoFisico
        {
            get { return _conteoFisico; }
            set { _conteoFisico = value; }
        }
        /// <summary>
        /// This amount is set independently. For example, if Costo is 10 and ConteoFisico is 3,
        /// this property still returns whatever was last assigned to it (0 if it was never set),
        /// not 30.
        /// </summary>
        [DataMember]
        public decimal ImporteCostoConteoFisico
        {
            get { return _importeCostoConteoFisico; }
            set { _importeCostoConteoFisico = value; }
        }
        /// <summary>
        /// This difference is not computed from ExistenciaSistema and ConteoFisico. With stock 5
        /// and count 3, the getter returns the stored field, not -2 or 2, and it returns 0 if
        /// nothing was assigned.
        /// </summary>
        [DataMember]
        public decimal Diferencia
        {
            get { return _diferencia; }
            set { _diferencia = value; }
        }
        [DataMember]
        public decimal ImporteDiferencia
        {
            get { return _importeDiferencia; }
            set { _importeDiferencia = value; }
        }
        [DataMember]
        public int FolioCaptura
        {
            get { return _folioCaptura; }
            set { _folioCaptura = value; }
        }
        /// <summary>
        /// The applied flag is independent of FechaAplicado and HoraAplicado. The type lets
        /// Aplicado be true while both dates are null, or false while they hold values.
        /// </summary>
        [DataMember]
        public bool Aplicado
        {
            get { return _aplicado; }
            set { _aplicado = value; }
        }
        [DataMember]
        public DateTime? FechaAplicado
        {
            get { return _fechaAplicado; }
            set { _fechaAplicado = value; }
        }
        /// <summary>
        /// The applied time is kept in its own nullable DateTime, separate from FechaAplicado. Each
        /// can be null on its own.
        /// </summary>
        [DataMember]
        public DateTime? HoraAplicado
        {
            get { return _horaAplicado; }
            set { _horaAplicado = value; }
        }
        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        /// <summary>
        /// The cancellation date is the only cancellation marker in the contract. A null value is
        /// the type's sole way of saying the row was not cancelled.
        /// </summary>
        [DataMember]
        public DateTime? FechaCancelado
        {
            get { return _fechaCancelado; }
            set { _fechaCancelado = value; }
        }
        [DataMember]
        public string TextoConversion
        {
            get { return _textoConversion; }
            set { _textoConversion = value; }
        }
        [DataMember]
        public decimal PendientePorSurtir
        {
            get { return _pendientePorSurtir; }
            set { _pendientePorSurtir = value; }
        }
        [DataMember]
        public long IdDetalleCaptura
        {
            get { return _idDetalleCaptura; }
            set { _idDetalleCaptura = value; }
        }
        [DataMember]
        public int NumeroMaximodeAjustes
        {
            get { return _numeroMaximodeAjustes; }
            set { _numeroMaximodeAjustes = value; }
        }
        [DataMember]
        public string UnidadMedidaAbreviada
        {
            get { return _unidadMedidaAbreviada; }
            set { _unidadMedidaAbreviada = value; }
        }
        /// <summary>
        /// The getter returns the stored List reference, not a copy. Any code that adds to the list
        /// obtained from this property changes this object's contents. A list passed to the setter
        /// stays shared with whoever supplied it.
        /// </summary>
        [DataMember]
        public List<string> ListadeAjustes
        {
            get { return _listadeAjustes; }
            set { _listadeAjustes = value; }
        }
        /// <summary>
        /// This is the first adjustment slot. Because members are ordered by name, FechaAjuste1 is
        /// followed on the wire by FechaAjuste10 through FechaAjuste19, then FechaAjuste2 and
        /// FechaAjuste20, not in numeric order. Code that reads the serialized payload by position
        /// would see that order.
        /// </summary>
        [DataMember]
        public DateTime? FechaAjuste1
        {
            get { return _fechaAjuste1; }
            set { _fechaAjuste1 = value; }
        }
        /// <summary>
        /// The quantity defaults to 0 when it was never assigned. Only FechaAjuste1 being null
        /// shows that slot 1 holds no adjustment.
        /// </summary>
        [DataMember]
        public decimal CantidadAjuste1
        {
            get { return _cantidadAjuste1; }
            set { _cantidadAjuste1 = value; }
        }
        [DataMember]
        public DateTime? FechaAjuste2
        {
            get { return _fechaAjuste2; }
            set { _fechaAjuste2 = value; }
        }
        [DataMember]
        public decimal CantidadAjuste2
        {
            get { return _cantidadAjuste2; }
            set { _cantidadAjuste2 = value; }
        }
        [DataMember]
        public DateTime? FechaAjuste3
        {
            get { return _fechaAjuste3; }
            set { _fechaAjuste3 = value; }
        }
        [DataMember]
        public decimal CantidadAjuste3
        {
            get { return _cantidadAjuste3; }
            set { _cantidadAjuste3 = value; }
        }
        [DataMember]
        public DateTime? FechaAjuste4
        {
            get { return _fechaAjuste4; }
            set { _fechaAjuste4 = value; }
        }
        [DataMember]
        public decimal CantidadAjuste4
        {
            get { return _cantidadAjuste4; }
            set { _cantidadAjuste4 = value; }
        }
        [DataMember]
        public DateTime? FechaAjuste5
        {
            get { return _fechaAjuste5; }
            set { _fechaAjuste5 = value; }
        }
        [DataMember]
        public decimal CantidadAjuste5
        {
            get { return _cantidadAjuste5; }
            set { _cantidadAjuste5 = value; }
        }
        [DataMember]
        public DateTime? FechaAjuste6
        {
            get { return _fechaAjuste6; }
            set { _fechaAjuste6 = value; }
        }
        [DataMember]
        public decimal CantidadAjuste6
        {
            get { return _cantidadAjuste6; }
            set { _cantidadAjuste6 = value; }
        }
        [DataMember]
        public DateTime? FechaAjuste7
        {
            get { return _fechaAjuste7; }
            set { _fechaAjuste7 = value; }
        }
        [DataMember]
        public decimal CantidadAjuste7
        {
            get { return _cantidadAjuste7; }
            set { _cantidadAjuste7 = value; }
        }
        [DataMember]
        public DateTime? FechaAjuste8
        {
            get { return _fechaAjuste8; }
            set { _fechaAjuste8 = value; }
        }
        [DataMember]
        public decimal CantidadAjuste8
        {
            get { return _cantidadAjuste8; }
            set { _cantidadAjuste8 = value; }
        }
        [DataMember]
        public DateTime? FechaAjuste9
        {
            get { return _fechaAjuste9; }
            set { _fechaAjuste9 = value; }
        }
        [DataMember]
        public decimal CantidadAjuste9
        {
            get { return _cantidadAjuste9; }
            set { _cantidadAjuste9 = value; }
        }
        /// <summary>
        /// The tenth slot serializes right after the first under ordinal name ordering
        /// (CantidadAjuste1, CantidadAjuste10, CantidadAjuste11, ...).
        /// </summary>
        [DataMember]
        public DateTime? FechaAjuste10
        {
            get { return _fechaAjuste10; }
            set { _fechaAjuste10 = value; }
        }
        [DataMember]
        public decimal CantidadAjuste10
        {
            get { return _cantidadAjuste10; }
            set { _cantidadAjuste10 = value; }
        }
        [DataMember]
        public DateTime? FechaAjuste11
        {
            get { return _fechaAjuste11; }
            set { _fechaAjuste11 = value; }
        }
        [DataMember]
        public decimal CantidadAjuste11
        {
            get { return _cantidadAjuste11; }
            set { _cantidadAjuste11 = value; }
        }
        [DataMember]
        public DateTime? FechaAjuste12
        {
            get { return _fechaAjuste12; }
            set { _fechaAjuste12 = value; }
        }
        [DataMember]
        public decimal CantidadAjuste12
        {
            get { return _cantidadAjuste12; }
            set { _cantidadAjuste12 = value; }
        }
        [DataMember]
        public DateTime? FechaAjuste13
        {
            get { return _fechaAjuste13; }
            set { _fechaAjuste13 = value; }
        }
        [DataMember]
        public decimal CantidadAjuste13
        {
            get { return _cantidadAjuste13; }
            set { _cantidadAjuste13 = value; }
        }
        [DataMember]
        public DateTime? FechaAjuste14
        {
            get { return _fechaAjuste14; }
            set { _fechaAjuste14 = value; }
        }
        [DataMember]
        public decimal CantidadAjuste14
        {
            get { return _cantidadAjuste14; }
            set { _cantidadAjuste14 = value; }
        }
        [DataMember]
        public DateTime? FechaAjuste15
        {
            get { return _fechaAjuste15; }
            set { _fechaAjuste15 = value; }
        }
        [DataMember]
        public decimal CantidadAjuste15
        {
            get { return _cantidadAjuste15; }
            set { _cantidadAjuste15 = value; }
        }
        [DataMember]
        public DateTime? FechaAjuste16
        {
            get { return _fechaAjuste16; }
            set { _fechaAjuste16 = value; }
        }
        [DataMember]
        public decimal CantidadAjuste16
        {
            get { return _cantidadAjuste16; }
            set { _cantidadAjuste16 = value; }
        }
        [DataMember]
        public DateTime? FechaAjuste17
        {
            get { return _fechaAjuste17; }
            set { _fechaAjuste17 = value; }
        }
        [DataMember]
        public decimal CantidadAjuste17
        {
            get { return _cantidadAjuste17; }
            set { _cantidadAjuste17 = value; }
        }
        [DataMember]
        public DateTime? FechaAjuste18
        {
            get { return _fechaAjuste18; }
            set { _fechaAjuste18 = value; }
        }
        [DataMember]
        public decimal CantidadAjuste18
        {
            get { return _cantidadAjuste18; }
            set { _cantidadAjuste18 = value; }
        }
        [DataMember]
        public DateTime? FechaAjuste19
        {
            get { return _fechaAjuste19; }
            set { _fechaAjuste19 = value; }
        }
        [DataMember]
        public decimal CantidadAjuste19
        {
            get { return _cantidadAjuste19; }
            set { _cantidadAjuste19 = value; }
        }
        /// <summary>
        /// This is the last fixed slot. The type has no place for a twenty-first dated adjustment
        /// other than the free-form strings in ListadeAjustes.
        /// </summary>
        [DataMember]
        public DateTime? FechaAjuste20
        {
            get { return _fechaAjuste20; }
            set { _fechaAjuste20 = value; }
        }
        [DataMember]
        public decimal CantidadAjuste20
        {
            get { return _cantidadAjuste20; }
            set { _cantidadAjuste20 = value; }
        }
        /// <summary>
        /// The getter returns the stored field and does not sum the slots. After setting
        /// CantidadAjuste1 to 2 and CantidadAjuste2 to -1, this still reads 0 (or its last assigned
        /// value), not 1, until a caller assigns it.
        /// </summary>
        [DataMember]
        public decimal TotalAjustes
        {
            get { return _totalAjustes; }
            set { _totalAjustes = value; }
        }
        /// <summary>
        /// This amount is stored independently of TotalAjustes and Costo. It is not derived by
        /// multiplying them.
        /// </summary>
        [DataMember]
        public decimal ImporteTotalAjustes
        {
            get { return _importeTotalAjustes; }
            set { _importeTotalAjustes = value; }
        }
        /// <summary>
        /// This value is kept apart from ImporteDiferencia, and no member ties the two together or
        /// to the adjustment totals.
        /// </summary>
        [DataMember]
        public decimal ImporteDiferenciaReal
        {
            get { return _importeDiferenciaReal; }
            set { _importeDiferenciaReal = value; }
        }
        /// <summary>
        /// This pair is distinct from TotalAjustes and ImporteTotalAjustes. Each of the four is
        /// assigned separately, and the class does not reconcile them.
        /// </summary>
        [DataMember]
        public decimal TotalAjustesIncluido
        {
            get { return _totalAjustesIncluido; }
            set { _totalAjustesIncluido = value; }
        }
        [DataMember]
        public decimal ImporteTotalAjustesIncluido
        {
            get { return _importeTotalAjustesIncluido; }
            set { _importeTotalAjustesIncluido = value; }
        }
        /// <summary>
        /// These are per-row remarks, separate from Observaciones. Both strings are null unless
        /// assigned.
        /// </summary>
        [DataMember]
        public string ObservacionesRenglon
        {
            get { return _observacionesRenglon; }
            set { _observacionesRenglon = value; }
        }
    }
}
