using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using System;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core;
using NHibernate;
using NHibernate.Hql;
using NHibernate.SqlCommand;
using NHibernate.Transform;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// The members of ISesionUsuarioDAO that run plain SQL are those of 026's SesionUsuarioDAO (SuperADMINISTRADOR.Data.SqlServer), which
    /// this DAO hands them to, so that one object serves both of the interface's halves.
    /// </summary>
    public partial class SesionUsuarioDAO
    {
        private readonly SuperADMINISTRADOR.Data.SqlServer.SesionUsuarioDAO _sql = new SuperADMINISTRADOR.Data.SqlServer.SesionUsuarioDAO(null);

        public bool ExisteSesionSQL(int id, out Object[] result)
        {
            return _sql.ExisteSesionSQL(id, out result);
        }

        public bool ExisteSesionSQL(int id, string appComputerId)
        {
            return _sql.ExisteSesionSQL(id, appComputerId);
        }

        public void LimpiarMensajeUsuarioSQL(int id, string appComputerId)
        {
            _sql.LimpiarMensajeUsuarioSQL(id, appComputerId);
        }

        public Usuario ObtenerHoraLabor(int idUsuario)
        {
            return _sql.ObtenerHoraLabor(idUsuario);
        }

        public string ObtenerMensajeSesionSQL(int id, string appComputerId)
        {
            return _sql.ObtenerMensajeSesionSQL(id, appComputerId);
        }

        public IList<SesionUsuario> ObtenerTodasSesiones(string conn)
        {
            return _sql.ObtenerTodasSesiones(conn);
        }
    }
}
