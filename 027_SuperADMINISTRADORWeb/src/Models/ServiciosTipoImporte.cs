/*
 * Gives save, lookup, list, update and delete for TipoImporte records. Each method forwards to the
 * injected DAO, which is also handed to the ServiciosBarraBotones base, and adds no validation.
 */
using System.Collections;
using System.Collections.Generic;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate;
using NHibernate.Criterion;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoImporte : ServiciosBarraBotones<TipoImporte, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTipoImporte
    {
        private readonly ITipoImporteDAO _DAO;

        public ServiciosTipoImporte(ITipoImporteDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public TipoImporte Save(TipoImporte entity)
        {
            return _DAO.Save(entity);
        }

        public TipoImporte FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoImporte> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoImporte Update(TipoImporte entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Delete uses the DAO's MakeTransient and returns nothing, unlike Save and Update, which
        /// return the entity from the DAO.
        /// </summary>
        public void Delete(TipoImporte entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
