namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The users in session, printed by Utilerias/GrabarParametrosUsuariosSesion (Entidad "UsuarioSesion", rows
    /// SesionUsuario as ServiciosSesionUsuario.ObtenerTodasSesiones reads them) through ReportesController.VisualizadorSL
    /// and Visualizador: each user's id and name, the computer, its address and the start of its session.
    /// </summary>
    public class rptUsuariosSesion : rptCatalogoColumnas
    {
        public rptUsuariosSesion()
            : base("No. Usuarios:",
                   "Usuario|IdUsuario|0.6",
                   "Nombre|NombreUsuario|2.8",
                   "Equipo|AppComputerId|1.4",
                   "IP|Ip|1.2",
                   "Inicio de sesión|HoraInicioSesion|1.6")
        {
        }
    }
}
