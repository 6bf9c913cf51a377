using System;
using System.Collections;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// Petty cash (CapturaCajaChica, the petty-cash kinds' catalogues, AsignacionFondoFijoCajaChica): the box of a day
    /// with its lines, their marks of use in a cheque, the screen's settings and the fixed fund of a month.
    /// </summary>
    public partial class TesoreriaController
    {
        IServiciosCajaChica ServiciosCaja
        {
            get { return (IServiciosCajaChica)ContextRegistry.GetContext().GetObject("ServiciosCajaChica"); }
        }

        static ActionResult Respuesta(string mensaje)
        {
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, mensaje, ""));
        }

        static ActionResult RespuestaCaja(CajaChica caja)
        {
            return Respuesta(EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(caja, string.Empty)));
        }

        ActionResult Fallo(Exception e)
        {
            NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
            return new JsonDataResult(JsonManager.CreateJSONMessage(false, e.Message, ""));
        }

        /// <summary>The box of the day (an empty one, Id 0, when there is none) as Base64 JSON, with its balance.</summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarMovimientoPorMesDia(int idEmpresa, int idSucursal, int idTipoCajaChica, int anio, int mes, int dia, int idCorte = 0)
        {
            try
            {
                return RespuestaCaja(ServiciosCaja.BuscarMovimientoPorMesDia(idEmpresa, idSucursal, idTipoCajaChica, anio, mes, dia, idCorte));
            }
            catch (Exception e)
            {
                return Fallo(e);
            }
        }

        /// <summary>Makes the day's box with no lines (or finds it) and answers its id.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarEncabezadoCajaChica(int idEmpresa, int idSucursal, int idTipoCaja, int anio, int mes, int dia)
        {
            try
            {
                return Respuesta(ServiciosCaja.GuardarEncabezado(new CajaChica
                {
                    Empresa = new EmpresaDTO { Id = idEmpresa }, Sucursal = new SucursalDTO { Id = idSucursal },
                    TipoCajaChica = new TipoCajaChica { Id = idTipoCaja }, Anio = anio, Mes = mes, Dia = dia
                }).ToString());
            }
            catch (Exception e)
            {
                return Fallo(e);
            }
        }

        /// <summary>Saves one line (strObj: Base64 JSON) of the box idCajaChica and answers its id.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarCajaChicaDetalle(string strObj, int idCajaChica)
        {
            try
            {
                var linea = (CajaChicaDetalle)JsonManager.ConvertJsonToObject(typeof(CajaChicaDetalle), EncryptionHelper.Base64Decode(strObj));
                return Respuesta(ServiciosCaja.GuardarDetalle(linea, idCajaChica, int.Parse(sm.idUsuario)).ToString());
            }
            catch (Exception e)
            {
                return Fallo(e);
            }
        }

        /// <summary>Saves the whole box (movCajaChica: Base64 JSON with its lines) and answers it as saved.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarCajaChica(string movCajaChica)
        {
            try
            {
                var caja = (CajaChica)JsonManager.ConvertJsonToObject(typeof(CajaChica), EncryptionHelper.Base64Decode(movCajaChica));
                return RespuestaCaja(ServiciosCaja.GuardarCajaChica(caja, int.Parse(sm.idUsuario)));
            }
            catch (Exception e)
            {
                return Fallo(e);
            }
        }

        /// <summary>Deletes a line that no cheque uses.</summary>
        [SessionPerRequestFilter]
        public ActionResult CajaChicaDetalleEliminar(string id)
        {
            try
            {
                ServiciosCaja.EliminarDetalle(long.Parse(id));
                return Respuesta("");
            }
            catch (Exception e)
            {
                return Fallo(e);
            }
        }

        /// <summary>"1" when the line is used in a cheque, else "0".</summary>
        [SessionPerRequestFilter]
        public ActionResult CajaChicaDetalleEnCheque(string id)
        {
            return Respuesta(ServiciosCaja.CajaChicaDetalleEnCheque(long.Parse(id)) ? "1" : "0");
        }

        /// <summary>"1" when a line of the box is used in a cheque, else "0".</summary>
        [SessionPerRequestFilter]
        public ActionResult CajaChicaEnCheque(int id)
        {
            return Respuesta(ServiciosCaja.CajaChicaEnCheque(id) ? "1" : "0");
        }

        /// <summary>Marks the lines idMovs (ids joined by commas) as used in a cheque, for the DIOT.</summary>
        [SessionPerRequestFilter]
        public ActionResult AplicarMovUsadosEnCheque(string idMovs)
        {
            try
            {
                ServiciosCaja.AplicarMovUsadosEnCheque(idMovs);
                return Respuesta("");
            }
            catch (Exception e)
            {
                return Fallo(e);
            }
        }

        /// <summary>
        /// The capture screen's settings of the company and branch, "supplier id|uses cuts|asks the account":
        /// DiversosCajaChicaProveedor (the supplier proposed for a line; 0 none), DiversosCajaChicaUtilizaCortes and
        /// DiversosCajaChicaSolicitaCuentaContable (false when not set).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionesCajaChicaSL(int iEmpresa, int iSucursal)
        {
            return Diversos(iEmpresa, iSucursal, "DiversosCajaChicaProveedor", "0", "DiversosCajaChicaUtilizaCortes", "false",
                "DiversosCajaChicaSolicitaCuentaContable", "false");
        }

        /// <summary>A setting's value, or the default where it is not set (or the screen saved "undefined").</summary>
        static string Diverso(Hashtable conf, string campo, string omision)
        {
            string valor = conf[campo] == null ? "" : conf[campo].ToString();
            return valor == "" || valor == "undefined" ? omision : valor.ToLower();
        }

        /// <summary>"1" when the session user's profile may not open the petty-cash expense kinds' catalogue, else "0".</summary>
        [SessionPerRequestFilter]
        public ActionResult bloquearAltaTiposCajaChica()
        {
            return Respuesta(Escalar("select isnull((select p.bloquearAltaTiposCajaChica from tblPerfiles p inner join tblUsuarios u on u.idPerfil = p.id where u.id = @id), 0)", int.Parse(sm.idUsuario)) ? "1" : "0");
        }

        /// <summary>"1" when the petty-cash expense kind id names a vehicle, else "0".</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerAplicaVehiculo(int id)
        {
            return Respuesta(Escalar("select isnull((select aplicaVehiculo from tblTiposCajaChicaDetalle where id = @id), 0)", id) ? "1" : "0");
        }

        bool Escalar(string sql, int id)
        {
            var transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            using (var cmd = new SqlCommand(sql, transaccion.Connection, transaccion))
            {
                cmd.Parameters.AddWithValue("@id", id);
                return Convert.ToBoolean(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// Keeps the concept written on a line under its sub-kind, with the next key, unless the sub-kind has it (through
        /// the catalogue's save, behind its licence check).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarConceptoSubTipo(int idSubTipo, string concepto)
        {
            try
            {
                var conceptos = (IServiciosTipoCajaChicaDetalleSubTipoConcepto)ContextRegistry.GetContext().GetObject("ServiciosTipoCajaChicaDetalleSubTipoConcepto");
                if (!string.IsNullOrWhiteSpace(concepto) && conceptos.FindAll().Count(c => c.TipoCajaChicaDetalleSubTipo != null && c.TipoCajaChicaDetalleSubTipo.Id == idSubTipo && c.Nombre == concepto.Trim()) == 0)
                {
                    int clave = conceptos.FindAll().Select(c => c.Clave).DefaultIfEmpty(0).Max() + 1;
                    conceptos.Save(new TipoCajaChicaDetalleSubTipoConcepto { Clave = clave, Nombre = concepto.Trim(), TipoCajaChicaDetalleSubTipo = new TipoCajaChicaDetalleSubTipo { Id = idSubTipo } });
                }
                return Respuesta("");
            }
            catch (Exception e)
            {
                return Fallo(e);
            }
        }

        IServiciosAsignacionFondoFijoCajaChica ServiciosFondoFijo
        {
            get { return (IServiciosAsignacionFondoFijoCajaChica)ContextRegistry.GetContext().GetObject("ServiciosAsignacionFondoFijoCajaChica"); }
        }

        /// <summary>The fixed fund of the kind for the year and month (Id 0 when there is none), as JSON in message.</summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarFondoFijoCaja(int tipo, int anio, int mes)
        {
            return Respuesta(JsonManager.ConvertObjectToJSON(ServiciosFondoFijo.BuscarFondoFijoCaja(tipo, anio, mes), string.Empty));
        }

        /// <summary>The month after the last one of the year that has a fixed fund (13 when December has one).</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerUltimoMesFondoFijoCaja(int anio)
        {
            return new JsonDataResult(ServiciosFondoFijo.ObtenerUltimoMesFondoFijoCaja(anio).ToString());
        }

        /// <summary>
        /// Saves the fixed fund that the screen sends (AsigFonCajChica: JSON with its amounts) over the stored one of
        /// that Id, and answers it as Base64 JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarAsignacionFondoFijoCajaChica(string AsigFonCajChica)
        {
            try
            {
                var enviada = (AsignacionFondoFijoCajaChica)JsonManager.ConvertJsonToObject(typeof(AsignacionFondoFijoCajaChica), AsigFonCajChica);
                var detalle = new System.Collections.Generic.List<AsignacionFondoFijoCajaChicaDetalle>(enviada.AsignacionFondoFijoCajaChicaDetalles ?? new AsignacionFondoFijoCajaChicaDetalle[0]);
                AsignacionFondoFijoCajaChica fondo = ServiciosFondoFijo.ObtenerAsignacionPolizaSL(enviada.Id, enviada.Anio, enviada.Clave.Id, detalle);
                fondo.TipoCajaChica = enviada.TipoCajaChica;
                // The new amounts get their ids before Update deletes the stored ones that the fund no longer holds.
                var sesion = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase);
                if (fondo.Id == 0)
                    fondo = ServiciosFondoFijo.Save(fondo);
                else
                {
                    sesion.Flush();
                    fondo = ServiciosFondoFijo.Update(fondo);
                }
                sesion.Flush();
                return Respuesta(EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(fondo, string.Empty)));
            }
            catch (Exception e)
            {
                return Fallo(e);
            }
        }
    }
}
