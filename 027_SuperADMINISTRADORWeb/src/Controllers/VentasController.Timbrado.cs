using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Mvc;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Web.Models;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.CFDI.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The files of a sales series that its screen (SeriesFoliosComprobantes) sends after saving it: its CBBs and the
    /// certificate and key of its CSDs, which the stamping of its sales reads; and the search of the CFDIs stamped at its PAC.
    /// </summary>
    public partial class VentasController
    {
        /// <summary>
        /// Stores the request's body as the file named nombre of series idSF: tipo 1 a CBB (CBB/), 2 a certificate and 3 a
        /// key (Certificados/), in the series folder (ServiciosVenta.CarpetaSerie). The screen reads no answer.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GrabarCBBsCSDsOnServer(int idSF, string nombre, int tipo)
        {
            var serie = ((IServiciosSerieFolioDocumento)ContextRegistry.GetContext().GetObject("ServiciosSerieFolioDocumento")).ObtenerSerieFolioDocumentoImpresionPorId(idSF);
            string carpeta = Path.Combine(ServiciosVenta.CarpetaSerie(sm.idBaseDatos, serie.Empresa.Id, serie.Sucursal.Id, idSF), tipo == 1 ? "CBB" : "Certificados");
            Directory.CreateDirectory(carpeta);
            using (FileStream archivo = System.IO.File.Create(Path.Combine(carpeta, Path.GetFileName(nombre))))
                Request.InputStream.CopyTo(archivo);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// The CFDIs stamped at the PAC of the series (company, branch, type and series of the screen) that match the
        /// screen's search (parametros, a CFDIParametrosBuscar as JSON): the PAC, its user and password are the
        /// series', the issuer the company. Answers the PAC's CFDIResponseBuscar as JSON; one with no CFDIs and the
        /// PAC's message when it answers none or fails.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCFDIsTimbrados(int idEmpresa, int idSucursal, int idTipoComprobante, string serie, string parametros)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            CFDIResponseBuscar respuesta;
            try
            {
                var buscar = (CFDIParametrosBuscar)JsonManager.ConvertJsonToObject(typeof(CFDIParametrosBuscar), parametros);
                var objetoSerie = ((IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento")).ObtenerSerieFolioDocumentoImpresion(idEmpresa, idSucursal, idTipoComprobante, serie);
                bool usaPac2 = objetoSerie.PacDosSeleccionado && objetoSerie.Pac2 > 0;
                buscar.PAC = ((IServiciosVenta)ctx.GetObject("ServiciosVenta")).obtenerPACById(usaPac2 ? objetoSerie.Pac2 : objetoSerie.Pac).Value;
                buscar.Usuario = usaPac2 ? objetoSerie.UsuarioPac2 : objetoSerie.UsuarioPac;
                buscar.Password = usaPac2 ? objetoSerie.UsuarioPassPac2 : objetoSerie.UsuarioPassPac;
                buscar.emisorRFC = ((IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos")).ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),
                    "select rfc from tblEmpresas where id = " + idEmpresa).ToString();
                respuesta = ((IServiciosCFD)ctx.GetObject("ServiciosCFD")).ObtenerCFDIsTimbrados(buscar)
                    ?? new CFDIResponseBuscar { cfdis = new List<CFDIDatos>(), mensaje = "El PAC no devolvió comprobantes." };
            }
            catch (Exception ex)
            {
                respuesta = new CFDIResponseBuscar { cfdis = new List<CFDIDatos>(), mensaje = ex.Message };
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(respuesta, ""));
        }
    }
}
