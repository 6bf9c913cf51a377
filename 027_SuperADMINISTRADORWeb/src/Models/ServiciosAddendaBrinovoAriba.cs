/*
 * Wraps an IAddendaBrinovoAribaDAO in the save, find, update and delete operations of
 * IServiciosAddendaBrinovoAriba, and hands each entity and result straight through without
 * changing them. The constructor gives the same DAO to the ServiciosBarraBotones base and to the
 * local field, so the base class and these methods work against one data source.
 */
using System.Collections.Generic;
using System.Web;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using System.Data.SqlClient;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Service for AddendaBrinovoAriba records; each method calls the DAO directly with no access
    /// check.
    /// </summary>
    public class ServiciosAddendaBrinovoAriba : ServiciosBarraBotones<AddendaBrinovoAriba, int>, IServiciosAddendaBrinovoAriba
    {
        #region SINGLETON  PATTERN
        private readonly IAddendaBrinovoAribaDAO _DAO;
        public ServiciosAddendaBrinovoAriba(IAddendaBrinovoAribaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion
        #region Metodos Personalizados


        #endregion

        #region Metodos Genericos
        public SuperADMINISTRADOR.Core.AddendaBrinovoAriba Save(SuperADMINISTRADOR.Core.AddendaBrinovoAriba entity)
        {
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.AddendaBrinovoAriba FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<SuperADMINISTRADOR.Core.AddendaBrinovoAriba> FindAll()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.AddendaBrinovoAriba Update(SuperADMINISTRADOR.Core.AddendaBrinovoAriba entity)
        {
            return _DAO.Update(entity);
        }
        
        /// <summary>
        /// Delete returns nothing and maps to the DAO's MakeTransient, not to a method named
        /// Delete, so callers get no result to confirm the removal.
        /// </summary>
        public void Delete(SuperADMINISTRADOR.Core.AddendaBrinovoAriba entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion

    }
}
