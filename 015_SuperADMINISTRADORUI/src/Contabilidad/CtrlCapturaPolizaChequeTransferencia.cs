/*
 * Holds the data captured for one cheque or transfer: folio, date, payee and RFC, currency with
 * exchange rate, amount, and the origin and destination account and bank. It is a plain set of
 * auto-properties with no checks or behavior.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public class CtrlCapturaPolizaChequeTransferencia
    {
        public int TipoChequera { get; set; } //Cheque o Transferencia
        public long Folio { get; set; }
        public DateTime Fecha { get; set; }
        public string Beneficiario { get; set; }
        public string RFC { get; set; }
        public int Moneda { get; set; }
        public decimal TipoCambio { get; set; }
        public decimal Importe { get; set; }
        public string CuentaOrigen { get; set; }
        public int BancoOrigen { get; set; }
        public string CuentaDestino { get; set; }
        public int BancoDestino { get; set; }
    }
}
