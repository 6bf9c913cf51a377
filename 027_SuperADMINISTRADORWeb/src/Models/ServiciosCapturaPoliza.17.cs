/*
 * Cancels and deletes accounting policies (CapturaPoliza), finds the earliest date open for
 * accounting, and builds SQL filter fragments from comma lists. Each method that needs a service
 * gets it by name from the Spring application context on each call. The shared SessionManager
 * field supplies the current database, user and database id. CancelarPoliza reverses a policy in
 * one of two ways, depending on the date: it appends negated copies of the detail lines to the
 * same policy, or it saves a new negated policy. ReiniciarDetalleCancelar resets and negates the
 * lines in both cases. FiltroQuery combines the outputs of ObtenerFiltrosIN and
 * ObtenerFiltrosBetween into one parenthesized condition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Retenciones;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using System.Xml.Linq;
using SuperADMINISTRADOR.Web.Models;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCapturaPoliza : ServiciosBarraBotones<CapturaPoliza, int>, IServiciosCapturaPoliza
    {       
        /// <summary>
        /// Session state read by several methods below for the current database name, user id and
        /// database id.
        /// </summary>
        SessionManager sm = new SessionManager();
        public void EliminarPolizaTransferenciaBancaria(TransferenciaBancaria transferencia)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // The SQL runs in the transaction already open for the session's database, so it
            // commits or rolls back with the rest of that work.
            SqlTransaction currentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // The transfer row is kept and only its idPoliza is cleared. The policy's detail rows
            // are deleted before its header row. The ids are concatenated into the SQL text.
            var sql = " update tblTransferenciasBancarias set idPoliza = null where id  = " + transferencia.Id.ToString() +
                " delete tblCapturasPolizaDetalle  where idCapturaPoliza = " + transferencia.Poliza.Id.ToString() + ";" +
                "  delete tblCapturasPoliza  where id = " + transferencia.Poliza.Id.ToString() + "; ";
            servBD.ExecuteNonQuery(sql, currentTransaction);
        }

        /// <summary>
        /// Returns the policy that carries the reversal: the updated original on a same-day
        /// cancellation, otherwise the newly saved policy.
        /// </summary>
        public CapturaPoliza CancelarPoliza(CapturaPoliza entity, DateTime fechaCancelacion) {

            CapturaPoliza _poliza = null;
            var fechaPoliza = entity.Fecha;
            var fechaNuevaPoliza = fechaCancelacion;
            // Dates are compared as yyyyMMdd integers, so the time of day is ignored: a 09:00 and
            // an 18:30 timestamp on the same day give the same eight-digit number and take this
            // branch.
            if (Convert.ToInt32(fechaPoliza.ToString("yyyyMMdd")) == Convert.ToInt32(fechaNuevaPoliza.ToString("yyyyMMdd")))
            {
                // The copies are gathered in a separate list because standard .NET collections do
                // not allow adding items while a foreach enumerates them.
                var polDetalleLista = new List<CapturaPolizaDetalle>();
                foreach (var cpdOld in entity.CapturaPolizaDetalle) {
                    var cpd = cpdOld;
                    // A JSON round trip gives a detached copy, so negating it leaves the original
                    // line unchanged.
                    var cpdNew = (CapturaPolizaDetalle)JsonManager.ConvertJsonToObject(typeof(CapturaPolizaDetalle), JsonManager.ConvertObjectToJSON(cpd, null));
                    ReiniciarDetalleCancelar(cpdNew);
                    polDetalleLista.Add(cpdNew);
                }

                foreach (var cpd in polDetalleLista) {
                    entity.CapturaPolizaDetalle.Add(cpd);
                }
                // The prefix is added again each time the policy is cancelled.
                entity.Concepto = "(Cancelado) " + entity.Concepto;
                Update(entity);
                _poliza = entity;
            }
            else
            {
                // On a different day, the whole policy, detail lines included, is cloned through
                // JSON into a new record dated on the cancellation date.
                var poliza = _poliza = (CapturaPoliza)JsonManager.ConvertJsonToObject(typeof(CapturaPoliza), JsonManager.ConvertObjectToJSON(entity, null));
                // Clearing the id separates the clone from the original record before it is saved.
                poliza.Id = 0;
                poliza.Fecha = fechaCancelacion;
                poliza.Concepto = "(Cancelado) " + poliza.Concepto;
                foreach (var cpd in poliza.CapturaPolizaDetalle)
                {
                    ReiniciarDetalleCancelar(cpd);
                }
                // The next key is computed from the company, branch, status, type and cancellation
                // date, so the numbering follows the new policy's date rather than the original's.
                var claveSig = BuscarClaveSiguientePoliza(new CapturaPoliza()
                {
                    Empresa = new EmpresaDTO() { Id = poliza.Empresa.Id },
                    Sucursal = new SucursalDTO() { Id = poliza.Sucursal.Id },
                    Estado = poliza.Estado,
                    Fecha = fechaCancelacion,
                    TipoPoliza = new TipoPoliza() { Id = poliza.TipoPoliza.Id }
                }, true);
                poliza.Clave = claveSig;
                _poliza = poliza = Save(poliza);
            }
            return _poliza; 
        }

        /// <summary>
        /// Turns a copied line into a reversal. It clears the ids and the parent link, replaces the
        /// SAT data with an empty object, drops the IVA recovery and negates the amounts, so a
        /// cargo of 150.00 becomes -150.00. A linked CarteraCXP entry gets the same id reset and
        /// negation.
        /// </summary>
        private void ReiniciarDetalleCancelar(CapturaPolizaDetalle _cpd)
        {
            _cpd.Id = 0;
            _cpd.IdCapturaPoliza = 0;
            _cpd.CapturaPoliza = null;
            _cpd.CapturasSAT = new CapturasSAT();
            _cpd.RecuperacionIVA = null;
            if (_cpd.CarteraCXP != null) {
                _cpd.CarteraCXP.Id = 0;
                _cpd.CarteraCXP.ImporteAbono = _cpd.CarteraCXP.ImporteAbono * -1;
                _cpd.CarteraCXP.ImporteCargo = _cpd.CarteraCXP.ImporteCargo * -1;
            }
            _cpd.ImporteCargo = _cpd.ImporteCargo * -1;
            _cpd.ImporteAbono = _cpd.ImporteAbono * -1;
        }

        /// <summary>
        /// Starts from the company's minimum date and replaces it with the user's profile date when
        /// one exists. It returns null when ValidoFechaMinimaContabilidad is true for the user.
        /// </summary>
        public DateTime? ObtenerFechaMinimaProcesoContabilidad(int idEmpresa) {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            IServiciosUsuario servicioUsuario = (IServiciosUsuario)context.GetObject("ServiciosUsuario");
            int idUsuario = Convert.ToInt32(sm.idUsuario);
            DateTime? FechaMinimaPeriodoContabilidad = servicioEmpresa.ObtenerFechaMinimaProcesoContabilidad(idEmpresa);
            DateTime? ProcesoContabilidadporPerfil = servicioUsuario.ObtenerFechaMinimoProcesoPerfil(idUsuario, idEmpresa);
            if (ProcesoContabilidadporPerfil.HasValue)
            {
                FechaMinimaPeriodoContabilidad = ProcesoContabilidadporPerfil;            
            }
            // This is checked last, so a true result overrides both earlier values.
            var Eval = servicioUsuario.ValidoFechaMinimaContabilidad(idUsuario);
            if (Eval) {
                FechaMinimaPeriodoContabilidad = null;
            }
            return FechaMinimaPeriodoContabilidad;
        }
        

        #region MetodosPrivados
        /// <summary>
        /// For the filter "1,3,5-8" this yields "( col in (1,3) or col between 5 and 8 )" with
        /// extra spaces. It returns an empty string when propiedad is empty.
        /// </summary>
        private string FiltroQuery(string propiedad, string filtro)
        {
            StringBuilder sb = new StringBuilder();
            if (!String.IsNullOrEmpty(propiedad) || !String.IsNullOrEmpty(propiedad))
            {

                String sqlIN = ObtenerFiltrosIN(filtro);
                List<String> sqlBetween = ObtenerFiltrosBetween(filtro);
                bool sqlAnexo = false;
                sb.Append("( ");
                if (!String.IsNullOrEmpty(sqlIN))
                {
                    sb.Append(String.Format(" {0} in ({1}) ", propiedad, sqlIN));
                    sqlAnexo = true;
                }
                
                foreach (String item in sqlBetween)
                {
                    // "or" is added only after an earlier term, so the first term has no leading
                    // operator.
                    if (sqlAnexo)
                    {
                        sb.Append(" or ");
                    }
                    sb.Append(String.Format(" {0} between {1} ", propiedad, item));
                    sqlAnexo = true;
                }
                sb.Append(") ");
  
                
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the filter unchanged when it has no dash. Otherwise it keeps only the items
        /// without a dash and drops the trailing comma, so "5-8,2" gives "2".
        /// </summary>
        private String ObtenerFiltrosIN(String filtro) {
            StringBuilder sb = new StringBuilder();
            if (!filtro.Contains('-'))
            {
                sb.Append(filtro);
            }
            else
            {
                String[] lista = filtro.Split(',');
                foreach (String item in lista) 
                {
                    if (!item.Contains('-'))
                    {
                        sb.Append(item+",");
                    }
                }
                if (sb.Length>1)
                {
                    sb.Remove(sb.Length - 1, 1);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Each item with a dash becomes "low and high" for BETWEEN, built from its first two
        /// dash-separated parts, so "5-8" gives "5 and 8".
        /// </summary>
        private List<string> ObtenerFiltrosBetween(String filtro)
        {
            List<string> sb = new List<string>();
            if (filtro.Contains('-'))
            {
                foreach (String item in filtro.Split(',')) 
                {
                    if (item.Contains('-'))
                    {
                        String[] _filt = item.Split('-');
                        sb.Add(String.Format("{0} and {1}",_filt[0],_filt[1]));
                    }
                }
            }
            return sb;
        }

        /// <summary>
        /// True only when the session's database id equals one of the two fixed ids.
        /// </summary>
        public bool EsCALNORIA()
        {
            bool result = false;
            if (sm.idBaseDatos == "637762251137637554" || sm.idBaseDatos == "637762251137637555")
            {
                result = true;
            }
            return result;         
        }
        #endregion
    }
}
