/*
 * A flat report row that holds per-supplier amounts by tax treatment, together with supplier and
 * company identifiers, an operation type, a rate, foreign-currency amounts with their exchange
 * rate, and references to the source policy, check, purchase and invoice. Every stored value is a
 * field-backed DataMember property, so the row serializes as a data contract. Two computed
 * properties, OrdenTasa and TotalRender, are not DataMember and ignore assignments. OrdenTasa
 * turns the Tasa text into a sort rank, and TotalRender combines the amount fields into a net
 * total.
 */
using System;

using System.Runtime.Serialization;
using VelleLio.Base;

namespace SuperADMINISTRADOR.Core

{
    [DataContract]
    public class rptDeclaracionDiot
    {
        private int _id;
        /// <summary>
        /// Supplier data comes as a numeric key plus name and RFC. The same key-plus-name layout
        /// repeats below for company, supplier company, supplier branch, TiposOpTerceros and
        /// operation.
        /// </summary>
        private int _proveedorClave;
        private string _proveedorNombre;
        private string _proveedorRFC;
        /// <summary>
        /// _subTotal is separate from SubtotalGrabado, SubtotalTasa0 and SubtotalExento, and
        /// TotalRender does not use it.
        /// </summary>
        private decimal _subTotal;
        /// <summary>
        /// The int code and its name in _tipoProveedorNombre are stored independently, and nothing
        /// here checks that they match.
        /// </summary>
        private int _tipoProveedor;
        private string _tipoProveedorNombre;

        private int _empresaClave;
        private string _empresaNombre;

        private int _empresaProvClave;
        private string _empresaProvNombre;

        private int _sucursalProvClave;
        private string _sucursalProvNombre;

        private int _tiposOpTercerosClave;
        private string _tiposOpTercerosNombre;

        private int _operacionClave;
        private string _operacionNombre;

        /// <summary>
        /// The rate is kept as text rather than a number, and OrdenTasa maps that text to a rank.
        /// </summary>
        private string _tasa;
        private decimal _importeTasa;
        private string _tipoPoliza;
        private int _poliza;
        private string _tax;
        private string _paisNombre;
        private string _nacionalidad;
        /// <summary>
        /// The tax breakdown amounts start at 0 and are each set on their own. TotalRender combines
        /// only some of them.
        /// </summary>
        private decimal _subtotalGrabado;
        private decimal _ivaGrabado;
        private decimal _subtotalIEPS;
        private decimal _ivaRetenido;
        private decimal _isrRetenido;
        private decimal _ivaBonificacion;
        private decimal _ivaIEPS;
        private decimal _subtotalTasa0;
        private decimal _subtotalExento;
        private string _tipoMovimiento;
        private decimal _subtotalNoAcreditable;
        private decimal _ivaNoAcreditable;
        private string _factura;
        /// <summary>
        /// _fecha is non-nullable and reads DateTime.MinValue when unset, while _fechaPoliza is
        /// nullable and reads null.
        /// </summary>
        private DateTime _fecha;
        private string _referencia;
        /// <summary>
        /// _noAplicado, _anioNoAplicado and _mesNoAplicado are stored independently. The year and
        /// month are plain ints with no range check, and 0 is what they read when unset.
        /// </summary>
        private bool _usado;
        private bool _noAplicado;
        private int _anioNoAplicado;
        private int _mesNoAplicado;
        /// <summary>
        /// _idCheque and _idCompra are long references. ChequeFolio is stored apart from IdCheque.
        /// </summary>
        private long _idCheque;
        private long _idCompra;
        /// <summary>
        /// The CFDI description and the UUID are free strings, with no format check in this class.
        /// </summary>
        private string _cFDIDescripcion;
        private string _uUID;
        private DateTime? _fechaPoliza;
        private string _chequeraNombre;
        private string _cuentaBancaria;

        private long _chequeFolio;

