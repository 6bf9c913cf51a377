/*
 * Handles TipoArticulo records through an ITipoArticuloDAO that is also given to the
 * ServiciosBarraBotones base. Save and SaveSL first call the base's ExisteEntidadPorClave with the
 * "Clave" field and the entity's key, and only then save. Reads, updates and deletes go straight
 * to the DAO.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoArticulo : ServiciosBarraBotones<TipoArticulo, int> , IServiciosTipoArticulo
    {
        #region Membrs
        private ITipoArticuloDAO _DAO;
        #endregion

        #region Constructores
        public ServiciosTipoArticulo(ITipoArticuloDAO dao) : base(dao) 
        {
            _DAO = dao;
        }
        #endregion

        #region Metodos

            #region OVERRIDES
                public TipoArticulo Save(TipoArticulo entity)
                {
                    String[] campos = { "Clave" };

                    // No exception is caught here, so if this check throws, the DAO save below is
                    // never reached and the caller receives the exception.
                    ExisteEntidadPorClave(campos, entity.Clave);

                    return _DAO.Save(entity);
                }

                /// <summary>
                /// Follows the same steps as Save.
                /// </summary>
                public TipoArticulo SaveSL(TipoArticulo entity)
                {
                    String[] campos = { "Clave" };

                    ExisteEntidadPorClave(campos, entity.Clave);

                    return _DAO.Save(entity);
                }
            #endregion

        public TipoArticulo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoArticulo> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoArticulo Update(TipoArticulo entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Unlike SaveSL, this runs no key check before the update.
        /// </summary>
        public TipoArticulo UpdateSL(TipoArticulo entity)
        {

            return _DAO.Update(entity);

        }

        public void Delete(TipoArticulo entity)
        {
            _DAO.MakeTransient(entity);
        }

        
        #endregion
    }
}
