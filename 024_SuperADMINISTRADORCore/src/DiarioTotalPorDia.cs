/*
 * Holds one row of company, branch, customer, document, tax, advance, seller, article and group
 * data, together with many subtotal, IVA and total figures. Every member except RenderPagoA is a
 * plain get/set pair over its own private field. Nothing is computed, validated or defaulted on
 * assignment, so each value is exactly what the filling code put there. RenderPagoA turns the
 * numeric PagoA into a text label when it is read. ListaDiarioTotalPorDia gathers these rows in an
 * ObservableCollection, so anything bound to it is told when rows are added or removed.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class DiarioTotalPorDia
    {
        /// <summary>
        /// _id is Int64, unlike the 32-bit IdEmpresa and IdCliente keys. Copying it into an int
        /// would lose any value above Int32.MaxValue.
        /// </summary>
        private Int64 _id;
        private Int32 _idEmpresa;
        private Int32 _empresaClave;
        private string _empresaNombre;
        private Int32 _sucursalClave;
        private string _sucursalNombre;
        private Int32 _clienteClave;
        private string _clienteNombre;
        /// <summary>
        /// Nullable, so a row can carry no date at all. Readers must check HasValue before using
        /// Fecha instead of assuming a default date.
        /// </summary>
        private DateTime ? _fecha;
        private string _serie;
        private Int64 _folio;
        /// <summary>
        /// A plain Boolean, so a row whose Estado was never set reads as false.
        /// </summary>
        private Boolean _estado;
        private string _docuAfecSerie;
        /// <summary>
        /// Nullable folio of the affected document. Null means no value was given, which stays
        /// distinct from a real 0 that a plain Int64 would report by default.
        /// </summary>
        private Int64 ? _documentoAfectaFolio;
        private decimal _total;
        /// <summary>
        /// The cancellation date and both time stamps are nullable. A row with no cancellation
        /// keeps null here rather than DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaCancelacion;
        private DateTime? _horaEmision;
        private DateTime? _horaCancelacion;
        private decimal _totalDia;
        private decimal _totalComprobante;
        private int _comprobanteClave;
        private string _comprobanteNombre;
        private int _monedaClave;
        /// <summary>
        /// _tipoCambioClave and _tipoCambio are two independent decimal fields. Nothing in the
        /// class keeps them equal or derives one from the other.
        /// </summary>
        private decimal _tipoCambioClave;
        private decimal _subTotal;
        private decimal _iva;
        /// <summary>
        /// Each Existe flag sits beside its amount but is set on its own. A zero amount with the
        /// flag true, or a nonzero amount with it false, is not prevented here.
        /// </summary>
        private Boolean _existeIva;
        private decimal _ivaRetenido;
        private Boolean _existeIvaRetenido;
        private decimal _isrRetenido;
        private Boolean _existeIsrRetenido;
        /// <summary>
        /// These Tot fields hold aggregate figures apart from the per-row SubTotal, IVA and Total.
        /// The class never sums rows into them, so the code that fills the row must set them.
        /// </summary>
        private decimal _subTotalTot;
        private decimal _iVATot;
        private decimal _totalTot;
        /// <summary>
        /// No range is enforced on the percentage or on _numImpuestos; any decimal or int is
        /// accepted as given.
        /// </summary>
        private decimal _iVAPorc;
        private int _numImpuestos;
        private string _cuentaVentaAbreviacion;
        private decimal _subtotalDetalle;
        private decimal _ivaDetalleG;
        private decimal _totalDetalle;
        private decimal _totalGrupoCliente;
        private decimal _totalGrupoTipoCliente;
        private string _cuentaVentaNombre;
        private string _cuentaNoVentaNombre;
        private decimal _cantidad1;
        /// <summary>
        /// _pagoA is an int code that RenderPagoA maps to a label. Only 1 and 2 have their own
        /// labels.
        /// </summary>
        private int _pagoA;
        private int _claveVendedor;
        private string _nombreVendedor;
        private int _claveTrabajador;
        private string _nombreTrabajador;
        private int _claveUsuarioElabora;
        private string _NombreUsuarioElabora;
        private int _claveConsignadoA;
        private string _NombreConsignadoA;
        /// <summary>
        /// The six advance amounts are independent values. EsAnticipo neither gates nor zeroes
        /// them, so a row with EsAnticipo false can still carry nonzero advance figures.
        /// </summary>
        private decimal _subTotalAnticipo;
        private decimal _ivaAnticipo;
        private decimal _totalAnticipo;
        private decimal _subTotalAnticipoFacturado;
        private decimal _ivaAnticipoFacturado;
        private decimal _totalAnticipoFacturado;
        private decimal _tipoCambio;
        private Boolean _esAnticipo;
        private string _lineaImpresion;
        private string _lineaImpresionMayor;
        private string _lineaMayorNombre;
        private int _idCliente;
        private string _articuloClave;
        private string _articuloNombre;
        /// <summary>
        /// Stored as given. The class does no proration itself, so the code filling the row must
        /// already have spread the global discount.
        /// </summary>
        private decimal _descuentoGlobalProrrateado;
        private int _grupoClave;
        private string _grupoNombre;
        private int _grupoTipoClave;
        private string _grupoTipoNombre;
        private Int64 _idDetalle;
        private decimal _descuento;
        /// <summary>
        /// The Tot groups come as subtotal, IVA and total triples for each suffix: none, Cred,
        /// Trans, Act0, TransAct, OtroIng and IntClien. Nothing enforces subtotal plus IVA
        /// equalling total within a triple.
        /// </summary>
        private decimal _totSubtotal;
        private decimal _totIva;
        private decimal _totTotal;
        private decimal _totSubtotalCred;
        private decimal _totIvaCred;
        private decimal _totTotalCred;
        private decimal _totSubtotalTrans;
        private decimal _totIvaTrans;
        private decimal _totTotalTrans;
        private decimal _totSubtotalAct0;
        private decimal _totIvaAct0;
        private decimal _totTotalAct0;
        private decimal _totSubtotalTransAct;
        private decimal _totIvaTransaAct;
        private decimal _totTotalTransAct;
        private decimal _totSubtotalOtroIng;
        private decimal _totIvaOtroIng;
        private decimal _totTotalOtroIng;
        private decimal _totSubtotalIntClien;
        private decimal _totIvaIntClien;
        private decimal _totTotalIntClien;

        /// <summary>
        /// The group key and name pairs are stored separately. Changing GrupoClave does not refresh
        /// GrupoNombre, so callers must keep each pair consistent.
        /// </summary>
        public Int32 GrupoClave
        {
            get { return _grupoClave; }
            set { _grupoClave = value; }
        }
        public String GrupoNombre
        {
            get { return _grupoNombre; }
            set { _grupoNombre = value; }
        }
        public Int32 GrupoTipoClave
        {
            get { return _grupoTipoClave; }
            set { _grupoTipoClave = value; }
        }
        public String GrupoTipoNombre
        {
            get { return _grupoTipoNombre; }
            set { _grupoTipoNombre = value; }
        }
        public decimal DescuentoGlobalProrrateado
        {
            get { return _descuentoGlobalProrrateado; }
            set { _descuentoGlobalProrrateado = value; }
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

        public int IdCliente
        {
            get { return _idCliente; }
            set { _idCliente = value; }
        }

        public string LineaMayorNombre
        {
            get { return _lineaMayorNombre; }
            set { _lineaMayorNombre = value; }
        }
        public Int64 IdDetalle
        {
            get { return _idDetalle; }
            set { _idDetalle = value; }
        }
        public decimal Descuento
        {
            get { return _descuento; }
            set { _descuento = value; }
        }
        public string LineaImpresionMayor
        {
            get { return _lineaImpresionMayor; }
            set { _lineaImpresionMayor = value; }
        }
        public string LineaImpresion
        {
            get { return _lineaImpresion; }
            set { _lineaImpresion = value; }
        }

        /// <summary>
        /// Only a flag: setting it changes no other value in the row.
        /// </summary>
        public Boolean EsAnticipo
        {
            get { return _esAnticipo; }
            set { _esAnticipo = value; }
        }

        public decimal SubTotalAnticipoFacturado
        {
            get { return _subTotalAnticipoFacturado; }
            set { _subTotalAnticipoFacturado = value; }
        }

        public decimal IvaAnticipoFacturado
        {
            get { return _ivaAnticipoFacturado; }
            set { _ivaAnticipoFacturado = value; }
        }

        public decimal TotalAnticipoFacturado
        {
            get { return _totalAnticipoFacturado; }
            set { _totalAnticipoFacturado = value; }
        }

        /// <summary>
        /// TipoCambio is a decimal set independently of MonedaClave. A row in any currency may
        /// carry any rate, including the default 0.
        /// </summary>
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }
        public decimal SubTotalAnticipo
        {
            get { return _subTotalAnticipo; }
            set { _subTotalAnticipo = value; }
        }
        public decimal IvaAnticipo
        {
            get { return _ivaAnticipo; }
            set { _ivaAnticipo = value; }
        }
        public decimal TotalAnticipo
        {
            get { return _totalAnticipo; }
            set { _totalAnticipo = value; }
        }

        public string NombreUsuarioElabora
        {
            get { return _NombreUsuarioElabora; }
            set { _NombreUsuarioElabora = value; }
        }

        public int ClaveConsignadoA
        {
            get { return _claveConsignadoA; }
            set { _claveConsignadoA = value; }
        }

        public string NombreConsignadoA
        {
            get { return _NombreConsignadoA; }
            set { _NombreConsignadoA = value; }
        }

        public string CuentaVentaNombre
        {
            get { return _cuentaVentaNombre; }
            set { _cuentaVentaNombre = value; }
        }
         public string CuentaNoVentaNombre
        {
            get { return _cuentaNoVentaNombre; }
            set { _cuentaNoVentaNombre = value; }
        }
        public int PagoA
        {
            get { return _pagoA; }
            set { _pagoA = value; }
        }

        /// <summary>
        /// A read-only label computed on every read and never stored. PagoA 1 gives "Contado" and 2
        /// gives "Crédito". Any other value, including the default 0, falls through the switch to
        /// "Ninguno".
        /// </summary>
        public string RenderPagoA
        {
            get
            {
                switch (PagoA)
                {
                    case 1:
                       return "Contado";
                    case 2:
                        return "Crédito";
                }
                // Reached for every code without a case, for example PagoA = 3 or a negative
                // value.
                return "Ninguno";
            }
        }

        public int ClaveVendedor
        {
            get { return _claveVendedor; }
            set { _claveVendedor = value; }
        }

        public string NombreVendedor
        {
            get { return _nombreVendedor; }
            set { _nombreVendedor = value; }
        }
        public int ClaveTrabajador
        {
            get { return _claveTrabajador; }
            set { _claveTrabajador = value; }
        }
        public string NombreTrabajador
        {
            get { return _nombreTrabajador; }
            set { _nombreTrabajador = value; }
        }
        public int ClaveUsuarioElabora
        {
            get { return _claveUsuarioElabora; }
            set { _claveUsuarioElabora = value; }
        }
        /// <summary>
        /// The row identity is 64-bit. Code that stores or compares it must use long, not int.
        /// </summary>
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public Int32 EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }
        public String EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }
        public Int32 SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }
        public String SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }
        public Int32 ClienteClave
        {
            get { return _clienteClave; }
            set { _clienteClave = value; }
        }
        public String ClienteNombre
        {
            get { return _clienteNombre; }
            set { _clienteNombre = value; }
        }
        /// <summary>
        /// Exposes the nullable field directly, so a null date passes through to bindings and
        /// callers unchanged.
        /// </summary>
        public DateTime? Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        public String Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        public Int64 Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        public Boolean Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        public String DocuAfecSerie
        {
            get { return _docuAfecSerie; }
            set { _docuAfecSerie = value; }
        }
        /// <summary>
        /// This property name starts in lowercase, unlike the others. Bindings and reflection
        /// lookups must use this exact spelling.
        /// </summary>
        public Int64? documentoAfectaFolio
        {
            get { return _documentoAfectaFolio; }
            set { _documentoAfectaFolio = value; }
        }
        /// <summary>
        /// A per-row amount stored as given. It is not recomputed from SubTotal, IVA or the
        /// retained taxes.
        /// </summary>
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }
        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }
        public DateTime? HoraEmision
        {
            get { return _horaEmision; }
            set { _horaEmision = value; }
        }
        public DateTime? HoraCancelacion
        {
            get { return _horaCancelacion; }
            set { _horaCancelacion = value; }
        }

        /// <summary>
        /// TotalDia and TotalComprobante are independent setters. The class does not accumulate row
        /// totals into them.
        /// </summary>
        public decimal TotalDia
        {
            get { return _totalDia; }
            set { _totalDia = value; }
        }

        public decimal TotalComprobante
        {
            get { return _totalComprobante; }
            set { _totalComprobante = value; }
        }
        public Int32 ComprobanteClave
        {
            get { return _comprobanteClave; }
            set { _comprobanteClave = value; }
        }
        public String ComprobanteNombre
        {
            get { return _comprobanteNombre; }
            set { _comprobanteNombre = value; }
        }
        public Int32 MonedaClave
        {
            get { return _monedaClave; }
            set { _monedaClave = value; }
        }

        /// <summary>
        /// Despite the Clave suffix this is a decimal, unlike the int MonedaClave and
        /// ComprobanteClave.
        /// </summary>
        public decimal TipoCambioClave
        {
            get { return _tipoCambioClave; }
            set { _tipoCambioClave = value; }
        }

        public decimal SubTotal
        {
            get { return _subTotal; }
            set { _subTotal = value; }
        }
        public decimal IVA
        {
            get { return _iva; }
            set { _iva = value; }
        }
        /// <summary>
        /// Reading ExisteIva tells nothing about IVA's value, and reading IVA tells nothing about
        /// ExisteIva; the two are set separately.
        /// </summary>
        public Boolean ExisteIva
        {
            get { return _existeIva; }
            set { _existeIva = value; }
        }
        public decimal IvaRetenido
        {
            get { return _ivaRetenido; }
            set { _ivaRetenido = value; }
        }
        public Boolean ExisteIvaRetenido
        {
            get { return _existeIvaRetenido; }
            set { _existeIvaRetenido = value; }
        }
        public decimal IsrRetenido
        {
            get { return _isrRetenido; }
            set { _isrRetenido = value; }
        }
        public Boolean ExisteIsrRetenido
        {
            get { return _existeIsrRetenido; }
            set { _existeIsrRetenido = value; }
        }
        public Int32 IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        /// <summary>
        /// The Tot-suffixed values are separate from SubTotal, IVA and Total, and setting one pair
        /// member never updates the other.
        /// </summary>
        public decimal SubTotalTot
        {
            get { return _subTotalTot; }
            set { _subTotalTot = value; }
        }
        public decimal IVATot
        {
            get { return _iVATot; }
            set { _iVATot = value; }
        }
        public decimal TotalTot
        {
            get { return _totalTot; }
            set { _totalTot = value; }
        }
        public decimal IVAPorc
        {
            get { return _iVAPorc; }
            set { _iVAPorc = value; }
        }
        public int NumImpuestos
        {
            get { return _numImpuestos; }
            set { _numImpuestos = value; }
        }
        public string CuentaVentaAbreviacion
        {
            get { return _cuentaVentaAbreviacion; }
            set { _cuentaVentaAbreviacion = value; }
        }

        /// <summary>
        /// The detail-level amounts are set independently of the header-level SubTotal, IVA and
        /// Total on the same row.
        /// </summary>
        public decimal SubtotalDetalle
        {
            get { return _subtotalDetalle; }
            set { _subtotalDetalle = value; }
        }
        public decimal IvaDetalleG
        {
            get { return _ivaDetalleG; }
            set { _ivaDetalleG = value; }
        }
        public decimal TotalDetalle
        {
            get { return _totalDetalle; }
            set { _totalDetalle = value; }
        }
        /// <summary>
        /// The group totals are stored per row. Every row of a group must be given the same value
        /// by the filling code if views rely on it.
        /// </summary>
        public decimal TotalGrupoCliente
        {
            get { return _totalGrupoCliente; }
            set { _totalGrupoCliente = value; }
        }
        public decimal TotalGrupoTipoCliente
        {
            get { return _totalGrupoTipoCliente; }
            set { _totalGrupoTipoCliente = value; }
        }

        public decimal Cantidad1
        {
            get { return _cantidad1; }
            set { _cantidad1 = value; }
        }

        /// <summary>
        /// The first triple of the Tot groups. It is stored as given, and an unset value reads as
        /// 0.
        /// </summary>
        public decimal TotSubtotal
        {
            get { return _totSubtotal; }
            set { _totSubtotal = value; }
        }

        public decimal TotIva
        {
            get { return _totIva; }
            set { _totIva = value; }
        }

        public decimal TotTotal
        {
            get { return _totTotal; }
            set { _totTotal = value; }
        }

        public decimal TotSubtotalCred
        {
            get { return _totSubtotalCred; }
            set { _totSubtotalCred = value; }
        }

        public decimal TotIvaCred
        {
            get { return _totIvaCred; }
            set { _totIvaCred = value; }
        }

        public decimal TotTotalCred
        {
            get { return _totTotalCred; }
            set { _totTotalCred = value; }
        }

        public decimal TotSubtotalTrans
        {
            get { return _totSubtotalTrans; }
            set { _totSubtotalTrans = value; }
        }

        public decimal TotIvaTrans
        {
            get { return _totIvaTrans; }
            set { _totIvaTrans = value; }
        }

        public decimal TotTotalTrans
        {
            get { return _totTotalTrans; }
            set { _totTotalTrans = value; }
        }

        public decimal TotSubtotalAct0
        {
            get { return _totSubtotalAct0; }
            set { _totSubtotalAct0 = value; }
        }

        public decimal TotIvaAct0
        {
            get { return _totIvaAct0; }
            set { _totIvaAct0 = value; }
        }

        public decimal TotTotalAct0
        {
            get { return _totTotalAct0; }
            set { _totTotalAct0 = value; }
        }

        /// <summary>
        /// These three properties read and write the TransAct fields (_totSubtotalTransAct,
        /// _totIvaTransaAct, _totTotalTransAct). Code looking for them by property name must use
        /// TotSubtotalAct, TotIvaAct and TotTotalAct.
        /// </summary>
        public decimal TotSubtotalAct
        {
            get { return _totSubtotalTransAct; }
            set { _totSubtotalTransAct = value; }
        }

        public decimal TotIvaAct
        {
            get { return _totIvaTransaAct; }
            set { _totIvaTransaAct = value; }
        }

        public decimal TotTotalAct
        {
            get { return _totTotalTransAct; }
            set { _totTotalTransAct = value; }
        }

        public decimal TotSubtotalOtroIng
        {
            get { return _totSubtotalOtroIng; }
            set { _totSubtotalOtroIng = value; }
        }

        public decimal TotIvaOtroIng
        {
            get { return _totIvaOtroIng; }
            set { _totIvaOtroIng = value; }
        }

        public decimal TotTotalOtroIng
        {
            get { return _totTotalOtroIng; }
            set { _totTotalOtroIng = value; }
        }
        /// <summary>
        /// The last Tot triple follows the same pattern: three independent decimals with no
        /// relation enforced between them.
        /// </summary>
        public decimal TotSubtotalIntClien
        {
            get { return _totSubtotalIntClien; }
            set { _totSubtotalIntClien = value; }
        }

        public decimal TotIvaIntClien
        {
            get { return _totIvaIntClien; }
            set { _totIvaIntClien = value; }
        }

        public decimal TotTotalIntClien
        {
            get { return _totTotalIntClien; }
            set { _totTotalIntClien = value; }
        }
    }
    /// <summary>
    /// A collection of rows that raises CollectionChanged on add, remove, replace, move and clear.
    /// DiarioTotalPorDia raises no property-change events, so edits to a row's values after it is
    /// added are not announced.
    /// </summary>
    public class ListaDiarioTotalPorDia : ObservableCollection<DiarioTotalPorDia>
    {

    }
}
