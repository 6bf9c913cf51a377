/*
 * Manages ClaseGasto records through the injected DAO and checks Clave for duplicates before
 * inserts. Save stops when that check throws. SaveSL instead recovers from a
 * ClaveExistenteException by taking the replacement key the exception carries and saving under it.
 * Lookups, updates and deletes pass straight to the DAO.
 */
using System.Collections.Generic;

using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosClaseGasto : ServiciosBarraBotones<ClaseGasto, int>, IServiciosClaseGasto
    {
        private IClaseGastoDAO _DAO;
        public ServiciosClaseGasto(IClaseGastoDAO dao) : base(dao) { _DAO = dao; }
        public ClaseGasto Save(ClaseGasto entity)
        {
            // The name array tells the inherited ExisteEntidadPorClave which field to compare with
            // entity.Clave, and an exception from it leaves the entity unsaved.
            string[] nombres = { "Clave" };
            ExisteEntidadPorClave(nombres, entity.Clave);
            return this._DAO.Save(entity);
        }
        public ClaseGasto SaveSL(ClaseGasto entity)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            try
            {
                string[] nombres = { "Clave" };
                ExisteEntidadPorClave(nombres, entity.Clave);
            }
            catch (ClaveExistenteException ex)
            {
                // ClaveNueva arrives as text and is parsed to int, so "15" becomes key 15 and the
                // entity is saved under it; a non-numeric value throws FormatException before the
                // save.
                entity.Clave = int.Parse(ex.ClaveNueva);
                return this._DAO.Save(entity);
            }
            catch (System.Exception exc)
            {
                throw exc;
            }
            return this._DAO.Save(entity);
        }
        public ClaseGasto FindById(int id)
        {
            return this._DAO.FindById(id);
        }

        public IList<ClaseGasto> FindAll()
        {
            return this._DAO.FindAll();
        }

        public ClaseGasto Update(ClaseGasto entity)
        {
            return this._DAO.Update(entity);
        }

        public ClaseGasto UpdateSL(ClaseGasto entity)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            return this._DAO.Update(entity);
        }
        public void Delete(ClaseGasto entity)
        {
            this._DAO.MakeTransient(entity);
        }

    }
}
