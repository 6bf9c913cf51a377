/*
 * Holds one transfer line as a bindable object: origin and destination accounts and banks, amount,
 * date, beneficiary, RFC, currency and exchange rate, plus links to a CapturasSAT and a
 * CapturaPolizaDetalle. Each setter stores the value and raises a notice with the property's name.
 * The Render properties turn these values into display strings, showing empty text for a missing
 * bank or currency and for an amount or rate that is not above zero. Their setters discard input.
 */
using System;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.UI.Core
{

    public class CapturaPolizaDetalleTransferencia : PropertyChange
    {
        private int _id;
        private int _orden;
        private CapturasSAT _idCapturaSAT;
        private CapturaPolizaDetalle _idCapturaPolizaDetalle;
        private string _cuentaOrigen;
        private Banco _bancoOrigen;
        private string _bancoOrigenExtranjero;
        private decimal _monto;
        private string _cuentaDestino;
        private Banco _bancoDestino;
        private string _bancoDestinoExtranjero;
        private DateTime _fecha;
        private string _beneficiario;
        private string _rFC;
        private MonedaSAT _moneda;
        private decimal _tipoCambio;

        public CapturaPolizaDetalleTransferencia()
        {

        }

        
        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }
        public int Orden { get { return _orden; } set { _orden = value; RaisePropertyChange("Orden"); } }
        /// <summary>
        /// IdCapturaSAT and IdCapturaPolizaDetalle hold object references, not numbers, and are
        /// null until assigned.
        /// </summary>
        public CapturasSAT IdCapturaSAT
        { 
            get { return _idCapturaSAT; } 
            set { _idCapturaSAT = value; RaisePropertyChange("IdCapturaSAT"); } 
        }
        public CapturaPolizaDetalle IdCapturaPolizaDetalle
        {
            get { return _idCapturaPolizaDetalle; }
            set { _idCapturaPolizaDetalle = value; RaisePropertyChange("IdCapturaPolizaDetalle"); }
        }
        public string CuentaOrigen { get { return _cuentaOrigen; } set { _cuentaOrigen = value; RaisePropertyChange("CuentaOrigen"); } }
        public Banco BancoOrigen { get { return _bancoOrigen; } set { _bancoOrigen = value; RaisePropertyChange("BancoOrigen"); } }
        public string BancoOrigenExtranjero { get { return _bancoOrigenExtranjero; } set { _bancoOrigenExtranjero = value; RaisePropertyChange("BancoOrigenExtranjero"); } }
        public decimal Monto { get { return _monto; } set { _monto = value; RaisePropertyChange("Monto"); } }
        public string CuentaDestino { get { return _cuentaDestino; } set { _cuentaDestino = value; RaisePropertyChange("CuentaDestino"); } }
        public Banco BancoDestino { get { return _bancoDestino; } set { _bancoDestino = value; RaisePropertyChange("BancoDestino"); } }
        public string BancoDestinoExtranjero { get { return _bancoDestinoExtranjero; } set { _bancoDestinoExtranjero = value; RaisePropertyChange("BancoDestinoExtranjero"); } }
        public DateTime Fecha { get { return _fecha; } set { _fecha = value; RaisePropertyChange("Fecha"); } }
        public string Beneficiario { get { return _beneficiario; } set { _beneficiario = value; RaisePropertyChange("Beneficiario"); } }
        public string RFC { get { return _rFC; } set { _rFC = value; RaisePropertyChange("RFC"); } }
        public MonedaSAT Moneda { get { return _moneda; } set { _moneda = value; RaisePropertyChange("Moneda"); } }
        public decimal TipoCambio { get { return _tipoCambio; } set { _tipoCambio = value; RaisePropertyChange("TipoCambio"); } }

        /// <summary>
        /// Render values are computed on each read. Changing BancoOrigen raises a notice only for
        /// "BancoOrigen", not for this property.
        /// </summary>
        public string BancoOrigenRender
        {
            get
            {
                if (this.BancoOrigen == null) { return ""; }
                return this.BancoOrigen.Nombre;
            }
            set { }
        }
        public string BancoDestinoRender
        {
            get
            {
                if (this.BancoDestino == null) { return ""; }
                return this.BancoDestino.Nombre;
            }
            set { }
        }
        /// <summary>
        /// Fecha defaults to DateTime.MinValue, which renders as 01/01/0001. In a custom format the
        /// "/" is the culture's date separator, so the output can differ by culture.
        /// </summary>
        public string FechaRender
        {
            get
            {
                return this.Fecha.ToString("dd/MM/yyyy");
            }
            set { }
        }
        /// <summary>
        /// Zero and negative amounts both render as empty text. An amount of 1500 renders as
        /// 1,500.00 with comma grouping, while other cultures may use other separators.
        /// </summary>
        public string MontoRender
        {
            get
            {
                if (this.Monto <= 0) { return ""; }
                return this.Monto.ToString("#,##0.00");
            }
            set { }
        }

        public string MonedaRender
        {
            get
            {
                if (this.Moneda == null) { return ""; }
                return this.Moneda.Nombre;
            }
            set { }
        }
        /// <summary>
        /// Follows the same rule as MontoRender: a rate of 0 shows nothing, while 17.25 shows
        /// 17.25.
        /// </summary>
        public string TipoCambioRender
        {
            get
            {
                if (this.TipoCambio <= 0) { return ""; }
                return this.TipoCambio.ToString("#,##0.00");
            }
            set { }
        }
    }
    /// <summary>
    /// Plain ObservableCollection of transfer lines; the position of an item in the collection is
    /// separate from its Orden value.
    /// </summary>
    public class ListaCapturaPolizaDetalleTransferencia : ObservableCollection<CapturaPolizaDetalleTransferencia>
    {
    }
}
