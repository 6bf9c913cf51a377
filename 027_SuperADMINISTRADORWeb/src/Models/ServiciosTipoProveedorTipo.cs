/*
 * Service for provider-type records. Its save paths resolve a duplicate Clave by taking the
 * replacement key carried by the exception and saving with it. Update, read and delete call the
 * DAO directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoProveedorTipo : ServiciosBarraBotones<TipoProveedorTipo, int>, IServiciosTipoProveedorTipo
    {
        ITipoProveedorTipoDAO _DAO;

        public ServiciosTipoProveedorTipo(ITipoProveedorTipoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region IGenericServices<TipoProveedorTipo,int> Members

        public TipoProveedorTipo Save(TipoProveedorTipo entity)
        {
            try
            {
                // A ClaveExistenteException from the key check carries a suggested replacement
                // key.
                ExisteEntidadPorClave(new[] { "Clave" }, new object[] { entity.Clave });
            }
            catch (ClaveExistenteException e)
            {
                // ClaveNueva must parse as an integer. For example, "15" sets Clave to 15 and the
                // save goes ahead; non-numeric text throws a FormatException.
                entity.Clave = Int32.Parse(e.ClaveNueva);
                return _DAO.Save(entity);

            }
            catch (Exception e)
            {
                // Any other failure from the key check is rethrown and nothing is saved.
                throw e;
            }
            return _DAO.Save(entity);
        }

        public TipoProveedorTipo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoProveedorTipo> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoProveedorTipo Update(TipoProveedorTipo entity)
        {
            // Updates skip the Clave check entirely.
            return _DAO.Update(entity);

        }

        public void Delete(TipoProveedorTipo entity)
        {
            _DAO.MakeTransient(entity);
        }

        public TipoProveedorTipo UpdateSL(TipoProveedorTipo entity)
        {
            return _DAO.Update(entity);

        }

        public TipoProveedorTipo SaveSL(TipoProveedorTipo entity)
        {
            try
            {
                ExisteEntidadPorClave(new[] { "Clave" }, new object[] { entity.Clave });
            }
            catch (ClaveExistenteException e)
            {
                // Same replacement-key handling as Save, which this method duplicates.
                entity.Clave = Int32.Parse(e.ClaveNueva);
                return _DAO.Save(entity);

            }
            catch (Exception e)
            {
                throw e;
            }
            return _DAO.Save(entity);
        }
        #endregion
    }
}
