using System;
using System.Collections.Generic;
using System.Data;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Audit log (tblBitacora) that the controllers and services write through GrabarBitacora: each call is
    /// handed to the database DAO, which inserts the entry.
    /// </summary>
    public class ServiciosBitacora : IServiciosBitacora
    {
        private IBaseDatosDAO _DAO;

        public ServiciosBitacora(IBaseDatosDAO dao)
        {
            this._DAO = dao;
        }

        #region IServiciosBitacora Members

        public void GrabarBitacora(Bitacora b, string cadenaConexion, bool usarTransaccion = true)
        {
            _DAO.GrabarBitacora(cadenaConexion, b, usarTransaccion);
        }

        /// <summary>
        /// The catalogs the audit log names, numbered in order.
        /// </summary>
        public IList<Catalogo> ObtenerCatalogosBitacora()
        {
            IList<Catalogo> catalogos = new List<Catalogo>();
            foreach (DataRow row in _DAO.ObtenerCatalogosBitacora().Rows)
            {
                catalogos.Add(new Catalogo { Id = catalogos.Count + 1, Nombre = row[0].ToString() });
            }
            return catalogos;
        }

        public IList<Bitacora> ObtenerListaBitacora(string conn, string fechaInicio, string fechaFin, int orden, int tipoOrden, string empresa, string sucursal, string usuario, string catalogo, EnumTipoMovimiento tipoMovimiento, string descripcion)
        {
            // No caller asks this service for the list (the log screen reads it elsewhere).
            throw new NotImplementedException();
        }

        #endregion
    }
}
