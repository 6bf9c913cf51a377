/*
 * Service for IndicadorAnualCapturaManual that passes each operation to the injected DAO and
 * guards only Save and Update. Those two resolve ServiciosEmpresa from the Spring context and
 * check access for the company id held in the web session. When the check fails they throw a
 * VelleLioException with Mensajes.ERROR0001 before any DAO write. FindById, FindAll and Delete
 * reach the DAO without that check.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosIndicadorAnualCapturaManual : ServiciosBarraBotones<IndicadorAnualCapturaManual, Int32>, IServiciosIndicadorAnualCapturaManual
    {
        private readonly IIndicadorAnualCapturaManualDAO _DAO;
        public ServiciosIndicadorAnualCapturaManual(IIndicadorAnualCapturaManualDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public IndicadorAnualCapturaManual Save(IndicadorAnualCapturaManual entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa sE = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Session["idEmpresa"] must be present and numeric text, otherwise the conversion
            // throws before ValidarAcceso is called.
            bool valida = sE.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!valida)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }

            // Reached only when ValidarAcceso returned true.
            return _DAO.Save(entity);
        }

        public IndicadorAnualCapturaManual FindById(Int32 id)
        {
            return _DAO.FindById(id);
        }

        public IList<IndicadorAnualCapturaManual> FindAll()
        {
            return _DAO.FindAll();
        }

        public IndicadorAnualCapturaManual Update(IndicadorAnualCapturaManual entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa sE = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool valida = sE.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!valida)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);

        }

        /// <summary>
        /// Maps to the DAO's MakeTransient and, unlike Save and Update, does not validate company
        /// access.
        /// </summary>
        public void Delete(IndicadorAnualCapturaManual entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
