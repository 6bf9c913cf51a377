/*
 * Passes MotivoTrasladoComercioExterior calls straight through: every method delegates to the
 * injected DAO and returns its result unchanged, with no access, key or null checks. The same DAO
 * instance is given to the ServiciosBarraBotones base, so inherited members and these methods
 * operate on one data source.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosMotivoTrasladoComercioExterior : ServiciosBarraBotones<MotivoTrasladoComercioExterior,int>, IServiciosMotivoTrasladoComercioExterior,IGenericServices<MotivoTrasladoComercioExterior,int>
    {
        private readonly IMotivoTrasladoComercioExteriorDAO _DAO;

         public ServiciosMotivoTrasladoComercioExterior(IMotivoTrasladoComercioExteriorDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Returns the DAO's result rather than the argument.
        /// </summary>
        public MotivoTrasladoComercioExterior Save(MotivoTrasladoComercioExterior entity)
        {
            return _DAO.Save(entity);
        }

        public MotivoTrasladoComercioExterior FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<MotivoTrasladoComercioExterior> FindAll()
        {
            return _DAO.FindAll();
        }

        public MotivoTrasladoComercioExterior Update(MotivoTrasladoComercioExterior entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Delete maps to the DAO's MakeTransient and returns nothing to the caller.
        /// </summary>
        public void Delete(MotivoTrasladoComercioExterior entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
