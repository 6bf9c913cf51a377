/*
 * Extends the generic int-keyed Linea service with a builder, filtered listings, combo and level
 * queries, and clave helpers scoped by idPadre.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosLinea : IGenericServices<Linea, int>
    {
        /// <summary>
        /// Builds a Linea from twelve loose values. fechaBaja arrives as a string.
        /// </summary>
        Linea ObtenerLinea(int id, int nivel, int idPadre, string nombre, string clave, int idCentroCosto, int idClaseLinea, int idDescuento, string fechaBaja, string comentario, string subcuenta, int idUsuario);

        /// <summary>
        /// Each of the filtered listings takes its filter or where clause as a single string.
        /// </summary>
        IList<Linea> ObtenerLineasReporte(string filtro);

        IList<Linea> ObtenerLineasWhere(string where);

        IList<Linea> ObtenerLineasReporteUltimoNivel(string filtro);

        string ObtenerFiltroLineaReporte(string filtro);

        Linea ObtenerLineaUltimoNivel(int niveles);

        List<LineaCombo> ObtenerLineaCombo();

        List<ConsultaGenerica> ObtenerLineaComboConsultaGenerica();

        LineaCombo ObtenerLineaComboPorId(int idLineaComision);

        /// <summary>
        /// The members from ObtenerItemsNivel through BuscarNombreCuentaPorClave have the same
        /// names and signatures as those in IServiciosLineaComision.
        /// </summary>
        List<ItemNivel> ObtenerItemsNivel();

        ItemNivel ObtenerItemNivelPorId(int idNivel);

        void RepararLineasComision();

        /// <summary>
        /// Returns the next int clave for the given idPadre.
        /// </summary>
        int ObtenerClaveSiguiente(int idPadre);

        string BuscarNombreCuentaPorClave(int idPadre, int clave);
    }
}
