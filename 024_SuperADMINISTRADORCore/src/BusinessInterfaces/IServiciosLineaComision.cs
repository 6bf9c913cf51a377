/*
 * Extends the generic int-keyed LineaComision service with combo and level queries, clave helpers
 * scoped by idPadre, and a catalogue delete.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosLineaComision : IGenericServices<LineaComision, int>
    {
        List<LineaComisionCombo> ObtenerLineaComisionCombo();

        List<ConsultaGenerica> ObtenerLineaComisionComboConsultaGenerica();

        LineaComisionCombo ObtenerLineaComisionComboPorId(int idLineaComision);

        /// <summary>
        /// The members from here through BuscarNombreCuentaPorClave repeat IServiciosLinea's
        /// signatures.
        /// </summary>
        List<ItemNivel> ObtenerItemsNivel();

        ItemNivel ObtenerItemNivelPorId(int idNivel);

        void RepararLineasComision();

        /// <summary>
        /// Returns the next int clave for the given idPadre.
        /// </summary>
        int ObtenerClaveSiguiente(int idPadre);

        string BuscarNombreCuentaPorClave(int idPadre, int clave);

        /// <summary>
        /// Deletes every commission line and its level; the reason when it cannot, else empty.
        /// </summary>
        string EliminarCatalogo();
    }
}
