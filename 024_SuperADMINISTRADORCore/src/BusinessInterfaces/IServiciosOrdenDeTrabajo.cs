/*
 * Declares services over OrdenDeTrabajo entities keyed by int. Both print methods take the same
 * list type and return a string, and the two lookups differ only in that BuscarOrdenTrabajo also
 * takes idCliente.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{    
    public interface IServiciosOrdenDeTrabajo : IGenericServices<OrdenDeTrabajo, int>
    {
        IList<string> ObtenerFormatoImpresion();

        string ImprimirVerificador(IList<OrdeDeTrabajoImprimir> lista);

        OrdenDeTrabajo BuscarOrdenTrabajo(int idEmpresa, int idSucursal, long folio, int idCliente);       

        string ImprimirOrden(IList<OrdeDeTrabajoImprimir> lista);        

        OrdenDeTrabajo BuscarOTporFolio(int idEmpresa, int idSucursal, long folio);
    }
}
