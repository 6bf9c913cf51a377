/*
 * Service layer for client types (TipoCliente) that wraps the injected DAO and, on insert,
 * resolves key clashes instead of rejecting them. Save and SaveSL run the same steps: they ask the
 * base class's ExisteEntidadPorClave about the Clave, and if it raises ClaveExistenteException,
 * they save under the replacement key that the exception carries. Updates and deletes go straight
 * to the DAO with no key check. ObtenerTipoClientePorClave maps a textual key to the row's Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Data;
using VelleLio.Base;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoCliente : ServiciosBarraBotones<TipoCliente, int>, IServiciosTipoCliente
    {

        private Core.DataInterfaces.ITipoClienteDAO _DAO;

        public ServiciosTipoCliente(ITipoClienteDAO dao)
            : base(dao)
	    {
            _DAO = dao;
        }

        public TipoCliente Save(TipoCliente entity)
        {
            try
            {
                string[] propiedades = { "Clave" };
                object[] valores = { entity.Clave};
                ExisteEntidadPorClave(propiedades, valores);
            }

            catch (ClaveExistenteException cee)
            {
                // ClaveNueva is a string, so int.Parse throws FormatException if it is not
                // numeric. The entity's own Clave is changed before saving, so the caller's object
                // ends up carrying the new key.
                entity.Clave = int.Parse(cee.ClaveNueva);
                return _DAO.Save(entity);
            }

            catch (Exception e)
            {
                throw e;
            }

            // Reached only when the key check returned without throwing.
            return _DAO.Save(entity);
        }

        public TipoCliente SaveSL(TipoCliente entity)
        {
            try
            {
                string[] propiedades = { "Clave" };
                object[] valores = { entity.Clave };
                ExisteEntidadPorClave(propiedades, valores);
            }

            catch (ClaveExistenteException cee)
            {
                entity.Clave = int.Parse(cee.ClaveNueva);
                return _DAO.Save(entity);
            }

            catch (Exception e)
            {
                throw e;
            }

            return _DAO.Save(entity);
        }

        public TipoCliente FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoCliente> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoCliente Update(TipoCliente entity)
        {
            return _DAO.Update(entity);
        }

        public TipoCliente UpdateSL(TipoCliente entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TipoCliente entity)
        {
            _DAO.MakeTransient(entity);
        }

        public int ObtenerTipoClientePorClave(string clave)
        {
            int retorno = 0;

            int claveNumero;
            // Non-numeric input such as "abc" returns 0 without querying; parsing first also means
            // only an integer is formatted into the query text.
            if (!int.TryParse(clave, out claveNumero))
            {
                return retorno;
            }

            TipoCliente objeto = (TipoCliente)this._DAO.FindObjectByQuery(string.Format("from TipoCliente where clave = {0} ", claveNumero), new string[0], new object[0]);

            // A null result leaves the return value at 0, so 0 stands for both bad input and an
            // unknown key; for example "15" queries "clave = 15" and returns that row's Id.
            if (objeto != null)
            {
                retorno = objeto.Id;
            }
            return retorno;
        }
    }
}
