/*
 * Service for TipoClienteTipo records whose Save and SaveSL run the base class key check on Clave
 * before saving, and swap in a new key when that check reports a clash. Find, update and delete go
 * straight to the DAO. SaveSL has the same body as Save, and UpdateSL the same body as Update.
 */
using System;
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
    public class ServiciosTipoClienteTipo : ServiciosBarraBotones<TipoClienteTipo, int>, IServiciosTipoClienteTipo
    {
        #region SINGLETON  PATTERN
        private ITipoClienteTipoDAO _DAO;
        public ServiciosTipoClienteTipo(ITipoClienteTipoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion
        #region Metodos Personalizados


        #endregion

        #region Metodos Genericos
        public SuperADMINISTRADOR.Core.TipoClienteTipo Save(SuperADMINISTRADOR.Core.TipoClienteTipo entity)
        {
            try
            {
                // If ExisteEntidadPorClave throws ClaveExistenteException, the key carried by the
                // exception replaces Clave and the save happens inside the catch; if the check
                // returns normally, the save after the try block runs with the caller's Clave.
                ExisteEntidadPorClave(new[] { "Clave" }, new object[] { entity.Clave });
            }
            catch (ClaveExistenteException ex)
            {
                // ClaveNueva is a string and must parse as an int; a FormatException here leaves
                // the catch block, is not caught by the catch clause after it, and nothing is
                // saved.
                entity.Clave = int.Parse(ex.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                // Any other exception from the key check is rethrown and stops the save.
                throw ex;
            }
            return _DAO.Save(entity);
        }
        public SuperADMINISTRADOR.Core.TipoClienteTipo SaveSL(SuperADMINISTRADOR.Core.TipoClienteTipo entity)
        {
            try
            {
                ExisteEntidadPorClave(new[] { "Clave" }, new object[] { entity.Clave });
            }
            catch (ClaveExistenteException ex)
            {
                entity.Clave = int.Parse(ex.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.TipoClienteTipo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<SuperADMINISTRADOR.Core.TipoClienteTipo> FindAll()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.TipoClienteTipo Update(SuperADMINISTRADOR.Core.TipoClienteTipo entity)
        {
            return _DAO.Update(entity);
        }
        public SuperADMINISTRADOR.Core.TipoClienteTipo UpdateSL(SuperADMINISTRADOR.Core.TipoClienteTipo entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(SuperADMINISTRADOR.Core.TipoClienteTipo entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion

    }
}
