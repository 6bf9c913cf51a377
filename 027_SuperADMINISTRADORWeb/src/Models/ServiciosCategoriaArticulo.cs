/*
 * Exposes CategoriaArticulo persistence over the injected DAO. Save and SaveSL have the same body:
 * each passes Clave to the inherited ExisteEntidadPorClave check and then saves. Update and
 * UpdateSL are likewise identical plain updates. None of these paths writes an audit entry, and
 * reads and delete forward directly to the DAO.
 */
using System;
using System.Collections.Generic;
using System.Web;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;

using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;

using SuperADMINISTRADOR.Web.Properties;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCategoriaArticulo : ServiciosBarraBotones<CategoriaArticulo, Int32>, IServiciosCategoriaArticulo
    {
        /// <summary>
        /// Unlike the readonly DAO fields in the other services, this field is not readonly, but it
        /// is assigned only in the constructor.
        /// </summary>
        private ICategoriaArticuloDAO _DAO;

        public ServiciosCategoriaArticulo(ICategoriaArticuloDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region IGenericServices<CategoriaArticulo,Int32> Members

        public CategoriaArticulo Save(CategoriaArticulo entity)
        {
            string[] campos = new string[1];
            campos[0] = "Clave";
            this.ExisteEntidadPorClave(campos, new object[] { entity.Clave });
            
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Runs the same Clave check and save as Save. Unlike the bank service's SaveSL, it writes
        /// no audit record.
        /// </summary>
        public CategoriaArticulo SaveSL(CategoriaArticulo entity)
        {
            string[] campos = new string[1];
            campos[0] = "Clave";
            this.ExisteEntidadPorClave(campos, new object[] { entity.Clave });

            return _DAO.Save(entity);
        }

       
        public CategoriaArticulo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<CategoriaArticulo> FindAll()
        {
            return _DAO.FindAll();
        }

        public CategoriaArticulo Update(CategoriaArticulo entity)
        {
            return _DAO.Update(entity);
        }

        public CategoriaArticulo UpdateSL(CategoriaArticulo entity)
        {
            return _DAO.Update(entity);
        }

      

        /// <summary>
        /// MakeTransient removes the category with no prior lookup or audit step.
        /// </summary>
        public void Delete(CategoriaArticulo entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
