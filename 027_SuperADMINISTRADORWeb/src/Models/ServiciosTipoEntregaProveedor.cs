/*
 * Serves TipoEntregaProveedor records through an ITipoEntregaProveedorDAO shared with the
 * ServiciosBarraBotones base. Save and SaveSL are identical. Both run the inherited key check on
 * Clave; when it reports a duplicate, they replace Clave with the suggested key and save instead
 * of failing. Update and UpdateSL also make the same DAO call.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;
using System;
using VelleLio.Base.Excepciones;

using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoEntregaProveedor : ServiciosBarraBotones<SuperADMINISTRADOR.Core.TipoEntregaProveedor, int>, IServiciosTipoEntregaProveedor
    {
        private ITipoEntregaProveedorDAO _DAO;
        public ServiciosTipoEntregaProveedor(ITipoEntregaProveedorDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        /// <summary>
        /// There are three outcomes. With no exception, the entity is saved as given. On
        /// ClaveExistenteException, it is saved under ClaveNueva. Any other exception is thrown
        /// again and nothing is saved.
        /// </summary>
        public TipoEntregaProveedor Save(TipoEntregaProveedor entity)
        {
            try
            {
                string[] fieldName = { "Clave" };
                ExisteEntidadPorClave(fieldName, entity.Clave);
            }
            catch (ClaveExistenteException claveDuplicada)
            {
                // ClaveNueva is a string and Clave an int, so Int32.Parse converts it; for
                // example, a ClaveNueva of "12" sets Clave to 12. A non-numeric value makes Parse
                // throw FormatException, and the save is skipped.
                entity.Clave = Int32.Parse(claveDuplicada.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return _DAO.Save(entity);
        }
        public TipoEntregaProveedor SaveSL(TipoEntregaProveedor entity)
        {
            try
            {
                string[] fieldName = { "Clave" };
                ExisteEntidadPorClave(fieldName, entity.Clave);
            }
            catch (ClaveExistenteException claveDuplicada)
            {
                entity.Clave = Int32.Parse(claveDuplicada.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return _DAO.Save(entity);
        }
        public TipoEntregaProveedor FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoEntregaProveedor> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoEntregaProveedor Update(TipoEntregaProveedor entity)
        {
            return _DAO.Update(entity);
        }
        public TipoEntregaProveedor UpdateSL(TipoEntregaProveedor entity)
        {
            return _DAO.Update(entity);
        }
        public void Delete(TipoEntregaProveedor entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
