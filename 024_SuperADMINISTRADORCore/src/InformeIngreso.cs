/*
 * Holds one InformeIngreso row: document, customer, company and branch identifiers, stored
 * amounts, payment-method and Chequera data, and read-only properties derived from them. The
 * derived amount properties split SubTotalTotal, IvaTotal and ImporteAbonoTotal into three buckets
 * by EsAnticipo and an exact match on NombreTipoDia, so summing one bucket across rows gives that
 * bucket's total. Cancelado and SerieFolio are also computed on each read. Stored values come
 * through plain setters with no validation, and the class has no data-contract attributes.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class InformeIngreso
    {
        #region Declaraciones

        /// <summary>
        /// DocuAfectaSerie and DocuAfectaNumero are kept apart from DocuSerie and DocuNumero; only
        /// the latter pair feeds SerieFolio.
        /// </summary>
        private string _docuAfectaSerie;
        private long _docuAfectaNumero;
        private long _idEgresoAnticipo;
        private int _tipoComp;
        private bool _esAnticipo;
        private int _registros;
        private string _poliza;
        private int _id;
        private int _tipoConcepto;
        private int _idEmpresa;
        private int _idSucursal;
        private string _empresaClave;
        private string _empresaNombre;
        private string _sucursalClave;
        private string _sucursalNombre;
        private DateTime _fecha;
        private long _idVenta;
        private string _tipoComprobanteClave;
        private string _tipoComprobanteNombre;
        private string _docuSerie;
        private long _docuNumero;
        private string _clienteClave;
        private string _clienteNombre;
        /// <summary>
        /// There are two sets of amounts: ImporteAbono, SubTotal and Iva, and their Total
        /// counterparts. The bucket properties read only the Total fields, so filling just the
        /// first set leaves every bucket at 0.
        /// </summary>
        private decimal _importeAbono;
        private decimal _importeAbonoTotal;
        private decimal _subTotal;
        private decimal _subTotalTotal;
        private decimal _iva;
        private decimal _ivaTotal;
        private decimal _directo;
        private decimal _sbc;
        private int _tipoDia;
        private string _nombreTipoDia;
        private bool _pagadas;
        /// <summary>
        /// Metodo and MetodoClave, and Chequera and ChequeraNombre, are independent fields. Setting
        /// an object does not fill its matching text, and setting the text does not fill the
        /// object.
        /// </summary>
        private MetodoPagoIngreso _metodo;
        private Chequera _chequera;
        private string _metodoClave;
        private string _chequeraNombre;
        private decimal _totalChequera;
        private string _tipo;
        private DateTime? _fechaCancelacion;
        private bool _esDiferencia;
        private decimal _diferencia;
        private decimal _importeFactura;

        #endregion

        #region Propiedades

        public string DocuAfectaSerie
        {
            get { return _docuAfectaSerie; }
            set { _docuAfectaSerie = value; }
        }

        public long DocuAfectaNumero
        {
            get { return _docuAfectaNumero; }
            set { _docuAfectaNumero = value; }
        }

        public long IdEgresoAnticipo
        {
            get { return _idEgresoAnticipo; }
            set { _idEgresoAnticipo = value; }
        }

        public int TipoComp
        {
            get { return _tipoComp; }
            set { _tipoComp = value; }
        }

        /// <summary>
        /// Returns SubTotalTotal only when EsAnticipo is true and NombreTipoDia equals
        /// "Aplicaciones de Anticipo" exactly, with a case- and accent-sensitive ordinal
        /// comparison; otherwise it returns 0. Example: with EsAnticipo true, that name and
        /// SubTotalTotal 100, this gives 100, while the SinAnticipo and AnticipoFacturado versions
        /// give 0.
        /// </summary>
        public decimal SubTotalTotalAnticipoAplicado
        {
            get
            {
                if (EsAnticipo && NombreTipoDia == "Aplicaciones de Anticipo")
                {
                    return SubTotalTotal;
                }
                return 0;
            }

        }

        /// <summary>
        /// Uses the same condition, applied to IvaTotal; a null NombreTipoDia fails the comparison
        /// and yields 0.
        /// </summary>
        public decimal IvaTotalAnticipoAplicado
        {
            get
            {
                if ((EsAnticipo && NombreTipoDia == "Aplicaciones de Anticipo"))
                {
                    return IvaTotal;
                }
                return 0;
            }
        }

        /// <summary>
        /// Uses the same condition again on ImporteAbonoTotal, so the three AnticipoAplicado
        /// properties always agree on whether they return a value.
        /// </summary>
        public decimal ImporteAbonoTotalAnticipoAplicado
        {
            get
            {

                if ((EsAnticipo && NombreTipoDia == "Aplicaciones de Anticipo"))
                {
                    return ImporteAbonoTotal;
                }
                return 0;
            }
        }

        /// <summary>
        /// Tests only EsAnticipo, so every non-anticipo row lands here whatever its NombreTipoDia.
        /// An anticipo row whose NombreTipoDia matches neither literal returns 0 from all three
        /// buckets, and its amounts appear in none of them.
        /// </summary>
        public decimal SubTotalTotalSinAnticipo
        {
            get
            {
                if (!EsAnticipo)
                {
                    return SubTotalTotal;
                }
                return 0;
            }

        }

        public decimal IvaTotalSinAnticipo
        {
            get
            {
                if (!EsAnticipo)
                {
                    return IvaTotal;
                }
                return 0;
            }
        }

        public decimal ImporteAbonoTotalSinAnticipo
        {
            get
            {
                if (!EsAnticipo)
                {
                    return ImporteAbonoTotal;
                }
                return 0;
            }
        }

        /// <summary>
        /// Matches "Facturación de Anticipo" with the accented ó. A value without the accent, with
        /// different case or with extra spaces does not match.
        /// </summary>
        public decimal SubTotalTotalAnticipoFacturado
        {
            get
            {
                if ((EsAnticipo && NombreTipoDia == "Facturación de Anticipo"))
                {
                    return SubTotalTotal;
                }
                return 0;
            }

        }

        /// <summary>
        /// Uses the same condition as SubTotalTotalAnticipoFacturado, applied to IvaTotal; the next
        /// property applies it to ImporteAbonoTotal.
        /// </summary>
        public decimal IvaTotalAnticipoFacturado
        {
            get
            {
                if ((EsAnticipo && NombreTipoDia == "Facturación de Anticipo"))
                {
                    return IvaTotal;
                }
                return 0;
            }
        }

        public decimal ImporteAbonoTotalAnticipoFacturado
        {
            get
            {
                if ((EsAnticipo && NombreTipoDia == "Facturación de Anticipo"))
                {
                    return ImporteAbonoTotal;
                }
                return 0;
            }
        }

        /// <summary>
        /// Gates all nine bucket properties. False sends the amounts to the SinAnticipo set; true
        /// sends them to one of the two anticipo sets, depending on NombreTipoDia.
        /// </summary>
        public bool EsAnticipo
        {
            get { return _esAnticipo; }
            set { _esAnticipo = value; }
        }

        public int Registros
        {
            get { return _registros; }
            set { _registros = value; }
        }

        public string Poliza
        {
            get { return _poliza; }
            set { _poliza = value; }
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int TipoConcepto
        {
            get { return _tipoConcepto; }
            set { _tipoConcepto = value; }
        }

        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        public string EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        /// <summary>
        /// Returns 0 when FechaCancelacion has a value and 1 when it is null.
        /// </summary>
        public int Cancelado
        {
            get { return FechaCancelacion.HasValue ? 0 : 1; }
        }

        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        public string SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }

        public string TipoComprobanteClave
        {
            get { return _tipoComprobanteClave; }
            set { _tipoComprobanteClave = value; }
        }

        public string TipoComprobanteNombre
        {
            get { return _tipoComprobanteNombre; }
            set { _tipoComprobanteNombre = value; }
        }

        public string DocuSerie
        {
            get { return _docuSerie; }
            set { _docuSerie = value; }
        }

        public long DocuNumero
        {
            get { return _docuNumero; }
            set { _docuNumero = value; }
        }

        public string ClienteClave
        {
            get { return _clienteClave; }
            set { _clienteClave = value; }
        }

        public string ClienteNombre
        {
            get { return _clienteNombre; }
            set { _clienteNombre = value; }
        }

        public decimal ImporteAbono
        {
            get { return _importeAbono; }
            set { _importeAbono = value; }
        }

        public decimal ImporteAbonoTotal
        {
            get { return _importeAbonoTotal; }
            set { _importeAbonoTotal = value; }
        }

        public decimal SubTotal
        {
            get { return _subTotal; }
            set { _subTotal = value; }
        }

        public decimal SubTotalTotal
        {
            get { return _subTotalTotal; }
            set { _subTotalTotal = value; }
        }

        public decimal Iva
        {
            get { return _iva; }
            set { _iva = value; }
        }

        public decimal IvaTotal
        {
            get { return _ivaTotal; }
            set { _ivaTotal = value; }
        }

        public decimal Directo
        {
            get { return _directo; }
            set { _directo = value; }
        }

        public decimal Sbc
        {
            get { return _sbc; }
            set { _sbc = value; }
        }

        public int TipoDia
        {
            get { return _tipoDia; }
            set { _tipoDia = value; }
        }

        /// <summary>
        /// Free text that the bucket properties compare against two fixed literals; they never read
        /// the int TipoDia.
        /// </summary>
        public string NombreTipoDia
        {
            get { return _nombreTipoDia; }
            set { _nombreTipoDia = value; }
        }

        public bool Pagadas
        {
            get { return _pagadas; }
            set { _pagadas = value; }
        }

        public MetodoPagoIngreso Metodo
        {
            get { return _metodo; }
            set { _metodo = value; }
        }

        public Chequera Chequera
        {
            get { return _chequera; }
            set { _chequera = value; }
        }

        public string MetodoClave
        {
            get { return _metodoClave; }
            set { _metodoClave = value; }
        }

        public string ChequeraNombre
        {
            get { return _chequeraNombre; }
            set { _chequeraNombre = value; }
        }

        public decimal TotalChequera
        {
            get { return _totalChequera; }
            set { _totalChequera = value; }
        }

        public string Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }

        /// <summary>
        /// Joins DocuSerie, with null turned into "", and DocuNumero with no separator: "A" and 123
        /// give "A123", and a null serie gives "123".
        /// </summary>
        public string SerieFolio
        {
            get { return (DocuSerie ?? "") + (DocuNumero); }
        }

        public bool EsDiferencia
        {
            get { return _esDiferencia; }
            set { _esDiferencia = value; }
        }

        public decimal Diferencia
        {
            get { return _diferencia; }
            set { _diferencia = value; }
        }

        public decimal ImporteFactura
        {
            get { return _importeFactura; }
            set { _importeFactura = value; }
        }
        #endregion
    }
}
