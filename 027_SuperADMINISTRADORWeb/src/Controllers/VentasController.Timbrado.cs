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
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.CFDI.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The files of a sales series that its screen (SeriesFoliosComprobantes) sends after saving it: its CBBs and the
    /// certificate and key of its CSDs, which the stamping of its sales reads; the search of the CFDIs stamped at its PAC, the check of a PAC account and
    /// the change of a series' PAC.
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
                buscar.PAC = NombrePAC(usaPac2 ? objetoSerie.Pac2 : objetoSerie.Pac);
                buscar.Usuario = usaPac2 ? objetoSerie.UsuarioPac2 : objetoSerie.UsuarioPac;
                buscar.Password = usaPac2 ? objetoSerie.UsuarioPassPac2 : objetoSerie.UsuarioPassPac;
                buscar.emisorRFC = RfcEmpresa(idEmpresa);
                respuesta = ((IServiciosCFD)ctx.GetObject("ServiciosCFD")).ObtenerCFDIsTimbrados(buscar)
                    ?? new CFDIResponseBuscar { cfdis = new List<CFDIDatos>(), mensaje = "El PAC no devolvió comprobantes." };
            }
            catch (Exception ex)
            {
                respuesta = new CFDIResponseBuscar { cfdis = new List<CFDIDatos>(), mensaje = ex.Message };
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(respuesta, ""));
        }

        /// <summary>
        /// The series screen's check of a PAC account: the PAC chosen (its id in the PAC list), the user and password
        /// typed, the company's RFC as issuer, asked for its stamps balance. success true when the PAC answers it,
        /// else false with the PAC's message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ValidarDatosPAC(int pac, string usuario, string contrasena, int idEmpresa)
        {
            string error = ErrorDatosPAC(pac, usuario, contrasena, idEmpresa);
            return new JsonDataResult(error == null ? "{success:true, message:'Datos Correctos.'}" : "{success:false, message:'" + error.Replace("'", "") + "'}");
        }

        /// <summary>Null when the PAC answers the account's balance; else its message.</summary>
        string ErrorDatosPAC(int pac, string usuario, string contrasena, int idEmpresa)
        {
            try
            {
                long usados, disponibles, contratados;
                ((IServiciosCFD)ContextRegistry.GetContext().GetObject("ServiciosCFD")).ObtenerCFDIDisponibles(NombrePAC(pac), usuario,
                    EncryptionHelper.Base64Encode(contrasena ?? ""), RfcEmpresa(idEmpresa), "", out usados, out disponibles, out contratados);
                return null;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// The stamps-exhausted popup: the series of the company, branch, type and series stamps from now on at the PAC
        /// chosen (its first PAC, selected) with the user and password typed (kept in base64, as the series keeps it),
        /// once that PAC accepts them (ValidarDatosPAC).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CambiarPACSerie(int idEmp, int idSuc, int idTipoComp, string serie, int pac, string usuario, string contrasena)
        {
            string error = ErrorDatosPAC(pac, usuario, contrasena, idEmp);
            if (error != null)
                return new JsonDataResult("{success:false, message:'" + error.Replace("'", "") + "'}");
            var t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            using (var cmd = new System.Data.SqlClient.SqlCommand("update tblSeriesFoliosDocumentos set pac = @pac, usuarioPac = @usuario, usuarioPassPac = @contrasena, pacUnoSeleccionado = 1, pacDosSeleccionado = 0 " +
                "where idEmpresa = @emp and idSucursal = @suc and idTipoDocto = @tipo and serie = @serie", t.Connection, t))
            {
                cmd.Parameters.AddWithValue("@pac", pac);
                cmd.Parameters.AddWithValue("@usuario", usuario);
                cmd.Parameters.AddWithValue("@contrasena", EncryptionHelper.Base64Encode(contrasena ?? ""));
                cmd.Parameters.AddWithValue("@emp", idEmp);
                cmd.Parameters.AddWithValue("@suc", idSuc);
                cmd.Parameters.AddWithValue("@tipo", idTipoComp);
                cmd.Parameters.AddWithValue("@serie", serie ?? "");
                if (cmd.ExecuteNonQuery() == 0)
                    return new JsonDataResult("{success:false, message:'No existe la serie " + (serie ?? "").Replace("'", "") + ".'}");
            }
            return new JsonDataResult("{success:true, message:''}");
        }

        string NombrePAC(int pac)
        {
            return ((IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta")).obtenerPACById(pac).Value;
        }

        string RfcEmpresa(int idEmpresa)
        {
            return ((IServiciosBaseDatos)ContextRegistry.GetContext().GetObject("ServiciosBaseDatos")).ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase),
                "select rfc from tblEmpresas where id = " + idEmpresa).ToString();
        }
    }
}
