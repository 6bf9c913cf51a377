/*
 * Service for origin/destination centre-type records. Each public operation passes its work to an
 * SL method that calls the DAO. Save and update both require the ServiciosEmpresa object from the
 * Spring context to validate access for the session's company id, and throw ERROR0001 when that
 * check fails. Save additionally runs the base-class Clave check before writing. Reads and deletes
 * are not checked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosOrigenDestinoTipoCentro : ServiciosBarraBotones<OrigenDestinoTipoCentro, int>, IServiciosOrigenDestinoTipoCentro
    {
        readonly IOrigenDestinoTipoCentroDAO _DAO;

        public ServiciosOrigenDestinoTipoCentro(IOrigenDestinoTipoCentroDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region IGenericServices<OrigenDestinoTipoCentro,int> Members

        public OrigenDestinoTipoCentro Save(OrigenDestinoTipoCentro entity)
        {
            return SaveSL(entity);
        }
        public OrigenDestinoTipoCentro SaveSL(OrigenDestinoTipoCentro entity)
        {

            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa _servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Session["idEmpresa"] must be present and numeric, or the conversion throws before
            // the access check runs.
            bool lValidacion = _servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!lValidacion)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }

            // The key check runs only after access passes; an exception from it stops the save.
            ExisteEntidadPorClave(new[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public OrigenDestinoTipoCentro FindById(int id)
        {
            return FindByIdSL(id);
        }
        public OrigenDestinoTipoCentro FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }
        public IList<OrigenDestinoTipoCentro> FindAll()
        {
            return FindAllSL();
        }
        public IList<OrigenDestinoTipoCentro> FindAllSL()
        {
            return _DAO.FindAll();
        }
        public OrigenDestinoTipoCentro Update(OrigenDestinoTipoCentro entity)
        {
            return UpdateSL(entity);
        }
        public OrigenDestinoTipoCentro UpdateSL(OrigenDestinoTipoCentro entity)
        {

            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa _servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Same access check as SaveSL, but with no key check.
            bool lValidacion = _servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!lValidacion)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);
        }
        public void Delete(OrigenDestinoTipoCentro entity)
        {
            DeleteSL(entity);
        }
        public void DeleteSL(OrigenDestinoTipoCentro entity)
        {
            // MakeTransient removes the entity without an access check.
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