        /// <summary>
        /// This row keeps a single accounting code, whereas Gasto keeps separate supplier and
        /// creditor codes.
        /// </summary>
        private string _codigoContable;
        /// <summary>
        /// TipoCambio and the ME amounts sit beside SubtotalGrabado and IvaGrabado. Nothing here
        /// converts one set into the other, so each set holds only what was assigned to it.
        /// </summary>
        private decimal _tipoCambio;
        private decimal _subtotalGrabadoME;
        private decimal _ivaGrabadoME;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int ProveedorClave
        {
            get { return _proveedorClave; }
            set { _proveedorClave = value; }
        }
        [DataMember]
        public string ProveedorNombre
        {
            get { return _proveedorNombre; }
            set { _proveedorNombre = value; }
        }
        [DataMember]
        public string ProveedorRFC
        {
            get { return _proveedorRFC; }
            set { _proveedorRFC = value; }
        }
        [DataMember]
        public decimal SubTotal
        {
            get { return _subTotal; }
            set { _subTotal = value; }
        }
        [DataMember]
        public int TipoProveedor
        {
            get { return _tipoProveedor; }
            set { _tipoProveedor = value; }
        }
        [DataMember]
        public string TipoProveedorNombre
        {
            get { return _tipoProveedorNombre; }
            set { _tipoProveedorNombre = value; }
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
        public int EmpresaProvClave
        {
            get { return _empresaProvClave; }
            set { _empresaProvClave = value; }
        }
        [DataMember]
        public string EmpresaProvNombre
        {
            get { return _empresaProvNombre; }
            set { _empresaProvNombre = value; }
        }
        [DataMember]
        public int SucursalProvClave
        {
            get { return _sucursalProvClave; }
            set { _sucursalProvClave = value; }
        }
        [DataMember]
        public string SucursalProvNombre
        {
            get { return _sucursalProvNombre; }
            set { _sucursalProvNombre = value; }
        }
        [DataMember]
        public int TiposOpTercerosClave
        {
            get { return _tiposOpTercerosClave; }
            set { _tiposOpTercerosClave = value; }
        }
        [DataMember]
        public string TiposOpTercerosNombre
        {
            get { return _tiposOpTercerosNombre; }
            set { _tiposOpTercerosNombre = value; }
        }
        [DataMember]
        public int OperacionClave
        {
            get { return _operacionClave; }
            set { _operacionClave = value; }
        }
        [DataMember]
        public string OperacionNombre
        {
            get { return _operacionNombre; }
            set { _operacionNombre = value; }
        }
        [DataMember]
        public string Tasa
        {
            get { return _tasa; }
            set { _tasa = value; }
        }
        /// <summary>
        /// Derives a sort rank from Tasa: E gives 1, 0% gives 2, 8% gives 3 and 16% gives 4, with
        /// or without a space before the percent sign. Trim strips only the outer whitespace, so '
        /// 16% ' ranks 4. By contrast, '16  %' with two spaces, '16.0%' or any other text matches
        /// no case and ranks 0, below E. Tasa must not be null, because Trim is called on it
        /// directly. The setter discards any value, and the property is not a DataMember.
        /// </summary>
        public int OrdenTasa
        {
            get
            {
                int ordenTasa = 0;
                switch (Tasa.Trim())
                {
                    // Matching is case-sensitive, so a lowercase 'e' ranks 0.
                    case "E": ordenTasa = 1; break;
                    case "0%": ordenTasa = 2; break;
                    case "8%": ordenTasa = 3; break;
                    case "16%": ordenTasa = 4; break;
                    case "16 %": ordenTasa = 4; break;
                    case "0 %": ordenTasa = 2; break;
                    case "8 %": ordenTasa = 3; break;
                }
                return ordenTasa;
            }
            set { }
        }
        /// <summary>
        /// The amount for the Tasa rate is stored as assigned and is not recomputed from Tasa or
        /// the subtotals. TotalRender leaves it out.
        /// </summary>
        [DataMember]
        public decimal ImporteTasa
        {
            get { return _importeTasa; }
            set { _importeTasa = value; }
        }
        [DataMember]
        public string TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }
        [DataMember]
        public int Poliza
        {
            get { return _poliza; }
            set { _poliza = value; }
        }
        [DataMember]
        public string Tax
        {
            get { return _tax; }
            set { _tax = value; }
        }
        [DataMember]
        public string PaisNombre
        {
            get { return _paisNombre; }
            set { _paisNombre = value; }
        }
        [DataMember]
        public string Nacionalidad
        {
            get { return _nacionalidad; }
            set { _nacionalidad = value; }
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
        public decimal SubtotalIEPS
        {
            get { return _subtotalIEPS; }
            set { _subtotalIEPS = value; }
        }
        [DataMember]
        public decimal IvaRetenido
        {
            get { return _ivaRetenido; }
            set { _ivaRetenido = value; }
        }
        [DataMember]
        public decimal IsrRetenido
        {
            get { return _isrRetenido; }
            set { _isrRetenido = value; }
        }
        [DataMember]
        public decimal IvaBonificacion
        {
            get { return _ivaBonificacion; }
            set { _ivaBonificacion = value; }
        }
        [DataMember]
        public decimal IvaIEPS
        {
            get { return _ivaIEPS; }
            set { _ivaIEPS = value; }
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
        public string TipoMovimiento
        {
            get { return _tipoMovimiento; }
            set { _tipoMovimiento = value; }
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
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        [DataMember]
        public decimal SubtotalGrabadoME
        {
            get { return _subtotalGrabadoME; }
            set { _subtotalGrabadoME = value; }
        }

        [DataMember]
        public decimal IvaGrabadoME
        {
            get { return _ivaGrabadoME; }
            set { _ivaGrabadoME = value; }
        }

        /// <summary>
        /// Net total: SubtotalGrabado + SubtotalExento + SubtotalTasa0 + IvaGrabado - IvaRetenido -
        /// IsrRetenido + IvaIEPS. For example, 1000 + 200 + 100 + 160 - 106.67 - 100 + 0 = 1253.33.
        /// The sum leaves out SubTotal, ImporteTasa, SubtotalIEPS, IvaBonificacion, the
        /// NoAcreditable amounts and the ME amounts. Assignments are ignored, so every read
        /// recomputes the total from the current fields.
        /// </summary>
        public decimal TotalRender
        {
            get
            {
                return SubtotalGrabado + SubtotalExento + SubtotalTasa0 + IvaGrabado
                - IvaRetenido - IsrRetenido + IvaIEPS;
            }
            set { }
        }
    }
}
