/*
 * Holds one invoice with its balance: branch and company keys, voucher type, Serie, Folio, Total,
 * Saldo, emission date and number of payments applied, plus a Seleccionado flag. SerieFolio and
 * the Render properties are computed on each read and have no setter. Eliminar and Seleccionar
 * return fixed captions that are the same for every instance.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class FacturaParcial
    {
        private Int32 _idSucursal;
        public Int32 IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        /// <summary>
        /// Auto-property Int64, while IdDocumentoVenta is int; the two ids are separate values.
        /// </summary>
        public Int64 IdVenta { get; set; }

        /// <summary>
        /// Fixed text with no backing field, so it cannot differ between rows.
        /// </summary>
        public String Eliminar
        {
            get
            {
                return "Eliminar";
            }
        }
        private bool _seleccionado;

        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }
        private int _idDocumentoVenta;

        public int IdDocumentoVenta
        {
            get { return _idDocumentoVenta; }
            set { _idDocumentoVenta = value; }
        }
        private int _claveEmpresa;

        public int ClaveEmpresa
        {
            get { return _claveEmpresa; }
            set { _claveEmpresa = value; }
        }
        private int _claveSucursal;

        public int ClaveSucursal
        {
            get { return _claveSucursal; }
            set { _claveSucursal = value; }
        }
        private int _claveComprobante;

        public int ClaveComprobante
        {
            get { return _claveComprobante; }
            set { _claveComprobante = value; }
        }
        private string _serie;

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        private long _folio;

        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        private decimal _total;

        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }
        private decimal _saldo;

        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }
        private DateTime _emision;

        public DateTime Emision
        {
            get { return _emision; }
            set { _emision = value; }
        }

        //RENDERS

        public String EmisionRender
        {
            get
            {
                // Day and month padded to two digits, four-digit year, and slashes replaced by the
                // culture's date separator.
                return Emision.ToString("dd/MM/yyyy");
            }
        }

        public String SaldoRender
        {
            get
            {
                // Two decimals with thousands grouping: 98765.4 gives 98,765.40 in a culture using
                // comma grouping and point decimals.
                return Saldo.ToString("#,##0.00");
            }
        }

        public String TotalRender
        {
            get
            {
                return Total.ToString("#,##0.00");
            }
        }

        public String SerieFolio
        {
            get
            {
                // Concatenates without a separator: Serie A and Folio 15 give A15, and a null
                // Serie gives just 15 because string concatenation treats null as empty.
                return Serie + Folio;
            }
        }

        public String Seleccionar
        {
            get
            {
                return "Seleccionar";
            }
        }

        private int _numeroPagosAplicados;

        /// <summary>
        /// Plain counter; nothing here increments it or ties it to Saldo.
        /// </summary>
        public int NumeroPagosAplicados
        {
            get { return _numeroPagosAplicados; }
            set { _numeroPagosAplicados = value; }
        }



    }
}
