using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
namespace SuperADMINISTRADOR.Data
{
	/// <summary>
	/// Nombre: UsuarioPolizaDAO 
	/// Descripción: Interfaz para las operaciones del UsuarioPoliza 
	/// </summary>
	public class UsuarioPolizaDAO : GenericNHibernateDAO<UsuarioPoliza, int>, IUsuarioPolizaDAO
	{
	
		/// <summary>
		/// The argument is handed unchanged to the generic base, which holds it as the session
		/// source used by every lookup.
		/// </summary>
		public UsuarioPolizaDAO(string sf) : base(sf){ }
		
        /// <summary>
        /// Obtiene todos los registros UsuarioPoliza
        /// </summary>
        /// <returns>Devuelve un List<UsuarioPoliza> con los UsuarioPoliza obtenidos </returns>
	    public List<UsuarioPoliza> ObtenerTodosUsuarios()
	    {
	        // Loads every row of the table into memory, with no filter or paging.
	        var lstUsuarioPoliza = FindAll().ToList();
            return lstUsuarioPoliza;
        }
	}
}
