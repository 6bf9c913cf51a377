/*
 * Business service for TotalReporte records that forwards CRUD calls to an ITotalReporteDAO, which
 * is also handed to the ServiciosBarraBotones base. Saving checks the pair Clave and Tipo through
 * the base class. When that check throws ClaveExistenteException, the record is stored under the
 * replacement key the exception carries. ObtenerTotalReportePorClave turns a textual key and a
 * type into a record Id through a parameterised query.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTotalReporte : ServiciosBarraBotones<TotalReporte, int>, IServiciosTotalReporte
    {
        private ITotalReporteDAO _DAO;

        public ServiciosTotalReporte(ITotalReporteDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// SaveSL and UpdateSL go through Save and Update, so SaveSL gets the same key handling.
        /// </summary>
        public TotalReporte SaveSL(TotalReporte entity)
        {
            return Save(entity);
        }

        public TotalReporte UpdateSL(TotalReporte entity)
        {
            return Update(entity);
        }

        public TotalReporte Save(TotalReporte entity)
        {
            try
            {
                this.ExisteEntidadPorClave(
                new string[] { "Clave", "Tipo" },
                new object[] { entity.Clave, entity.Tipo });
            }
            catch (VelleLio.Base.Excepciones.ClaveExistenteException ex)
            {
                // The record takes the new key from the exception before the DAO save; e.g.
                // ClaveNueva "15" becomes Clave 15.
                entity.Clave = int.Parse(ex.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }           
            return _DAO.Save(entity);
        }

        public TotalReporte FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TotalReporte> FindAll()
        {
            return _DAO.FindAll();
        }

        public TotalReporte Update(TotalReporte entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TotalReporte entity)
        {
            _DAO.MakeTransient(entity);
        }

        public int ObtenerTotalReportePorClave(string clave, int tipo = 1)
        {            
            // Zero is the not-found result, returned when clave is not an integer (e.g. "A1") or
            // when no record matches both clave and tipo.
            int id = 0;
            int claveNumero;
            if (!int.TryParse(clave, out claveNumero))
            {
                return id;
            }
            object total = _DAO.FindObjectByQuery(
            "from TotalReporte where clave = :clave and Tipo = :tipo ",
            new string[] { "clave", "tipo" },
            new object[] { claveNumero, tipo });
            if (total != null)
            {
                id = ((TotalReporte)total).Id;
            }
            return id;


        }
    }

}
