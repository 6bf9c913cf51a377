/*
 * Serves ClaseEmpresa records to the web layer. The DAO passed to the constructor goes to the
 * shared toolbar service base and is also kept here, so every CRUD call runs against that one data
 * object. Only Save adds a rule: it runs the base key check on Clave before writing.
 */
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosClaseEmpresa : ServiciosBarraBotones<ClaseEmpresa,int>, IServiciosClaseEmpresa
    {

        IClaseEmpresaDAO _DAO;
        /// <summary>
        /// Because the base and _DAO hold the same DAO, the base key check and these CRUD calls see
        /// the same data.
        /// </summary>
        public ServiciosClaseEmpresa(IClaseEmpresaDAO dao) : base(dao)
        {
            _DAO = dao;
        }


        #region IGenericServices<ClaseEmpresa,int> Members

        public ClaseEmpresa Save(ClaseEmpresa entity)
        {
            string[] parametros =
                {
                    "Clave"
                };
            // If the key check throws, the exception propagates and Save is never reached. The
            // name and value arrays are matched by position.
            this.ExisteEntidadPorClave(parametros, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }
        public ClaseEmpresa FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ClaseEmpresa> FindAll()
        {
            return _DAO.FindAll();
        }

        public ClaseEmpresa Update(ClaseEmpresa entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ClaseEmpresa entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
