/*
 * Holds one line of a DiarioCobrador: document type, serie and folio, emission date, amount,
 * balance, client and concept, plus a back-reference to its header. Plain properties notify
 * through RaisePropertyChange. The Render properties are read-only strings computed on each read
 * from Tipo, Importe, Emision and Saldo. The two list classes are the collection types for headers
 * and for lines.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class DiarioCobradorDetalle : PropertyChange
    {
        #region Propiedades

        int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        TipoComprobanteVentaDTO _tipoComprobante;
        public TipoComprobanteVentaDTO TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; RaisePropertyChange("TipoComprobante"); }
        }

        string _serie;
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; RaisePropertyChange("Serie"); }
        }

        long _folio;
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }

        DateTime _emision;
        public DateTime Emision
        {
            get { return _emision; }
            set { _emision = value; RaisePropertyChange("Emision"); }
        }

        decimal _importe;
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; RaisePropertyChange("Importe"); }
        }

        decimal _saldo;
        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; RaisePropertyChange("Saldo"); }
        }

        int _tipo;
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; RaisePropertyChange("Tipo"); }
        }

        ClienteDTO _cliente;
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; RaisePropertyChange("Cliente"); }
        }
        
        int _tipoDetalle;
        public int TipoDetalle
        {
            get { return _tipoDetalle; }
            set { _tipoDetalle = value; RaisePropertyChange("TipoDetalle"); }
        }
        
        string _concepto;
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; RaisePropertyChange("Concepto"); }
        }

        #region Render
        /// <summary>
        /// Only a Tipo equal to 1 yields "Revisión". Every other value, including the default 0,
        /// yields "Cobranza".
        /// </summary>
        public string TipoRender
        {
            get 
            {
                if (Tipo == 1)
                    return "Revisión";
                else
                    return "Cobranza";
            }
        }

        /// <summary>
        /// Formats with thousands grouping and exactly two decimals in the current culture. For
        /// example, 1234.5 becomes "1,234.50" where the group separator is a comma and the decimal
        /// mark a period. Setting Importe raises only "Importe", not "ImporteRender".
        /// </summary>
        public string ImporteRender
        {
            get { return this.Importe.ToString("#,##0.00"); }
        }

        /// <summary>
        /// Gives a two-digit day and month and a four-digit year. The "/" in the pattern is
        /// replaced by the current culture's date separator, and a default DateTime renders as
        /// 01/01/0001.
        /// </summary>
        public string EmisionRender
        {
            get { return this.Emision.ToString("dd/MM/yyyy"); }
        }

        /// <summary>
        /// Same pattern and culture rules as ImporteRender, applied to Saldo. The two amounts are
        /// stored independently, so nothing here keeps Saldo at or below Importe.
        /// </summary>
        public string SaldoRender
        {
            get { return this.Saldo.ToString("#,##0.00"); }
        }
        #endregion Render

        /// <summary>
        /// Back-reference to the header. Setting it does not add this line to that header's
        /// Detalle, so the caller keeps both sides in step.
        /// </summary>
        DiarioCobrador _diarioCobrador;
        public DiarioCobrador DiarioCobrador
        {
            get { return _diarioCobrador; }
            set { _diarioCobrador = value; RaisePropertyChange("DiarioCobrador"); }
        }
        
        #endregion

    }

    public class ListaDiarioCobrador : ObservableCollection<DiarioCobrador>
    {

    }

    public class ListaDiarioCobradorDetalle : ObservableCollection<DiarioCobradorDetalle>
    {

    }
}
