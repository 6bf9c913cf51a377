/*
 * Flattens a payment movement and its document lines into a single report row. Company, branch,
 * seller, user, customer and account appear as integer keys and names, and currency, bank, account
 * and method appear as strings rather than the objects MovimientoPago holds. The class has no
 * serialization attributes and no logic; each property reads and writes its own field. The code
 * that fills the row must therefore set every value, including totals such as TotalAbonado, which
 * is not summed here.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class MovimientoPagoReporte
    {
        #region Atributos
        private string _sat;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _vendedorClave;
        private string _VendedorNombre;
        private int _usuarioElaboraClave;
        private string _usuarioElaboraNombre;
        private int _clienteClave;
        private string _clienteNombre;
        private int _cuentaClave;
        /// <summary>
        /// _folio and _ffolio back two different properties, Folio and folio, so writing one leaves
        /// the other unchanged.
        /// </summary>
        private long _folio;
        /// <summary>
        /// Serie and Folio are kept apart; unlike MovimientoPagoDetalle, this class has no combined
        /// SerieFolio property.
        /// </summary>
        private string _serie;
        private DateTime _fecha;
        /// <summary>
        /// All dates here are non-nullable DateTime, so a missing deposit or application date reads
        /// as DateTime.MinValue, whereas MovimientoPago.FechaDeposito and FechaAplicado are
        /// nullable.
        /// </summary>
        private DateTime _fechaDeposito;
        private string _conceptoNombre;
        private long _ffolio;
        private string _Observaciones;
        private string _comentarios;
        private string _ChequeraAbreviacion;
        private string _MetodoAbreviacion;
        private decimal _Importe;
        private decimal _Abono;
        private decimal _Saldo;
        private long _FolioPago;
        private int _IdEmpresa;
        /// <summary>
        /// Subtotal, Iva and Importe are stored independently; Importe is not computed as their
        /// sum.
        /// </summary>
        private decimal _Subtotal;
        private decimal _Iva;
        private string _Moneda;
        private decimal _tipoCambio;
        private string _cTNombre;
        private DateTime _fechaEmision;
        private DateTime _fechaAplicacion;
        private decimal _totalAbonado;
        private string _bancoDestino;
        private string _region;
        /// <summary>
        /// _SaldoAntesAbono, _Abono, _Saldo and _Abonar are separate stored amounts; the row does
        /// not check that the balance before payment minus the payment equals the balance.
        /// </summary>
        private decimal _SaldoAntesAbono;
        private string _CuentaBancaria;
        private decimal _Abonar;

        #endregion Atributos
        #region Propiedades
        public string Sat
        {
            get { return _sat; }
            set { _sat = value; }
        }

        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        public int VendedorClave
        {
            get { return _vendedorClave; }
            set { _vendedorClave = value; }
        }

        public string VendedorNombre
        {
            get { return _VendedorNombre; }
            set { _VendedorNombre = value; }
        }

        public int UsuarioElaboraClave
        {
            get { return _usuarioElaboraClave; }
            set { _usuarioElaboraClave = value; }
        }

        public string UsuarioElaboraNombre
        {
            get { return _usuarioElaboraNombre; }
            set { _usuarioElaboraNombre = value; }
        }

        public int ClienteClave
        {
            get { return _clienteClave; }
            set { _clienteClave = value; }
        }

        public string ClienteNombre
        {
            get { return _clienteNombre; }
            set { _clienteNombre = value; }
        }

        public int CuentaClave
        {
            get { return _cuentaClave; }
            set { _cuentaClave = value; }
        }

        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public DateTime FechaDeposito
        {
            get { return _fechaDeposito; }
            set { _fechaDeposito = value; }
        }

        public string ConceptoNombre
        {
            get { return _conceptoNombre; }
            set { _conceptoNombre = value; }
        }

        /// <summary>
        /// The name differs from Folio only by case. C# treats them as distinct members, but
        /// anything that matches property names without regard to case cannot tell them apart.
        /// </summary>
        public long folio
        {
            get { return _ffolio; }
            set { _ffolio = value; }
        }

        public string Observaciones
        {
            get { return _Observaciones; }
            set { _Observaciones = value; }
        }

        public string Comentarios
        {
            get { return _comentarios; }
            set { _comentarios = value; }
        }

        public string ChequeraAbreviacion
        {
            get { return _ChequeraAbreviacion; }
            set { _ChequeraAbreviacion = value; }
        }

        public string MetodoAbreviacion
        {
            get { return _MetodoAbreviacion; }
            set { _MetodoAbreviacion = value; }
        }

        public decimal Importe
        {
            get { return _Importe; }
            set { _Importe = value; }
        }

        public decimal Abono
        {
            get { return _Abono; }
            set { _Abono = value; }
        }

        public decimal Saldo
        {
            get { return _Saldo; }
            set { _Saldo = value; }
        }

        public long FolioPago
        {
            get { return _FolioPago; }
            set { _FolioPago = value; }
        }

        /// <summary>
        /// IdEmpresa is separate from EmpresaClave; both are ints and neither is derived from the
        /// other.
        /// </summary>
        public int IdEmpresa
        {
            get { return _IdEmpresa; }
            set { _IdEmpresa = value; }
        }

        public decimal Subtotal
        {
            get { return _Subtotal; }
            set { _Subtotal = value; }
        }

        public decimal Iva
        {
            get { return _Iva; }
            set { _Iva = value; }
        }

        /// <summary>
        /// A string here, while MovimientoPago and MovimientoPagoDetalle use a Moneda object.
        /// </summary>
        public string Moneda
        {
            get { return _Moneda; }
            set { _Moneda = value; }
        }

        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        /// <summary>
        /// Only a name string, whereas MovimientoPago keeps a CuentaTesoreriaNivel object under CT.
        /// </summary>
        public string CTNombre
        {
            get { return _cTNombre; }
            set { _cTNombre = value; }
        }

        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        public DateTime FechaAplicacion
        {
            get { return _fechaAplicacion; }
            set { _fechaAplicacion = value; }
        }

        /// <summary>
        /// Stored, not computed from Abono or from other rows, so the code that fills the row sets
        /// it.
        /// </summary>
        public decimal TotalAbonado
        {
            get { return _totalAbonado; }
            set { _totalAbonado = value; }
        }

        public string BancoDestino
        {
            get { return _bancoDestino; }
            set { _bancoDestino = value; }
        }

        public string Region
        {
            get { return _region; }
            set { _region = value; }
        }

        public decimal SaldoAntesAbono
        {
            get { return _SaldoAntesAbono; }
            set { _SaldoAntesAbono = value; }
        }

        /// <summary>
        /// A string here, while MovimientoPago holds a CuentaBancaria object.
        /// </summary>
        public string CuentaBancaria
        {
            get { return _CuentaBancaria; }
            set { _CuentaBancaria = value; }
        }

        public decimal Abonar
        {
            get { return _Abonar; }
            set { _Abonar = value; }
        }
        #endregion Propiedades
    }
}
