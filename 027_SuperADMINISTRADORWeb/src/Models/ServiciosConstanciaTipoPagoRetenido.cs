/*
 * Service for ConstanciaTipoPagoRetenido records: each of its five generic methods makes a single
 * DAO call and returns that call's result, with Delete mapped to MakeTransient. The base class and
 * the readonly _DAO field both receive the DAO passed to the constructor, and no write is preceded
 * by a session read, access check or key check.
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
    public class ServiciosConstanciaTipoPagoRetenido : ServiciosBarraBotones<ConstanciaTipoPagoRetenido, int>, IServiciosConstanciaTipoPagoRetenido
    {
        #region SINGLETON  PATTERN
        private readonly IConstanciaTipoPagoRetenidoDAO _DAO;

        public ServiciosConstanciaTipoPagoRetenido(IConstanciaTipoPagoRetenidoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion
        #region Metodos Genericos
        /// <summary>
        /// Save and Update pass the entity to the DAO untouched; no field is filled in or derived
        /// here.
        /// </summary>
        public SuperADMINISTRADOR.Core.ConstanciaTipoPagoRetenido Save(SuperADMINISTRADOR.Core.ConstanciaTipoPagoRetenido entity)
        {
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.ConstanciaTipoPagoRetenido FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<SuperADMINISTRADOR.Core.ConstanciaTipoPagoRetenido> FindAll()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.ConstanciaTipoPagoRetenido Update(SuperADMINISTRADOR.Core.ConstanciaTipoPagoRetenido entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(SuperADMINISTRADOR.Core.ConstanciaTipoPagoRetenido entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion

    }
}
