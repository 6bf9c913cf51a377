/*
 * Wraps the DAO for ComisionLineaSaldoAnterior records in the ServiciosBarraBotones service base,
 * and routes each base override to a matching SL method that does the work. Save and Update first
 * ask the ServiciosEmpresa service, taken from the Spring context, whether the company id held in
 * the web session has access. When access is denied they throw before touching the DAO. Lookups
 * and Delete go straight to the DAO with no such check.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using Ionic.Zip;
using VelleLio.Base.Data;
using Spring.Objects.Factory;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.View;
using HtmlAgilityPack;
using VelleLio.CFD;
using System.Net.Mail;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using log4net;
using SuperADMINISTRADOR.Validation;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosComisionLineaSaldoAnterior : ServiciosBarraBotones<ComisionLineaSaldoAnterior, int>, IServiciosComisionLineaSaldoAnterior
    {

        /// <summary>
        /// The DAO passed to the constructor, which is also handed to the base class; every
        /// operation here reads or writes through it.
        /// </summary>
        private readonly IComisionLineaSaldoAnteriorDAO _DAO;

        private SessionManager sm = new SessionManager();

        public ServiciosComisionLineaSaldoAnterior(IComisionLineaSaldoAnteriorDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }



        public override ComisionLineaSaldoAnterior Save(ComisionLineaSaldoAnterior entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// Needs an active HttpContext with a session "idEmpresa" entry. A missing entry fails on
        /// ToString and a non-numeric one fails in Convert.ToInt32, so in either case the save
        /// never runs.
        /// </summary>
        public ComisionLineaSaldoAnterior SaveSL(ComisionLineaSaldoAnterior entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            Boolean acceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            // A denied company stops the save with ERROR0001, so no row is written.
            if (acceso == false)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0);
            }

            return _DAO.Save(entity);
        }



        public override ComisionLineaSaldoAnterior FindById(int id)
        {
            return FindByIdSL(id);
        }

        public ComisionLineaSaldoAnterior FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public override IList<ComisionLineaSaldoAnterior> FindAll()
        {
            return FindAllSL();
        }

        public IList<ComisionLineaSaldoAnterior> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public override ComisionLineaSaldoAnterior Update(ComisionLineaSaldoAnterior entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Follows the same session and access rules as SaveSL before it updates through the DAO.
        /// </summary>
        public ComisionLineaSaldoAnterior UpdateSL(ComisionLineaSaldoAnterior entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            Boolean acceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (acceso == false)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0);
            }

            return _DAO.Update(entity);
        }

        public override void Delete(ComisionLineaSaldoAnterior entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Removes the entity through MakeTransient without the access check that Save and Update
        /// perform.
        /// </summary>
        public void DeleteSL(ComisionLineaSaldoAnterior entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
