using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.CFD.Core;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The DIOT of a month made from the treasury's movements (GenerarDeclaracion, when the DIOT is not made from the
    /// accounting entries): ServiciosMovimientoTesoreria.generarDiot writes the month's rows of tblDiot.
    /// </summary>
    public partial class TesoreriaController
    {
        /// <summary>
        /// Makes the month's DIOT and answers, as Contabilidad/GenerarDIOT does, the taxed, exempt and zero-rate
        /// subtotals in message and the totals by tax (then zero rate, exempt and the total) as Base64 JSON in Lista;
        /// the rows are left for Reportes/Visualizador.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarDiot(int idEmpresa, int mes, int anio)
        {
            try
            {
                var servicios = (IServiciosMovimientoTesoreria)ContextRegistry.GetContext().GetObject("ServiciosMovimientoTesoreria");
                List<Diot> lista = servicios.generarDiot(idEmpresa, mes, anio).ToList();
                DateTime inicio = new DateTime(anio, mes, 1), fin = new DateTime(anio, mes, DateTime.DaysInMonth(anio, mes));
                Session.Add("ImpresionParametros", new ParametrosReporteDTO
                {
                    Titulo = "Diot (Declaración Informativa de Operaciones con Terceros) " + inicio.ToString("dd/MM/yyyy") + " al " + fin.ToString("dd/MM/yyyy"),
                    TipoReporte = "true", Entidad = "Diot", Reporte = "Generar Declaracíon", Hql = "", IsTotalesDetalles = "", NombrePantalla = "",
                    NumeroCeros = "", ExtraParams = "", OcultarEncabezados = false
                });
                Session.Add("ImpresionListObject", lista);
                decimal gravado = lista.Sum(d => d.SubtotalGrabado), exento = lista.Sum(d => d.SubtotalExento), tasa0 = lista.Sum(d => d.SubtotalTasa0);
                List<DiotTotal> totales = lista.Where(d => Math.Round(d.SubtotalGrabado, 2) != 0).GroupBy(d => d.TipoImpuesto)
                    .Select(g => new DiotTotal { Nombre = g.Key, Importe = g.Sum(d => d.SubtotalGrabado) }).ToList();
                totales.Add(new DiotTotal { Nombre = "Tasa 0%", Importe = tasa0 });
                totales.Add(new DiotTotal { Nombre = "Tasa Exento", Importe = exento });
                totales.Add(new DiotTotal { Nombre = "Total", Importe = gravado + exento + tasa0 });
                return new JsonDataResult("{success:true,message:'" + gravado + "|" + exento + "|" + tasa0 + "',Lista:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(totales)) + "'}");
            }
            catch (Exception e)
            {
                return Fallo(e);
            }
        }
    }
}
