/*
 * CRUD service for ClaseConcepto that forwards each call straight to its IClaseConceptoDAO, with
 * no validation or permission check; Delete maps to the DAO's MakeTransient.
 */
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Security;
using System.Transactions;
using Spring.Context;
using Spring.Context.Support;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Keeps the DAO typed as IClaseConceptoDAO, alongside the copy passed to the base class.
    /// </summary>
    public class ServiciosClaseConcepto : ServiciosBarraBotones<ClaseConcepto, int>, IServiciosClaseConcepto
    {
        private IClaseConceptoDAO _DAO;
        public ServiciosClaseConcepto(IClaseConceptoDAO dao) : base(dao)
        {
            this._DAO = dao;
        }

        /// <summary>
        /// No duplicate-key check is made before saving, unlike the DIOT operation and tax-type
        /// services.
        /// </summary>
        public ClaseConcepto Save(ClaseConcepto entity)
        {
            return _DAO.Save(entity);
        }

        public ClaseConcepto FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ClaseConcepto> FindAll()
        {
            return _DAO.FindAll();
        }

        public ClaseConcepto Update(ClaseConcepto entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ClaseConcepto entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
