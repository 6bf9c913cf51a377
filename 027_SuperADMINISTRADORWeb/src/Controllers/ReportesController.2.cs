/*
 * Works out the company name and company id to show as report filters by reading properties from
 * the first element of a report's data source, and falls back to the values in Parametros. Both
 * methods accept only a generic List<T> with at least one element. A null, empty or non-generic
 * list, or any exception during lookup, yields the Parametros value. Property paths are tried in a
 * fixed order and the first non-empty result wins, so the order decides which field a report
 * shows.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Web;
using System.Web.Mvc;
using VelleLio.Base;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure;
using DataDynamics.ActiveReports.Export.Pdf;
using DataDynamics.ActiveReports.Export.Xls;
using DataDynamics.ActiveReports;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ReportesController : Controller
    {
        /// <summary>
        /// Se obtiene el valor del Nombre de Empresa a través de su parámetro
        /// (en caso de que no se haya pasado, se dará la información de 
        /// "parametros.NombreEmpresa"
        /// </summary>
        /// <param name="listaFuente"></param>
        private string ObtenerNombreEmpresaFiltro(Parameter pNombreEmpresa, IList listaFuente)
        {
            // Any exception inside the try, including calling ToString on a null lookup result, is
            // swallowed by the catch and turned into the Parametros name.
            try
            {
                if (listaFuente != null)
                {
                    // The check compares the runtime type name, so only List<T> passes; for
                    // example List<Comprobante> gives
                    // "System.Collections.Generic.List`1[VelleLio.CFD.Core.Comprobante]". Arrays
                    // and other IList types use the fallback.
                    if (listaFuente.GetType().ToString().StartsWith("System.Collections.Generic.List`1"))
                    {
                        if (listaFuente.Count > 0)
                        {
                            // Only the first element is read, on the premise that every row of the
                            // report belongs to the same company.
                            string nombreEmpresa = Tools.ObtenerValorPropiedad("NombreEmpresa", listaFuente[0], false).ToString();
                            // The type must match Comprobante exactly, so subclasses keep the
                            // NombreEmpresa value read above.
                            if (listaFuente[0].GetType() == typeof(VelleLio.CFD.Core.Comprobante))
                            {
                                // For an issued voucher the company is the issuer; otherwise it is
                                // the receiver. The name read above is replaced only when that
                                // party is not null.
                                if (((VelleLio.CFD.Core.Comprobante)listaFuente[0]).Emitido)
                                {
                                    if (((VelleLio.CFD.Core.Comprobante)listaFuente[0]).Emisor != null)
                                        nombreEmpresa = ((VelleLio.CFD.Core.Comprobante)listaFuente[0]).Emisor.Nombre;
                                }
                                else
                                {
                                    if (((VelleLio.CFD.Core.Comprobante)listaFuente[0]).Receptor != null)
                                        nombreEmpresa = ((VelleLio.CFD.Core.Comprobante)listaFuente[0]).Receptor.Nombre;
                                }
                            }
                            // Reached when neither NombreEmpresa nor the Comprobante party
                            // produced a name; the alternate paths below are tried in order.
                            if (string.IsNullOrEmpty(nombreEmpresa))
                            {
                                nombreEmpresa = Tools.ObtenerValorPropiedad("EmpresaNombre", listaFuente[0], false).ToString();
                                if (!string.IsNullOrEmpty(nombreEmpresa))
                                    return nombreEmpresa;
                                nombreEmpresa = Tools.ObtenerValorPropiedad("Empresa.Nombre", listaFuente[0], false).ToString();
                                if (!string.IsNullOrEmpty(nombreEmpresa))
                                    return nombreEmpresa;
                                nombreEmpresa = Tools.ObtenerValorPropiedad("IdEmpresaNombre", listaFuente[0], false).ToString();
                                if (!string.IsNullOrEmpty(nombreEmpresa))
                                    return nombreEmpresa;                                
                                else
                                    return Parametros.NombreEmpresa;
                            }
                            else
                                return nombreEmpresa.ToString();
                        }
                        else
                            return Parametros.NombreEmpresa;
                    }
                    else
                        return Parametros.NombreEmpresa;
                }
            }
            catch
            {
                return Parametros.NombreEmpresa;
            }

            // Reached only when listaFuente is null, because every branch inside the non-null case
            // returns.
            return Parametros.NombreEmpresa;
        }

        /// <summary>
        /// Se obtiene el valor del Id de Empresa a través de su parámetro
        /// (en caso de que no se haya pasado, se dará la información de 
        /// "parametros.IdEmpresa"
        /// </summary>
        /// <param name="listaFuente"></param>
        private string ObtenerIdEmpresaFiltro(Parameter pIdEmpresa, IList listaFuente)
        {
            // This initial value is replaced by the first lookup, or a fallback is returned,
            // before the method ends.
            string idEmpresa = "0";
            try
            {
                if (listaFuente != null)
                {
                    if (listaFuente.GetType().ToString().StartsWith("System.Collections.Generic.List`1"))
                    {
                        if (listaFuente.Count > 0)
                        {
                            // A lookup that yields a number is still accepted; an int 0 becomes
                            // "0", which is not empty and is returned at once without trying the
                            // later paths.
                            idEmpresa = Tools.ObtenerValorPropiedad("IdEmpresa.Id", listaFuente[0], false).ToString();
                            if (!string.IsNullOrEmpty(idEmpresa))
                                return idEmpresa;
                            idEmpresa = Tools.ObtenerValorPropiedad("IdEmpresa", listaFuente[0], false).ToString();
                            if (!string.IsNullOrEmpty(idEmpresa))
                                return idEmpresa;
                            idEmpresa = Tools.ObtenerValorPropiedad("EmpresaId", listaFuente[0], false).ToString();
                            if (!string.IsNullOrEmpty(idEmpresa))
                                return idEmpresa;
                            idEmpresa = Tools.ObtenerValorPropiedad("Empresa.Id", listaFuente[0], false).ToString();
                            if (!string.IsNullOrEmpty(idEmpresa))
                                return idEmpresa;
                            idEmpresa = Tools.ObtenerValorPropiedad("IdEmpresaId", listaFuente[0], false).ToString();
                            if (!string.IsNullOrEmpty(idEmpresa))
                                return idEmpresa;
                            // None of the five paths gave a non-empty string, so the configured
                            // company id is used.
                            return Parametros.IdEmpresa.ToString();
                        }
                        else
                            return Parametros.IdEmpresa.ToString();
                    }
                    else
                        return Parametros.IdEmpresa.ToString();
                }
            }
            catch
            {
                // Any exception thrown during the lookups ends here and falls back to the
                // configured id.
                return Parametros.IdEmpresa.ToString();
            }

            // Reached only when listaFuente is null.
            return Parametros.IdEmpresa.ToString();
        }
    }
}
