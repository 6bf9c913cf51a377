/*
 * Declares services over Pagare entities keyed by int, including a report query that returns a
 * DataTable and print output returned as a string. A Pagare can be built in two forms:
 * ObtenerPagare takes the date as a string and the series, deudores and avales as untyped Arrays,
 * while ObtenerPagares takes a DateTime and typed lists.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosPagare:IGenericServices<Pagare,int>
    {
        string ObtenerPagareVelleLio();

        System.Data.DataTable ObtenerRelacionPagare(string fInicio, string fFin, string where, string orderBy);

        Pagare ObtenerPagare(int id,int idBeneficiario,int folio,string fecha,int totalPagares,decimal importe,int dias,string interesMoratorio,
                                                    int moneda,Array seriesPagareDetalle,Array deudores,Array avales,bool incluirObservaciones,string observaciones);

        Pagare ObtenerPagares(int id, int idBeneficiario, int folio, DateTime fecha, int totalPagares, decimal importe, int dias, string interesMoratorio,
                                                    int moneda, IList<SeriesPagare> seriesPagareDetalle, IList<Deudor> deudores, IList<Aval> avales, bool incluirObservaciones, string observaciones);

        IList<string> ObtenerFormatoImpresion();

        IList<object> ObtenerListaPagare(Pagare p);

        string ImprimirPagare(IList<Pagare> oEntity, bool bEsImpresionCliente = false, bool bEsUpdate = false, bool bEjecutarEsquema = false, bool bValidarCSD = true);

        List<SeriesPagare> GetListDetail(Array listArray);

        /// <summary>
        /// Returns a long, while ObtenerPagarePorClaveSL takes an int folio, so passing one to the
        /// other needs an explicit cast.
        /// </summary>
        long ObtenerUltimoFolio(int serie);

        Pagare ObtenerPagarePorClaveSL(int idBeneficiario, int folio);
    }
}
