/*
 * Handles TipoUsuario records through an ITipoUsuarioDAO shared with the ServiciosBarraBotones
 * base. Save runs the base's key check on "Clave". When that check raises ClaveExistenteException,
 * Save takes the key carried by the exception instead of failing. SaveSL and UpdateSL just call
 * Save and Update, so they get the same behavior.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoUsuario : ServiciosBarraBotones<TipoUsuario, int> , IServiciosTipoUsuario
    {
        #region Membrs
        private ITipoUsuarioDAO _DAO;
        #endregion

        #region Constructores
        public ServiciosTipoUsuario(ITipoUsuarioDAO dao) : base(dao) 
        {
            _DAO = dao;
        }
        #endregion

        #region Metodos
        public TipoUsuario Save(TipoUsuario entity)
        {
            try
            {
                String[] campos = { "Clave" };
                ExisteEntidadPorClave(campos, entity.Clave);
            }
            catch (ClaveExistenteException eCLE)
            {
                // ClaveNueva is a string that is parsed into the int key. For example, "12" sets
                // Clave to 12. A non-numeric value makes int.Parse throw FormatException, and
                // nothing is saved.
                entity.Clave = int.Parse(eCLE.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception e)
            {
                // Any other failure from the check is rethrown, so no save happens.
                throw e;
            }

            // This line is reached only when the check threw nothing.
            return _DAO.Save(entity);
        }

        public TipoUsuario FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoUsuario> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoUsuario Update(TipoUsuario entity)
        {
            return _DAO.Update(entity);
        }

        public TipoUsuario SaveSL(TipoUsuario entity)
        {
            return Save(entity);
        }

        public TipoUsuario UpdateSL(TipoUsuario entity)
        {
            return Update(entity);
        }

        public void Delete(TipoUsuario entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
