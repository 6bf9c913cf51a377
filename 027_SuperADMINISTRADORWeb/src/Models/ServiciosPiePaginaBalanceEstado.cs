/*
 * Serves PiePaginaBalanceEstado footer texts, keyed by company and estadoBalance value. It reads
 * them with a direct query and saves or updates them through the DAO. ObtenerPiePagina always
 * returns an object, falling back to an unsaved one that carries only the requested keys. Save and
 * Update first check the session company's access through ServiciosEmpresa, while lookups and
 * Delete use the DAO directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data.SqlClient;
using System.Data;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.View;
using System.Web.UI;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosPiePaginaBalanceEstado : ServiciosBarraBotones<PiePaginaBalanceEstado, int>, IServiciosPiePaginaBalanceEstado
    {

        private readonly IPiePaginaBalanceEstadoDAO _DAO;

        private SessionManager sm = new SessionManager();

        public ServiciosPiePaginaBalanceEstado(IPiePaginaBalanceEstadoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Reads the first matching footer row inside the current transaction of the session
        /// database. When no row exists, the caller gets the default built below with Id unset and
        /// empty texts; for example, idEmpresa 3 and esBalance 1 give Empresa.Id 3 and
        /// EstadoBalance 1.
        /// </summary>
        public PiePaginaBalanceEstado ObtenerPiePagina(int idEmpresa, int esBalance)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            SqlTransaction tr = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            PiePaginaBalanceEstado pie = new PiePaginaBalanceEstado
            {
                Empresa = new EmpresaDTO
                {
                    Id = idEmpresa
                },
                EstadoBalance = esBalance
            };

            // Both keys are integers placed straight into the query text, and only the first
            // returned row is used if several match.
            DataTable dtPie = serviciosBD.ObtenerDataTable(tr, string.Format("select id,idEmpresa,estadoBalance,texto,textoHTML from tblPiePaginaBalanceEstado where idEmpresa = {0} and estadoBalance = {1};", idEmpresa, esBalance));
            if (dtPie.Rows.Count > 0)
            {
                DataRow row = dtPie.Rows[0];

                // Columns are read by position in select order. A null texto or textoHTML becomes
                // an empty string through DBNull.ToString.
                pie = new PiePaginaBalanceEstado
                {
                    Id = Convert.ToInt32(row[0]),
                    Empresa = new EmpresaDTO
                    {
                        Id = Convert.ToInt32(row[1])
                    },
                    EstadoBalance = Convert.ToInt32(row[2]),
                    Texto = row[3].ToString(),
                    TextoHTML = row[4].ToString()
                };
            }

            return pie;
        }

        public override PiePaginaBalanceEstado Save(PiePaginaBalanceEstado entity)
        {
            return SaveSL(entity);
        }

        public PiePaginaBalanceEstado SaveSL(PiePaginaBalanceEstado entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Requires a session "idEmpresa" entry that converts to an integer; otherwise this
            // throws before the access check runs.
            Boolean acceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            // A denied company gets ERROR0001 and nothing is saved.
            if (acceso == false)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0);
            }

            return _DAO.Save(entity);
        }

        public override PiePaginaBalanceEstado FindById(int id)
        {
            return FindByIdSL(id);
        }

        public PiePaginaBalanceEstado FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public override IList<PiePaginaBalanceEstado> FindAll()
        {
            return FindAllSL();
        }

        public IList<PiePaginaBalanceEstado> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public override PiePaginaBalanceEstado Update(PiePaginaBalanceEstado entity)
        {
            return UpdateSL(entity);
        }

        public PiePaginaBalanceEstado UpdateSL(PiePaginaBalanceEstado entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Applies the same session and access rules as SaveSL before updating.
            Boolean acceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (acceso == false)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0);
            }

            return _DAO.Update(entity);
        }

        public override void Delete(PiePaginaBalanceEstado entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Deletes through MakeTransient without the access check used by Save and Update.
        /// </summary>
        public void DeleteSL(PiePaginaBalanceEstado entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
