/*
 * Declares services for TablaPresupuestoAnual keyed by int, adding a builder that takes twelve
 * monthly decimals plus key, name, id, comment and a date string.
 */
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosTablaPresupuestoAnual:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<TablaPresupuestoAnual, int>
    {
        TablaPresupuestoAnual ObtenerPresupuesto(int clave, string nombre, decimal enero, decimal febrero, decimal marzo, decimal abril, decimal mayo, decimal junio, decimal julio, decimal agosto, decimal septiembre, decimal octubre, decimal noviembre, decimal diciembre, int Id, string fechaBaja,string comentario);
    }
}
