/*
 * Provides the service operations for TipoEntregaCliente records. Reads, updates and deletes go
 * straight to the injected DAO. Both save methods first run the inherited ExisteEntidadPorClave
 * check on the Clave property. When that check raises ClaveExistenteException, the entity takes
 * the replacement key carried by the exception, parsed as an int, and is saved under it.
 * ObtenerIdPorClave maps a textual key to the matching record's Id, and returns 0 when the text is
 * not an integer or no record matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
namespace SuperADMINISTRADOR.Web.Models
{
  public class ServiciosTipoEntregaCliente : ServiciosBarraBotones<TipoEntregaCliente, int>, IServiciosTipoEntregaCliente
  {
    ITipoEntregaClienteDAO _DAO;

    public ServiciosTipoEntregaCliente(ITipoEntregaClienteDAO dao) : base(dao)
    {
      _DAO = dao;
    }

        /// <summary>
        /// If the key check returns without an exception, the entity is saved with its own Clave;
        /// any exception other than ClaveExistenteException reaches the caller.
        /// </summary>
        public TipoEntregaCliente Save(TipoEntregaCliente entity)
        {
            try
            {
                string[] claves = new string[1] { "Clave" };
                ExisteEntidadPorClave(claves, entity.Clave);
            }
            catch (VelleLio.Base.Excepciones.ClaveExistenteException ex)
            {
                // int.Parse throws FormatException if ClaveNueva is not numeric, and that
                // exception leaves this catch block uncaught.
                entity.Clave = int.Parse(ex.ClaveNueva);
                return ((ITipoEntregaClienteDAO)_DAO).Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
            return ((ITipoEntregaClienteDAO)_DAO).Save(entity);
        }

        /// <summary>
        /// Follows exactly the same key-check and save path as Save.
        /// </summary>
        public TipoEntregaCliente SaveSL(TipoEntregaCliente entity)
        {
            try
            {
                string[] claves = new string[1] { "Clave" };
                ExisteEntidadPorClave(claves, entity.Clave);
            }
            catch (VelleLio.Base.Excepciones.ClaveExistenteException ex)
            {
                entity.Clave = int.Parse(ex.ClaveNueva);
                return ((ITipoEntregaClienteDAO)_DAO).Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return ((ITipoEntregaClienteDAO)_DAO).Save(entity);
        }

        public TipoEntregaCliente FindById(int id)
    {
      return ((ITipoEntregaClienteDAO)_DAO).FindById(id);
    }

    public IList<TipoEntregaCliente> FindAll()
    {
      return ((ITipoEntregaClienteDAO)_DAO).FindAll();
    }

        public TipoEntregaCliente Update(TipoEntregaCliente entity)
        {
            return ((ITipoEntregaClienteDAO)_DAO).Update(entity);
        }

        public TipoEntregaCliente UpdateSL(TipoEntregaCliente entity)
        {
            return ((ITipoEntregaClienteDAO)_DAO).Update(entity);
        }

        public void Delete(TipoEntregaCliente entity)
        {
            ((ITipoEntregaClienteDAO)_DAO).MakeTransient(entity);
        }

    
    /// <summary>
    /// For example, "abc" returns 0 without querying, while "7" looks up the record whose clave is
    /// 7 and returns its Id.
    /// </summary>
    public int ObtenerIdPorClave(string clave)
    {
      int id = 0;
      int claveNumerica;
      if (!int.TryParse(clave, out claveNumerica))
        return id;

      // Only the parsed integer, not the caller's raw string, is formatted into the HQL text.
      var te = _DAO.FindObjectByQuery(string.Format("from TipoEntregaCliente where clave = {0} ", claveNumerica));

      if (te != null)
        id = ((TipoEntregaCliente)te).Id;

      return id;
    }


    }
}
