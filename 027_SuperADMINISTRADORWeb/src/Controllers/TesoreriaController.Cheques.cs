using System;
using System.Linq;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The lists the cheque screen fills its combos with, a cheque found by its header (company, branch, payment kind, chequebook and folio), and the regeneration of the
    /// cheques' accounting entries (RegenerarPolizasCheque): the cheques of a period and filter, and their entries made
    /// again by a template.
    /// </summary>
    public partial class TesoreriaController
    {
        IServiciosCheque ServiciosCheques
        {
            get { return (IServiciosCheque)ContextRegistry.GetContext().GetObject("ServiciosCheque"); }
        }

        /// <summary>
        /// The currencies, income/expense concepts, cheque kinds, the entry templates of cheques and the payment kinds;
        /// AccesoCatalogoCuentas stays false (no file says which users may add accounts from the entry screen).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCombosCheque()
        {
            var ctx = ContextRegistry.GetContext();
            var combos = new CombosCheques
            {
                Monedas = ((IServiciosMoneda)ctx.GetObject("ServiciosMoneda")).FindAll().ToList(),
                Conceptos = ((IServiciosConceptoIngresoEgresoTesoreria)ctx.GetObject("ServiciosConceptoIngresoEgresoTesoreria")).FindAll().ToList(),
                TiposCheques = ((IServiciosTipoCheque)ctx.GetObject("ServiciosTipoCheque")).FindAll().ToList(),
                Polizas = ((IServiciosPolizaGenerar)ctx.GetObject("ServiciosPolizaGenerar")).FindAll().Where(p => p.EsPolizaCheque).ToList(),
                TiposPagos = ((IServiciosTipoPago)ctx.GetObject("ServiciosTipoPago")).FindAll().ToList(),
            };
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(combos));
        }

        /// <summary>The cheque with that header as JSON, or an empty cheque (Id 0) when there is none.</summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarChequePorEncabezado(int idEmpresa, int idSucursal, int idTipoPago, int idChequera, long folio)
        {
            Cheque cheque = ServiciosCheques.BuscarChequePorEmpresaSucursal(idEmpresa, idSucursal, idTipoPago, idChequera, folio);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(cheque ?? new Cheque(), ""));
        }

        /// <summary>
        /// Moves the cheque id to another header (company, branch, payment kind, chequebook and folio), as the header
        /// editor does once no cheque holds the new one. Where entries are not numbered monthly, a cheque's entry takes
        /// the cheque's folio as its number (GuardarCheque), so its entry follows the new folio.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CambiarChequeEncabezado(int idEmpresa, int idSucursal, int idTipoPago, int idChequera, long folio, long id, bool consecutivoMensual)
        {
            try
            {
                var transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
                string sql = "update tblCheques set idEmpresa = @idEmpresa, idSucursal = @idSucursal, idTipoPago = @idTipoPago, idChequera = @idChequera, folio = @folio where id = @id;" +
                             (consecutivoMensual ? "" : " update tblCapturasPoliza set clave = @folio where id = (select idPoliza from tblCheques where id = @id);" +
                                                        " update tblCheques set numeroPoliza = @folio where id = @id and idPoliza is not null;");
                using (var cmd = new System.Data.SqlClient.SqlCommand(sql, transaccion.Connection, transaccion))
                {
                    cmd.Parameters.AddWithValue("@idEmpresa", idEmpresa);
                    cmd.Parameters.AddWithValue("@idSucursal", idSucursal);
                    cmd.Parameters.AddWithValue("@idTipoPago", idTipoPago);
                    cmd.Parameters.AddWithValue("@idChequera", idChequera);
                    cmd.Parameters.AddWithValue("@folio", folio);
                    cmd.Parameters.AddWithValue("@id", id);
                    cmd.ExecuteNonQuery();
                }
                return new JsonDataResult("{success:true}");
            }
            catch (Exception e)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, e.Message, ""));
            }
        }

        /// <summary>Marks the scheduled payments listed (ids joined by commas) as used, so no other cheque offers them.</summary>
        [SessionPerRequestFilter]
        public ActionResult AplicarUsadosProgramacionPagos(string idProgDeta)
        {
            foreach (string id in idProgDeta.Split(','))
            {
                ActualizarProgramacionChequeDetalle(true, long.Parse(id));
            }
            return new JsonDataResult("{success:true}");
        }

        /// <summary>The cheques issued in the period of objParametros (Base64 JSON) that match its filter.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerChequesRegenerar(string objParametros)
        {
            var parametros = (rptRegenerarPolizasChequeUI)JsonManager.ConvertJsonToObject(typeof(rptRegenerarPolizasChequeUI), EncryptionHelper.Base64Decode(objParametros));
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ServiciosCheques.ObtenerChequesRegenerar(parametros)));
        }

        /// <summary>Makes again, by the template idPolizaGenerar, the entries of the cheques whose ids are listed.</summary>
        [SessionPerRequestFilter]
        public ActionResult RegenerarChequesPoliza(int idPolizaGenerar, string ids)
        {
            try
            {
                ServiciosCheques.RegenerarChequesPoliza(idPolizaGenerar, ids);
                NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase).Flush();
                return new JsonDataResult("{success:true}");
            }
            catch (Exception e)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, e.Message, ""));
            }
        }
    }
}
