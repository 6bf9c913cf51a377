/*
 * Result holders for a comprobante comparison. ResumenMedaData stores, for one comprobante type,
 * the counts and totals of vigentes and cancelados, a Cuadra flag and lists of Comprobante with
 * errors by category. RespuestaMetaData wraps a company's RFC and name and a date range with two
 * lists of these summaries, one named SA and one named SAT. Nothing here computes a value, and
 * every list stays null until it is assigned.
 */
using System.Collections.Generic;

namespace VelleLio.Infraestructure.MetaData
{
    public class ResumenMedaData
    {
        bool _cuadra;
        IList<VelleLio.CFD.Core.Comprobante> _ingresosErrores;
        IList<VelleLio.CFD.Core.Comprobante> _egresosErrores;
        IList<VelleLio.CFD.Core.Comprobante> _trasladoErrores;
        IList<VelleLio.CFD.Core.Comprobante> _pagoErrores;

        /// <summary>
        /// Cuadra is stored as given. It is not derived from the counts or totals in this class.
        /// </summary>
        public bool Cuadra { get { return _cuadra; } set { _cuadra = value; } }
        public IList<VelleLio.CFD.Core.Comprobante> PagoErrores { get { return _pagoErrores; } set { _pagoErrores = value; } }
        public IList<VelleLio.CFD.Core.Comprobante> TrasladoErrores { get { return _trasladoErrores; } set { _trasladoErrores = value; } }
        public IList<VelleLio.CFD.Core.Comprobante> EgresosErrores { get { return _egresosErrores; } set { _egresosErrores = value; } }
        public IList<VelleLio.CFD.Core.Comprobante> IngresosErrores { get { return _ingresosErrores; } set { _ingresosErrores = value; } }

        /// <summary>
        /// TipoComprobante and Tipo are set separately, and nothing keeps them consistent with each
        /// other.
        /// </summary>
        string _tipoComprobante;
        public string TipoComprobante { get { return _tipoComprobante; } set { _tipoComprobante = value; } }
        int _numeroRegistrosVigentes;
        public int NumeroRegistrosVigentes { get { return _numeroRegistrosVigentes; } set { _numeroRegistrosVigentes = value; } }
        decimal _importeVigentes;
        public decimal ImporteVigentes { get { return _importeVigentes; } set { _importeVigentes = value; } }
        int _numeroRegistrosCancelados;
        public int NumeroRegistrosCancelados { get { return _numeroRegistrosCancelados; } set { _numeroRegistrosCancelados = value; } }
        decimal _importeCancelados;
        public decimal ImporteCancelados { get { return _importeCancelados; } set { _importeCancelados = value; } }
        int _tipo;
        public int Tipo { get { return _tipo; } set { _tipo = value; } }
    }

    public class RespuestaMetaData
    {
        /// <summary>
        /// RangoFechas starts as "", while the other strings start as null.
        /// </summary>
        string _rangoFechas = "";
        string _rfcEmpresa;
        string _nombreEmpresa;
        /// <summary>
        /// Neither summary list is initialized, so a reader must handle null.
        /// </summary>
        IList<ResumenMedaData> comprobantesSA;
        IList<ResumenMedaData> comprobantesSAT;

        public string RangoFechas { get { return _rangoFechas; } set { _rangoFechas = value; } }
        public string RfcEmpresa { get { return _rfcEmpresa; } set { _rfcEmpresa = value; } }
        public string NombreEmpresa { get { return _nombreEmpresa; } set { _nombreEmpresa = value; } }
        public IList<ResumenMedaData> ComprobantesSA { get { return comprobantesSA; } set { comprobantesSA = value; } }
        public IList<ResumenMedaData> ComprobantesSAT { get { return comprobantesSAT; } set { comprobantesSAT = value; } }
    }
}
