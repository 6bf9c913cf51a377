/*
 * Persists OtroCargo records and guards every write (Save, SaveSL, Update, UpdateSL) with an
 * access check on the company held in the session. The ServiciosEmpresa object doing that check is
 * fetched from the Spring context on each guarded call. FindById, FindAll and Delete go straight
 * to the DAO without any check.
 */
using System;
using System.Collections.Generic;
using Spring.Transaction.Interceptor;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using Spring.Context.Support;
using Spring.Context;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosOtroCargo : ServiciosBarraBotones<OtroCargo, int>, IServiciosOtroCargo
    {
        private readonly IOtroCargoDAO _DAO;
        /// <summary>
        /// Supplies idEmpresa, which is turned into an int through ToString and Convert.ToInt32
        /// before each access check, so a non-numeric value throws there.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosOtroCargo(IOtroCargoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }


        /// <summary>
        /// Unlike SaveSL, this path also runs ExisteEntidadPorClave on Clave after the access
        /// check. It does not catch what that throws, so any exception from it stops the save.
        /// </summary>
        public OtroCargo Save(OtroCargo entity)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // ValidarAcceso gets the session company id with the fixed arguments 0 and false. A
            // false result aborts the write with a VelleLioException carrying Mensajes.ERROR0001
            // before the DAO is touched.
            bool res = servEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!res)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            //Se valida que la Clave exista
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public OtroCargo SaveSL(OtroCargo entity)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool res= servEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            
            if (!res)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Save(entity);
        }

        public OtroCargo FindById(int id)
        {
            return _DAO.FindById(id);
        }



        public IList<OtroCargo> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Update and UpdateSL run the same access check and then the same DAO update.
        /// </summary>
        public OtroCargo Update(OtroCargo entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool res= servEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!res)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }

        public OtroCargo UpdateSL(OtroCargo entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool res= servEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!res)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }
        /// <summary>
        /// Delete has no access check and removes the entity through MakeTransient.
        /// </summary>
        public void Delete(OtroCargo entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
