/*
 * Declares the service contract for CentroCosto records keyed by int. It adds per-company queries
 * over combo, item and level views of those records, and calls that work on a hierarchy in which
 * children point to a parent through idPadre.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCentroCosto : IGenericServices<CentroCosto, int>
    {
        /// <summary>
        /// Every parameter is positional and required; idPadre and idClaseCentro accept null, and
        /// fechaBaja travels as a string rather than a DateTime.
        /// </summary>
        CentroCosto ObtenerCentroCosto(int id, int nivel, int? idPadre, string nombre, string clave, int? idClaseCentro, string fechaBaja, string comentario, int idUsuario);

        List<CentroCostoCombo> ObtenerCentrosCostosCombo(int idEmpresa);
        CentroCostoCombo ObtenerCentroCostoPorId(int idCentroCosto);

        List<ItemCentroCosto> ObtenerCentrosCostosItem(int idEmpresa);
        string EliminarCatalogoCentros(int idEmpresa);
        List<ItemNivel> ObtenerItemsNivel(int idEmpresa);
        /// <summary>
        /// Takes the company and a parent id and returns an int, the same type that
        /// BuscarNombreCuentaPorClave accepts as its clave under that same company and parent.
        /// </summary>
        int ObtenerClaveSiguiente(int idEmpresa, int idPadre);

        string BuscarNombreCuentaPorClave(int idEmpresa, int idPadre, int clave);
        ItemNivel ObtenerItemNivelPorId(int idNivel);
        void EliminarSubCentros(int idPadre, bool eliminarPadre);
        void RepararCentrosCostos();

        int ObtenerNumeroHijos(int idCentroCosto);

        CentroCosto ObtenerCentroCostosPorLineaImpresion(int idEmpresa, string lineaImpresion);
    }
}
