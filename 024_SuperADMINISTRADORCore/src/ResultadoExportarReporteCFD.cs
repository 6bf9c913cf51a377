/*
 * Gathers the figures from exporting a CFD report: counts, amounts and IVA of vigente and
 * cancelled comprobantes, both for the earlier period and the current one, plus record counts and
 * amounts for earlier and added data. It also carries a database id, a text of records and a list
 * of result lines. Every member is plain storage with no calculation, so totals are only as
 * consistent as the code that fills them.
 */
using System.Collections.Generic;


namespace SuperADMINISTRADOR.Core
{
    public class ResultadoExportarReporteCFD
    {
        /// <summary>
        /// The six Anterior fields mirror the six current ones below: count, amount and IVA, each
        /// for cancelled and vigente comprobantes.
        /// </summary>
        private int _totalComprobantesCanceladosAnterior;
        private int _totalComprobantesVigentesAnterior;
        /// <summary>
        /// Counts are int while amounts and IVA are decimal, so monetary totals keep exact cents
        /// without binary rounding.
        /// </summary>
        private decimal _totalMontoComprobantesVigentesAnterior;
        private decimal _totalMontoComprobantesCanceladosAnterior;
        private decimal _totalIvaComprobantesVigentesAnterior;
        private decimal _totalIvaComprobantesCanceladosAnterior;
        private int _totalComprobantesCancelados;
        private int _totalComprobantesVigentes;
        private decimal _totalMontoComprobantesVigentes;
        private decimal _totalMontoComprobantesCancelados;
        private decimal _totalIvaComprobantesVigentes;
        private decimal _totalIvaComprobantesCancelados;
        /// <summary>
        /// Overall totals kept apart from the vigente and cancelled split; nothing here checks that
        /// they match the sums of the split fields.
        /// </summary>
        private int _totalRegistros;
        private decimal _totalImporte;
        /// <summary>
        /// NumRegAnt with ImporteAnterior and NumRegAdi with ImporteAdicionado form two count and
        /// amount pairs; they are not added into TotalRegistros or TotalImporte here. Example: 10
        /// earlier and 5 added records leave TotalRegistros at whatever the caller sets, not 15.
        /// </summary>
        private int _numRegAnt;
        private decimal _importeAnterior;
        private int _numRegAdi;
        private decimal _importeAdicionado;
        private long _idBaseDatos;
        /// <summary>
        /// A single string, separate from ListaResultado; the two are filled independently.
        /// </summary>
        private string _registros;
        /// <summary>
        /// Null until assigned; there is no constructor that creates it.
        /// </summary>
        private List<string> _listaResultado;

        public int TotalComprobantesCanceladosAnterior
        {
            get { return _totalComprobantesCanceladosAnterior; }
            set { _totalComprobantesCanceladosAnterior = value; }
        }

        public int TotalComprobantesVigentesAnterior
        {
            get { return _totalComprobantesVigentesAnterior; }
            set { _totalComprobantesVigentesAnterior = value; }
        }

        public decimal TotalMontoComprobantesVigentesAnterior
        {
            get { return _totalMontoComprobantesVigentesAnterior; }
            set { _totalMontoComprobantesVigentesAnterior = value; }
        }

        public decimal TotalMontoComprobantesCanceladosAnterior
        {
            get { return _totalMontoComprobantesCanceladosAnterior; }
            set { _totalMontoComprobantesCanceladosAnterior = value; }
        }

        public decimal TotalIvaComprobantesVigentesAnterior
        {
            get { return _totalIvaComprobantesVigentesAnterior; }
            set { _totalIvaComprobantesVigentesAnterior = value; }
        }

        public decimal TotalIvaComprobantesCanceladosAnterior
        {
            get { return _totalIvaComprobantesCanceladosAnterior; }
            set { _totalIvaComprobantesCanceladosAnterior = value; }
        }

        public int TotalComprobantesCancelados
        {
            get { return _totalComprobantesCancelados; }
            set { _totalComprobantesCancelados = value; }
        }

        public int TotalComprobantesVigentes
        {
            get { return _totalComprobantesVigentes; }
            set { _totalComprobantesVigentes = value; }
        }

        public decimal TotalMontoComprobantesVigentes
        {
            get { return _totalMontoComprobantesVigentes; }
            set { _totalMontoComprobantesVigentes = value; }
        }

        public decimal TotalMontoComprobantesCancelados
        {
            get { return _totalMontoComprobantesCancelados; }
            set { _totalMontoComprobantesCancelados = value; }
        }

        public decimal TotalIvaComprobantesVigentes
        {
            get { return _totalIvaComprobantesVigentes; }
            set { _totalIvaComprobantesVigentes = value; }
        }

        public decimal TotalIvaComprobantesCancelados
        {
            get { return _totalIvaComprobantesCancelados; }
            set { _totalIvaComprobantesCancelados = value; }
        }

        public int TotalRegistros
        {
            get { return _totalRegistros; }
            set { _totalRegistros = value; }
        }

        public decimal TotalImporte
        {
            get { return _totalImporte; }
            set { _totalImporte = value; }
        }

        public int NumRegAnt
        {
            get { return _numRegAnt; }
            set { _numRegAnt = value; }
        }

        public decimal ImporteAnterior
        {
            get { return _importeAnterior; }
            set { _importeAnterior = value; }
        }

        public int NumRegAdi
        {
            get { return _numRegAdi; }
            set { _numRegAdi = value; }
        }

        public decimal ImporteAdicionado
        {
            get { return _importeAdicionado; }
            set { _importeAdicionado = value; }
        }

        public long IdBaseDatos
        {
            get { return _idBaseDatos; }
            set { _idBaseDatos = value; }
        }

        public string Registros
        {
            get { return _registros; }
            set { _registros = value; }
        }

        /// <summary>
        /// Returns the assigned list itself, so callers adding lines change what every holder of
        /// this result sees.
        /// </summary>
        public List<string> ListaResultado
        {
            get { return _listaResultado; }
            set { _listaResultado = value; }
        }
    }
}
