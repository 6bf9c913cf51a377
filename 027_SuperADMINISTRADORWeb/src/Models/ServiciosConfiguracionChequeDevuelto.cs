/*
 * Provides create, read, update and delete for ConfiguracionChequeDevuelto records. Each method is
 * a one-line pass-through to the injected DAO, which is also given to the ServiciosBarraBotones
 * base constructor; no rule, duplicate check or access check is applied at this level.
 */
using System.Collections.Generic;
using VelleLio.Base;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using NHibernate.Dialect;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConfiguracionChequeDevuelto : ServiciosBarraBotones<ConfiguracionChequeDevuelto, int>, IServiciosConfiguracionChequeDevuelto
    {
		/// <summary>
		/// Typed reference to the same DAO passed to the base constructor, used by every method
		/// below.
		/// </summary>
		private readonly IConfiguracionChequeDevueltoDAO _DAO;


        public ServiciosConfiguracionChequeDevuelto(IConfiguracionChequeDevueltoDAO dao) : base(dao)
        {
            _DAO = dao;
        }

		public SuperADMINISTRADOR.Core.ConfiguracionChequeDevuelto Save(ConfiguracionChequeDevuelto entity)
        {
            return _DAO.Save(entity); 
        }


         public ConfiguracionChequeDevuelto FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ConfiguracionChequeDevuelto> FindAll()
        {
            return _DAO.FindAll();
        }


        public ConfiguracionChequeDevuelto Update(ConfiguracionChequeDevuelto entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ConfiguracionChequeDevuelto entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
