namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The platforms' routes printed by Compras/ImprimirRutasPlataformas (Entidad "RutaPlataforma", rows RutaPlataforma):
    /// company, key, name and the days they run.
    /// </summary>
    public class rptRutaPlataforma : rptCatalogoColumnas
    {
        public rptRutaPlataforma()
            : base("Rutas:",
                   "Empresa|EmpresaNombre|1.4",
                   "Clave|Clave|0.5",
                   "Nombre|Nombre|1.6",
                   "Lun|Lunes|0.4",
                   "Mar|Martes|0.4",
                   "Mié|Miercoles|0.4",
                   "Jue|Jueves|0.4",
                   "Vie|Viernes|0.4",
                   "Sáb|Sabado|0.4",
                   "Dom|Domingo|0.4")
        {
        }
    }
}
