/*
 * Holds static delegate fields for a partial catalog service class: a completion event handler, a
 * payment-concept selector and a concept-to-integer key function.
 */
namespace SuperADMINISTRADOR.UI.Servicios
{
    public static partial class ServiciosCatalogoGenerico
    {
        /// <summary>
        /// Static, so every caller of the class shares one handler.
        /// </summary>
        private static System.EventHandler manejadorCompletado;
        private static System.Func<global::SuperADMINISTRADOR.UI.Core.ConceptoPagoXml, global::SuperADMINISTRADOR.UI.Core.ConceptoPagoXml> seleccionarConcepto;
        private static System.Func<global::SuperADMINISTRADOR.UI.Core.ConceptoPagoXml, int> obtenerClaveConcepto;
    }
}
