namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The shipping platforms printed by Compras/ImprimirPlataformas (Entidad "Plataforma", rows Plataforma): company, key,
    /// name, economic number, brand, plates and condition.
    /// </summary>
    public class rptPlataforma : rptCatalogoColumnas
    {
        public rptPlataforma()
            : base("Plataformas:",
                   "Empresa|EmpresaNombre|1.4",
                   "Clave|Clave|0.5",
                   "Nombre|Nombre|1.6",
                   "No. económico|NumeroEconomico|0.9",
                   "Marca|Marca|0.9",
                   "Placas|Placas|0.8",
                   "Condición|CondicionNombre|1.0")
        {
        }
    }
}
