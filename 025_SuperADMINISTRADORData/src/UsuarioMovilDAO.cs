/*
 * Changes UsuarioMovil rows with HQL bulk updates on the current session. It sets the Conectado
 * flag to 1 or 0 by email, and adds to the PuntosAcumulados or PuntosPorAcumular counter by id.
 * Entities already loaded in the session do not see these changes.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate;


namespace SuperADMINISTRADOR.Data
{
    public class UsuarioMovilDAO : GenericNHibernateDAO<UsuarioMovil, int>, IUsuarioMovilDAO
    {
        public UsuarioMovilDAO(string sf)
            : base(sf)
        {
        }


        public void ConectarUsuarioSistema(string correo)
        {
            // Every row whose Correo equals the bound parameter is marked connected. An unknown
            // email updates nothing and raises no error.
            _sf.GetCurrentSession().CreateQuery(" update UsuarioMovil set Conectado = 1 where Correo = :correo").SetString("correo", correo).ExecuteUpdate();
        }

        public void SumarPuntosUsuario(int puntos, int idUsuario)
        {
            // The addition happens inside the database statement, so two calls do not overwrite
            // each other the way a read-then-save would. A negative puntos subtracts, and an
            // unknown id changes no row.
            _sf.GetCurrentSession().CreateQuery(string.Format(" update UsuarioMovil set PuntosAcumulados = PuntosAcumulados + {0} where Id = {1}", puntos, idUsuario)).ExecuteUpdate();
        }

        public void SumarPuntosPorAcumularUsuario(int puntos, int idUsuario)
        {
            _sf.GetCurrentSession().CreateQuery(string.Format(" update UsuarioMovil set PuntosPorAcumular = PuntosPorAcumular + {0} where Id = {1}", puntos, idUsuario)).ExecuteUpdate();
        }

        public void SalirUsuarioSistema(string correo)
        {
            _sf.GetCurrentSession().CreateQuery(" update UsuarioMovil set Conectado = 0 where Correo = :correo").SetString("correo", correo).ExecuteUpdate();
        }
    }
}
