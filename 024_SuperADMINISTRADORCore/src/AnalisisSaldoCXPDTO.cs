/*
 * Carries one reporting row for a supplier document: company, branch, account, group, supplier and
 * seller keys with their names, document numbers, dates, amounts, aging buckets, and tax and
 * exchange figures. Most properties only read and write their own backing field. Nothing derives
 * one stored value from another, so totals, buckets and the duplicated day counts are kept
 * consistent only by whoever fills the object. The Render properties turn a decimal into display
 * text that is blank for zero. fechaVencimiento picks one of two due dates and returns it as
 * compact text.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class AnalisisSaldoCXPDTO
    {
    
         #region
        /// <summary>
        /// Keys and names are stored separately, and no name is looked up from its key here, so a
        /// caller that sets a key must also set the matching name for both to show.
        /// </summary>
        private int _empresaId;
        private int _empresaClave;
        private int _sucursalClave;
        private int _cuentaId;
        private int _proveedorId;
        private int _cuentaClave;
        private int _grupoClave;
        /// <summary>
        /// The supplier has both an int _proveedorId and a string _proveedorClave, and each is
        /// stored on its own; changing one leaves the other as it was.
        /// </summary>
        private string _proveedorClave;
        private string _numeroPoliza;
        private string _facturaProveedor;
        private string _vendedorClave;
        private string _empresaNombre;
        private string _sucursalNombre;
        private string _cuentaNombre;
        private string _grupoNombre;
        private string _proveedorNombre;
        private string _vendedorNombre;
        private string _direccion;
        private string _telefonos;
        /// <summary>
        /// _fecha is not nullable, so an unset row reports DateTime.MinValue rather than null,
        /// unlike the three due dates that follow.
        /// </summary>
        private DateTime _fecha;
        private DateTime? _fechaVencimiento;
        /// <summary>
        /// These two nullable dates are the only inputs to the fechaVencimiento text property;
        /// _fechaVencimiento above is not read by it.
        /// </summary>
        private DateTime? _fechaVencimientoVencer;
        private DateTime? _fechaVencimientoVencido;
        private int _conceptoClave;
        private string _documento;
        private string _docuSerie;
        private string _docuAfectaSerie;
        /// <summary>
        /// Money is held as decimal, which adds cents in base 10 without drift: 0.10m + 0.20m
        /// equals exactly 0.30m.
        /// </summary>
        private decimal _importeMovimiento;
        private string _documentoAfecta;
        private decimal _importeVencido;
        /// <summary>
        /// The two payment-day fields are strings, so any day figure arrives here already as text
        /// and is never parsed or checked.
        /// </summary>
        private string _diasPagosVencido;
        private decimal _importeVencer;
        private string _diasPagosVencer;
        private long _docuNumero;
        private bool _tieneCompra;
        private string _conceptoNombre;
        /// <summary>
        /// _diasVencido and _diasVencidos are separate storage, as are _diasVencer and
        /// _diasPorVencer; writing one member of a pair does not change the other.
        /// </summary>
        private int _diasVencido;
        private int _diasVencer;
        private int _dias;
        private string _formaPago;
        private bool _esPago;
        private int _diasVencidos;
        private int _diasPorVencer;
        private decimal _importeAbonado;
        private decimal _saldoComprobanteVencido;
        private decimal _saldoComprobanteVencer;
        private string _cargoAbono;
        private long _id;
        private long _idDetalle;
        /// <summary>
        /// Three groups of bucket amounts follow, named by day or month ranges. Each is set
        /// independently, and nothing here checks that a group adds up to ImporteVencido,
        /// ImporteVencer or any other total.
        /// </summary>
        private decimal _entre1a3;
        private decimal _entre4a8;
        private decimal _masDe8;
        private decimal _porVenceMes1;
        private decimal _porVenceMes2;
        private decimal _porVenceMes3;
        private decimal _diasVencidos1a15;
        private decimal _diasVencidos16a30;
        private decimal _diasVencidos31a45;
        private decimal _diasVencidos46a60;
        private decimal _diasVencidos61aMas;
        /// <summary>
        /// The exchange rate and the national-currency figures are not linked in this class, so
        /// DiferenciaCambiaria is not derived from the two national-currency amounts.
        /// </summary>
        private decimal _tipoCambio;
        private decimal _importeMovimientoMonedaNacional;
        private decimal _importeCierreMonedaNacional;
        private decimal _diferenciaCambiaria;
        /// <summary>
        /// Tax fields are stored as given; SubTotal is not computed from them or from
        /// ImporteMovimiento.
        /// </summary>
        private decimal _iVA;
        private decimal _subTotal;
        private decimal _ivaRetenido;
        private decimal _isrRetenido;
        private decimal _ieps;

        public decimal DiasVencidos1a15
        {
            get { return _diasVencidos1a15; }
            set { _diasVencidos1a15 = value; }
        }
        /// <summary>
        /// Blank when zero, otherwise grouped with two decimals using the current culture. Under a
        /// culture with comma grouping and a point decimal, 1234.5 gives "1,234.50" and -40 gives
        /// "-40.00". A stored 0.00m equals 0, so it also shows blank.
        /// </summary>
        public string DiasVencidos1a15Render
        {
            get { return DiasVencidos1a15 == 0 ? "" : DiasVencidos1a15.ToString("#,##0.00"); }
        }
        public decimal DiasVencidos16a30
        {
            get { return _diasVencidos16a30; }
            set { _diasVencidos16a30 = value; }
        }
         /// <summary>
         /// Same blank-for-zero rule. Only an exact zero is blank: 0.004 is not zero, so it renders
         /// as "0.00".
         /// </summary>
         public string DiasVencidos16a30Render
        {
            get { return DiasVencidos16a30 == 0 ? "" : DiasVencidos16a30.ToString("#,##0.00"); }
        }
        public decimal DiasVencidos31a45
        {
            get { return _diasVencidos31a45; }
            set { _diasVencidos31a45 = value; }
        }
         /// <summary>
         /// Same rule and format as the other DiasVencidos Render properties.
         /// </summary>
         public string DiasVencidos31a45Render
        {
             get { return DiasVencidos31a45 == 0 ? "" : DiasVencidos31a45.ToString("#,##0.00"); }
        }
        public decimal DiasVencidos46a60
        {
            get { return _diasVencidos46a60; }
            set { _diasVencidos46a60 = value; }
        } 
         /// <summary>
         /// Same rule and format as the other DiasVencidos Render properties.
         /// </summary>
         public string DiasVencidos46a60Render
        {
             get { return DiasVencidos46a60 == 0 ? "" : DiasVencidos46a60.ToString("#,##0.00"); }
        }
        public decimal DiasVencidos61aMas
        {
            get { return _diasVencidos61aMas; }
            set { _diasVencidos61aMas = value; }
        }
         /// <summary>
         /// Same rule and format as the other DiasVencidos Render properties.
         /// </summary>
         public string DiasVencidos61aMasRender
        {
             get { return DiasVencidos61aMas == 0 ? "" : DiasVencidos61aMas.ToString("#,##0.00"); }
        }

        /// <summary>
        /// Dias is one more day count, independent of DiasVencido, DiasVencidos, DiasVencer and
        /// DiasPorVencer.
        /// </summary>
        public int Dias
        {
            get { return _dias; }
            set { _dias = value; }
        }
        /// <summary>
        /// The PorVenceMes buckets have no Render counterpart, so a view must format them itself
        /// and will show 0 rather than blank.
        /// </summary>
        public decimal PorVenceMes1
        {
            get { return _porVenceMes1; }
            set { _porVenceMes1 = value; }
        } 
        public decimal PorVenceMes2
        {
            get { return _porVenceMes2; }
            set { _porVenceMes2 = value; }
        }
        public decimal PorVenceMes3
        {
            get { return _porVenceMes3; }
            set { _porVenceMes3 = value; }
        }
        /// <summary>
        /// The Entre and MasDe8 buckets also have no Render form, and the values are kept exactly
        /// as set.
        /// </summary>
        public decimal Entre1a3
        {
            get { return _entre1a3; }
            set { _entre1a3 = value; }
        }
        public decimal Entre4a8
        {
            get { return _entre4a8; }
            set { _entre4a8 = value; }
        }
        public decimal MasDe8
        {
            get { return _masDe8; }
            set { _masDe8 = value; }
        } 

        public string ConceptoNombre
        {
            get { return _conceptoNombre; }
            set { _conceptoNombre = value; }
        }
        public bool TieneCompra
        {
            get { return _tieneCompra; }
            set { _tieneCompra = value; }
        }
        public int EmpresaId
        {
            get { return _empresaId; }
            set { _empresaId = value; }
        }
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }
        public int CuentaId
        {
            get { return _cuentaId; }
            set { _cuentaId = value; }
        }

        public int ProveedorId
        {
            get { return _proveedorId; }
            set { _proveedorId = value; }
        }

        public int CuentaClave
        {
            get { return _cuentaClave; }
            set { _cuentaClave = value; }
        }

        public int GrupoClave
        {
            get { return _grupoClave; }
            set { _grupoClave = value; }
        }

        public string ProveedorClave
        {
            get { return _proveedorClave; }
            set { _proveedorClave = value; }
        }

        public string VendedorClave
        {
            get { return _vendedorClave; }
            set { _vendedorClave = value; }
        }

        public string NumeroPoliza
        {
            get { return _numeroPoliza; }
            set { _numeroPoliza = value; }
        }

        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }

        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        public string CuentaNombre
        {
            get { return _cuentaNombre; }
            set { _cuentaNombre = value; }
        }

        public string GrupoNombre
        {
            get { return _grupoNombre; }
            set { _grupoNombre = value; }
        }

        public string ProveedorNombre
        {
            get { return _proveedorNombre; }
            set { _proveedorNombre = value; }
        }

        public string VendedorNombre
        {
            get { return _vendedorNombre; }
            set { _vendedorNombre = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        /// <summary>
        /// FechaVencimiento is independent of the Vencer and Vencido pair below, and setting it
        /// does not change the fechaVencimiento text.
        /// </summary>
        public DateTime? FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { _fechaVencimiento = value; }
        }

        public DateTime? FechaVencimientoVencer
        {
            get { return _fechaVencimientoVencer; }
            set { _fechaVencimientoVencer = value; }
        }

        public DateTime? FechaVencimientoVencido
        {
            get { return _fechaVencimientoVencido; }
            set { _fechaVencimientoVencido = value; }
        }


        /// <summary>
        /// Differs from FechaVencimiento only by letter case, which C# treats as a separate member.
        /// It returns FechaVencimientoVencer as ddMMyy when that has a value, otherwise
        /// FechaVencimientoVencido. The result is six digits with no separators, and a set Vencer
        /// date wins even when Vencido is also set.
        /// </summary>
        public string fechaVencimiento
        {
            get { return FechaVencimientoVencer != null ? (FechaVencimientoVencer.Value.ToString("ddMMyy")) : (FechaVencimientoVencido.Value.ToString("ddMMyy")); }
        }
        public int ConceptoClave
        {
            get { return _conceptoClave; }
            set { _conceptoClave = value; }
        }

        public string Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }
        public string DocuSerie
        {
            get { return _docuSerie; }
            set { _docuSerie = value; }
        }
        public string DocuAfectaSerie
        {
            get { return _docuAfectaSerie; }
            set { _docuAfectaSerie = value; }
        }

        public decimal ImporteMovimiento
        {
            get { return _importeMovimiento; }
            set { _importeMovimiento = value; }
        }
        /// <summary>
        /// Same blank-for-zero, two-decimal grouped format as the DiasVencidos Render properties.
        /// </summary>
        public string ImporteMovimientoRender
        {
            get { return ImporteMovimiento == 0 ? "" : ImporteMovimiento.ToString("#,##0.00"); }
        }
        public string DocumentoAfecta
        {
            get { return _documentoAfecta; }
            set { _documentoAfecta = value; }
        }

        /// <summary>
        /// ImporteVencido has no Render form, unlike ImporteVencer, so a zero here still displays
        /// as a number.
        /// </summary>
        public decimal ImporteVencido
        {
            get { return _importeVencido; }
            set { _importeVencido = value; }
        }

        public string DiasPagosVencido
        {
            get { return _diasPagosVencido; }
            set { _diasPagosVencido = value; }
        }
        public decimal ImporteVencer
        {
            get { return _importeVencer; }
            set { _importeVencer = value; }
        }
        /// <summary>
        /// Blank for zero, otherwise grouped with two decimals: 250 gives "250.00".
        /// </summary>
        public string ImporteVencerRender
        {
            get { return ImporteVencer == 0 ? "" : ImporteVencer.ToString("#,##0.00"); }
        }
        /// <summary>
        /// This property is named DiasPagoVencer, singular, while its field and DiasPagosVencido
        /// use the plural; a binding must use this exact name.
        /// </summary>
        public string DiasPagoVencer
        {
            get { return _diasPagosVencer; }
            set { _diasPagosVencer = value; }
        }

        public string Direccion
        {
            get { return _direccion; }
            set { _direccion = value; }
        }
        public string Telefonos
        {
            get { return _telefonos; }
            set { _telefonos = value; }
        }

        public long DocuNumero
        {
            get { return _docuNumero; }
            set { _docuNumero = value; }
        }
        
        /// <summary>
        /// DiasVencer and DiasPorVencer are separate values; see the field note above.
        /// </summary>
        public int DiasVencer
        {
            get { return _diasVencer; }
            set { _diasVencer = value; }
        }

        /// <summary>
        /// DiasVencido and DiasVencidos are separate values; see the field note above.
        /// </summary>
        public int DiasVencido
        {
            get { return _diasVencido; }
            set { _diasVencido = value; }
        }

        public string FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }

        /// <summary>
        /// EsPago and CargoAbono are stored independently, and nothing here ties the flag to the
        /// text.
        /// </summary>
        public bool EsPago
        {
            get { return _esPago; }
            set { _esPago = value; }
        }

        public int DiasPorVencer
        {
            get { return _diasPorVencer; }
            set { _diasPorVencer = value; }
        }

        public int DiasVencidos
        {
            get { return _diasVencidos; }
            set { _diasVencidos = value; }
        }

        public decimal ImporteAbonado
        {
            get { return _importeAbonado; }
            set { _importeAbonado = value; }
        }

        /// <summary>
        /// The two comprobante balances are stored, not derived from ImporteVencido, ImporteVencer
        /// or ImporteAbonado.
        /// </summary>
        public decimal SaldoComprobanteVencido
        {
            get { return _saldoComprobanteVencido; }
            set { _saldoComprobanteVencido = value; }
        }

        public decimal SaldoComprobanteVencer
        {
            get { return _saldoComprobanteVencer; }
            set { _saldoComprobanteVencer = value; }
        }

        public string CargoAbono
        {
            get { return _cargoAbono; }
            set { _cargoAbono = value; }
        }

        /// <summary>
        /// Id and IdDetalle are 64-bit, wider than the int keys above.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public long IdDetalle
        {
            get { return _idDetalle; }
            set { _idDetalle = value; }
        }

        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }
        public decimal ImporteMovimientoMonedaNacional
        {
            get { return _importeMovimientoMonedaNacional; }
            set { _importeMovimientoMonedaNacional = value; }
        }
        public decimal ImporteCierreMonedaNacional
        {
            get { return _importeCierreMonedaNacional; }
            set { _importeCierreMonedaNacional = value; }
        }
        /// <summary>
        /// Stored as given; no computation from TipoCambio or the national-currency amounts happens
        /// here.
        /// </summary>
        public decimal DiferenciaCambiaria
        {
            get { return _diferenciaCambiaria; }
            set { _diferenciaCambiaria = value; }
        }

        /// <summary>
        /// IVA is backed by _iVA; the property is all capitals.
        /// </summary>
        public decimal IVA
        {
            get { return _iVA; }
            set { _iVA = value; }
        }
        public decimal SubTotal
        {
            get { return _subTotal; }
            set { _subTotal = value; }
        }
        public decimal IvaRetenido
        {
            get { return _ivaRetenido; }
            set { _ivaRetenido = value; }
        }
        public decimal IsrRetenido
        {
            get { return _isrRetenido; }
            set { _isrRetenido = value; }
        }
        public decimal Ieps
        {
            get { return _ieps; }
            set { _ieps = value; }
        }
        #endregion


    }
}
