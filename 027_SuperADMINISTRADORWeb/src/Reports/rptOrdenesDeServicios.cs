namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The next services of the work orders' equipment, printed by Produccion/ObtenerOrdenesProximoServicio (015
    /// PopupOrdenesServicio; Entidad "OrdenesDeServicios", rows OrdeDeTrabajoImprimir of the pieces not finished whose next
    /// service falls within the settings' days, by date or by kind of service): each piece's order folio, customer, kind of
    /// service, equipment, brand, model, serial number and date of its next service.
    /// </summary>
    public class rptOrdenesDeServicios : rptCatalogoColumnas
    {
        public rptOrdenesDeServicios()
            : base("No. Equipos:",
                   "Orden|Folio|0.5",
                   "Cliente|Cliente.Nombre|2.0",
                   "Servicio|TipoServicioNombre|1.0",
                   "Equipo|Equipo|1.1",
                   "Marca|Marca|0.8",
                   "Modelo|Modelo|0.8",
                   "Serie|Serie|0.8",
                   "Próximo servicio|FechaSiguienteServicio|0.8|dd/MM/yyyy")
        {
        }
    }
}
