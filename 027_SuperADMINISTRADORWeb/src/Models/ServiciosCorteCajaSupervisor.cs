/*
 * Manages CorteCajaGeneralSupervisor records. Plain persistence calls go to an
 * ICorteCajaSupervisorDAO. One lookup finds a company's record for a calendar day, and another
 * reads an amount through raw SQL. GuardarCorte rebuilds a record and its child collections from
 * JSON and saves them. An existing record is replaced by deleting it and saving it again with
 * fresh ids, so Delete has to run before Save on the same object.
 */
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;

using SuperADMINISTRADOR.Web;



using Spring;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCorteCajaSupervisor : ServiciosBarraBotones<CorteCajaGeneralSupervisor, long>, IServiciosCorteCajaSupervisor
    {
        
        #region Constructores

        private readonly ICorteCajaSupervisorDAO _DAO;
        /// <summary>
        /// Read only in ObtenerImportePendienteCorteCajaGeneral. There, currentDataBase names the
        /// database whose current NHibernate transaction runs the query.
        /// </summary>
        private SessionManager sm = new SessionManager();

        public ServiciosCorteCajaSupervisor(ICorteCajaSupervisorDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion

        #region Overrides

        public CorteCajaGeneralSupervisor  Save(CorteCajaGeneralSupervisor entity)
        {
            return _DAO.Save(entity);
        }

        public CorteCajaGeneralSupervisor  FindById(long id)
        {
            return _DAO.FindById(id); 
        }

        public IList<CorteCajaGeneralSupervisor> FindAll()
        {
            return _DAO.FindAll();
        }

        public CorteCajaGeneralSupervisor Update(CorteCajaGeneralSupervisor entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(CorteCajaGeneralSupervisor entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion

        #region Custom

        /// <summary>
        /// Both sides of the date test are eight-digit year-month-day strings: SQL Server style 112
        /// on the stored Fecha and the yyyyMMdd format on fecha. Any time of day is ignored. When
        /// nothing matches, a new unsaved CorteCajaGeneralSupervisor is returned, so callers never
        /// get null.
        /// </summary>
        public CorteCajaGeneralSupervisor BuscarCorteCajaSupervisorPorParametros(DateTime fecha, int idEmpresa)
        {            
            var corte  = (CorteCajaGeneralSupervisor)_DAO.FindObjectByQuery(
            String.Format("from CorteCajaGeneralSupervisor c where convert(varchar,c.Fecha,112) = '{0}' and c.Empresa.Id = {1}",
            fecha.ToString("yyyyMMdd"), idEmpresa), new string[0], new object[0]);

            return (corte == null ? new CorteCajaGeneralSupervisor() : corte);
        }

        public decimal ObtenerImportePendienteCorteCajaGeneral(DateTime fechaCorte)
        {
            // The database service is looked up from the Spring context by the name
            // ServiciosBaseDatos on every call; it is not injected.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos services = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The raw SQL on tblCortesCajaSupervisor is run by ObtenerFieldArticuloCosteo, which
            // yields a nullable decimal.
            decimal? importe = services.ObtenerFieldArticuloCosteo(global::VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString()), 
                                        String.Format(@"select diferenciaDepositarDelDia from tblCortesCajaSupervisor c where convert(varchar,c.Fecha,112) = '{0}'",fechaCorte.ToString("yyyyMMdd")  ));
            
            // A null result becomes 0, so the caller always gets a number.
            return (!importe.HasValue ? 0 : importe.Value);
        }

        /// <summary>
        /// Builds the record from the JSON text and stamps idUsuario on FechasComentarios. It
        /// returns what Save returns.
        /// </summary>
        public CorteCajaGeneralSupervisor GuardarCorte(string srtJson, int idUsuario)
        {
            CorteCajaGeneralSupervisor corteCaja = (CorteCajaGeneralSupervisor)JsonManager.ConvertJsonToObject(typeof(CorteCajaGeneralSupervisor), srtJson);

            // An Id above zero marks an existing record. It is deleted first. Then its own Id and
            // the Id of every child in all five collections are reset to 0, so the whole graph
            // goes to Save as rows with Id 0.
            if (corteCaja.Id > 0)
            {
                Delete(corteCaja);
                corteCaja.Id = 0;
                                
                if (corteCaja.VentasContado != null)
                {
                    foreach (CorteCajaSupervisorVentaContado v in corteCaja.VentasContado)
                    {
                        CorteCajaSupervisorVentaContado x = v;
                        x.Id = 0;
                    }
                }
                if (corteCaja.OtrosPendientes != null)
                {
                    foreach (CorteCajaOtroPendienteSupervisor v in corteCaja.OtrosPendientes)
                    {
                        CorteCajaOtroPendienteSupervisor x = v;
                        x.Id = 0;
                    }
                }
                if (corteCaja.DepositosDiasAnteriores != null)
                {
                    foreach (CorteCajaDepositoDiaAnterior v in corteCaja.DepositosDiasAnteriores)
                    {
                        CorteCajaDepositoDiaAnterior x = v;
                        x.Id = 0;
                    }
                }
                if (corteCaja.DepositosPorDepositarDelDia != null)
                {
                    foreach (CorteCajaDepositoDiaAnterior v in corteCaja.DepositosPorDepositarDelDia)
                    {
                        CorteCajaDepositoDiaAnterior x = v;
                        x.Id = 0;
                    }
                }
                if (corteCaja.DepositosExtras != null)
                {
                    foreach (CorteCajaDepositoDiaAnterior v in corteCaja.DepositosExtras)
                    {
                        CorteCajaDepositoDiaAnterior x = v;
                        x.Id = 0;
                    }
                }
            }

            // Each child gets its link back to the parent before saving, whether the record is new
            // or being rewritten.
            if (corteCaja.VentasContado != null)
            {
                foreach (CorteCajaSupervisorVentaContado v in corteCaja.VentasContado)
                {
                    CorteCajaSupervisorVentaContado x = v;
                    x.CorteCaja = corteCaja;                    
                }
            }
            if (corteCaja.OtrosPendientes != null)
            {
                foreach (CorteCajaOtroPendienteSupervisor v in corteCaja.OtrosPendientes)
                {
                    CorteCajaOtroPendienteSupervisor x = v;
                    x.CorteCaja = corteCaja;                    
                }
            }
            // The three deposit collections share the type CorteCajaDepositoDiaAnterior and differ
            // only by Tipo: 1 for DepositosDiasAnteriores, 2 for DepositosPorDepositarDelDia and 3
            // for DepositosExtras. Their parent link is CorteCajaSupervisor, not CorteCaja.
            if (corteCaja.DepositosDiasAnteriores != null)
            {
                foreach (CorteCajaDepositoDiaAnterior v in corteCaja.DepositosDiasAnteriores)
                {
                    CorteCajaDepositoDiaAnterior x = v;
                    x.Tipo = 1;
                    x.CorteCajaSupervisor = corteCaja;
                }
            }
            if (corteCaja.DepositosPorDepositarDelDia != null)
            {
                foreach (CorteCajaDepositoDiaAnterior v in corteCaja.DepositosPorDepositarDelDia)
                {
                    CorteCajaDepositoDiaAnterior x = v;
                    x.Tipo = 2;
                    x.CorteCajaSupervisor = corteCaja;
                }
            }
            if (corteCaja.DepositosExtras != null)
            {
                foreach (CorteCajaDepositoDiaAnterior v in corteCaja.DepositosExtras)
                {
                    CorteCajaDepositoDiaAnterior x = v;
                    x.Tipo = 3;
                    x.CorteCajaSupervisor = corteCaja;
                }
            }
            // The JSON may omit FechasComentarios, so one is created before the user is set on it.
            if (corteCaja.FechasComentarios == null)
            {
                corteCaja.FechasComentarios = new InformacionGenerica();
            }
            corteCaja.FechasComentarios.CodigoPersona = new UsuarioDTO() { Id = idUsuario };
            // DateTime.Today carries no time part. A record that arrived with an Id above zero was
            // reset to 0 above, so it is stamped with Alta as well.
            if (corteCaja.Id == 0)
            {
                corteCaja.FechasComentarios.Alta = DateTime.Today;
            }
            else {
                corteCaja.FechasComentarios.Cambio = DateTime.Today;
            }
            return Save(corteCaja);
        }
        #endregion

    }
}
