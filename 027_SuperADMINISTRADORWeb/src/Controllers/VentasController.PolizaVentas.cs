using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The sales entry (015 PolizadeVentas): the sales of the period that the screen's filters leave (its HQL over alias v),
    /// by the rules of the sales templates (tblPolizasGenerar of module 1, by their key), as the entries' generation screen
    /// makes them (ServiciosPolizaGenerar); printed as report GenerarPolizas under the screen's title, and its layout written
    /// as Poliza/&lt;title y-m-d kind number&gt;.zip (a "2" before it for the SuperCONTABILIDAD format), the name that
    /// the screen opens.
    /// </summary>
    public partial class VentasController
    {
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosGenerarPolizasSL(string parametrosSL)
        {
            string[] parametros = parametrosSL.Split('|');
            CultureInfo mx = new CultureInfo("es-MX");
            DateTime fechaPoliza = Convert.ToDateTime(parametros[12], mx);
            var ctx = ContextRegistry.GetContext();
            IServiciosPolizaGenerar servicios = (IServiciosPolizaGenerar)ctx.GetObject("ServiciosPolizaGenerar");
            TipoPoliza tipo = ((IServiciosTipoPoliza)ctx.GetObject("ServiciosTipoPoliza")).FindById(int.Parse(parametros[10]));
            rptGenerarPolizaBaseUI p = new rptGenerarPolizaBaseUI
            {
                FechaInicioRender = Convert.ToDateTime(parametros[1], mx).ToString("yyyyMMdd"),
                FechaFinRender = Convert.ToDateTime(parametros[2], mx).ToString("yyyyMMdd"),
                FechaPolizaRender = fechaPoliza.ToString("yyyyMMdd"),
                Contenido = int.Parse(parametros[3]),
                ConsolidarCuentas = parametros[3] == "2",
                idModuloGenerar = 1,
                TipoPoliza = tipo == null ? "" : tipo.Clave,
                NumeroPoliza = int.Parse(parametros[11]),
                ConceptoGeneral = parametros[13],
                idFormato = int.Parse(parametros[14]),
                Where = parametros[15]
            };
            List<Poliza> polizas = new List<Poliza>();
            try
            {
                foreach (PolizaGenerar plantilla in servicios.FindAll().Where(t => t.Modulo != null && t.Modulo.Id == 1 && !t.EsPolizaCheque).OrderBy(t => t.Clave))
                {
                    p.IdPolizaGenerar = plantilla.Id;
                    p.ConceptoRenglon = plantilla.ConceptoRenglon;
                    polizas.AddRange(servicios.GenerarPoliza(p, true, 0, null, 1));
                }
            }
            catch (Exception e)
            {
                return new JsonDataResult("{success:false,message:" + Newtonsoft.Json.JsonConvert.ToString(e.Message) + "}");
            }
            if (parametros.Length > 20 && parametros[20] == "true")
                CorregirCodigosContables(polizas);
            string archivo = (p.idFormato == 2 ? "2" : "") + parametros[0] + " " + fechaPoliza.Year + "-" + fechaPoliza.Month + "-" + fechaPoliza.Day + " " + p.TipoPoliza + p.NumeroPoliza;
            foreach (string par in new[] { "ÁA", "áa", "ÉE", "ée", "ÍI", "íi", "ÓO", "óo", "ÚU", "úu" })
                archivo = archivo.Replace(par[0], par[1]);
            return ContabilidadController.PolizaGeneradaImpresa(Session, servicios, p, polizas, parametros[0].ToUpper(), archivo);
        }

        /// <summary>
        /// The screen's "corregir códigos contables": each line whose account (and company and branch, 0 = any) a correction
        /// names (015 PolizadeVentas' catalogue, tblCorreccionesPoliza) takes its output account, company and branch (0 = the same).
        /// </summary>
        private static void CorregirCodigosContables(IEnumerable<Poliza> polizas)
        {
            IList<CorreccionPoliza> correcciones = ((IServiciosCorreccionPoliza)ContextRegistry.GetContext().GetObject("ServiciosCorreccionPoliza")).FindAll();
            foreach (Poliza linea in polizas.Where(l => !string.IsNullOrEmpty(l.CuentaSubcuenta)))
            {
                CorreccionPoliza c = correcciones.FirstOrDefault(x => (x.CodigoContableEntrada ?? "").Trim() == linea.CuentaSubcuenta
                    && (x.EmpresaEntrada == "0" || x.EmpresaEntrada == linea.Empresa.ToString()) && (x.SucursalEntrada == "0" || x.SucursalEntrada == linea.Sucursal.ToString()));
                if (c == null)
                    continue;
                linea.Cuenta = linea.CuentaSubcuenta = linea.CuentaSubcuentaAgrupador = c.CodigoContableSalida.Trim();
                if (c.EmpresaSalida != "0")
                    linea.Empresa = int.Parse(c.EmpresaSalida);
                if (c.SucursalSalida != "0")
                    linea.Sucursal = int.Parse(c.SucursalSalida);
            }
        }
    }
}
