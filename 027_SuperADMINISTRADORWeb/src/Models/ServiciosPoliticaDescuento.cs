/*
 * Persists discount policies (PoliticaDescuento) and their detail rows through
 * IPoliticaDescuentoDAO. Save checks the key through the base class. When the key is taken, it
 * saves under the replacement key carried by ClaveExistenteException. Update and the SL variants
 * first point each named detail row at its parent policy. SaveSL then goes through Save, so its
 * key check applies too, and UpdateSL goes through Update.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using SuperADMINISTRADOR.Core;
	using SuperADMINISTRADOR.Core.BusinessInterfaces;
	using SuperADMINISTRADOR.Core.DataInterfaces;
    using VelleLio.Base.View;
    using VelleLio.Base.Excepciones;
    using VelleLio.Base.Data;
	using VelleLio.Infraestructure.Core.BusinessInterfaces;
	using System;
	using System.Collections.Generic;
	using System.Collections;
    using Spring.Context.Support;
    using Spring.Context;
    using System.Data.SqlClient;

    public class ServiciosPoliticaDescuento : ServiciosBarraBotones<PoliticaDescuento, int>, IServiciosPoliticaDescuento
    {
        private readonly IPoliticaDescuentoDAO _DAO;
        public ServiciosPoliticaDescuento(IPoliticaDescuentoDAO dao) :
            base(dao)
        {
            _DAO = dao;
        }
        #region IGenericServices implementation
        public PoliticaDescuento Save(PoliticaDescuento entity)
        {
            try
            {
                // ClaveExistenteException replaces Clave with its ClaveNueva parsed as an int, and
                // the entity is saved under that key. Any other exception is rethrown before a
                // save happens.
                ExisteEntidadPorClave(new string[] { "Clave" }, new Object[] { entity.Clave });
            }
            catch (ClaveExistenteException e)
            {
                entity.Clave = int.Parse(e.ClaveNueva);
                return _DAO.Save(entity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return _DAO.Save(entity);
        }

        public PoliticaDescuento Update(PoliticaDescuento entity)
        {
            // PoliticaDescuentoDetalle must not be null, since its Count is read directly. Only
            // rows with a non-empty Nombre get the back-reference, and blank rows keep whatever
            // policy they already had.
            for (int x = 0; x < entity.PoliticaDescuentoDetalle.Count; x++)
            {
                if(!string.IsNullOrEmpty(entity.PoliticaDescuentoDetalle[x].Nombre))
                    entity.PoliticaDescuentoDetalle[x].PoliticaDescuento = entity;
            }
            return _DAO.Update(entity);
        }
        public PoliticaDescuento SaveSL(PoliticaDescuento entity)
        {
            for (int x = 0; x < entity.PoliticaDescuentoDetalle.Count; x++)
            {
                if (!string.IsNullOrEmpty(entity.PoliticaDescuentoDetalle[x].Nombre))
                    entity.PoliticaDescuentoDetalle[x].PoliticaDescuento = entity;
            }
            // Going through Save keeps the key check and the replacement-key handling for this
            // path.
            return Save(entity);
        }
        public PoliticaDescuento UpdateSL(PoliticaDescuento entity)
        {
            for (int x = 0; x < entity.PoliticaDescuentoDetalle.Count; x++)
            {
                if (!string.IsNullOrEmpty(entity.PoliticaDescuentoDetalle[x].Nombre))
                    entity.PoliticaDescuentoDetalle[x].PoliticaDescuento = entity; 
            }
            // Update runs the same loop again, so the rows end up with the same links before the
            // DAO update.
            return Update(entity);
        }
        public PoliticaDescuento FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<PoliticaDescuento> FindAll()
        {
            return _DAO.FindAll();
        }

        public void Delete(PoliticaDescuento entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
