/*
 * Plain row with auto-properties and two Render properties that show quantities with two to six
 * decimals.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class VentaRemisionada
    {
        public long Id { get; set; }
        public string Serie { get; set; }
        public long folio { get; set; }
        public decimal CantidadSolicitada { get; set; }
        public decimal CantidadEntregada { get; set; }
        public bool Seleccionado { get; set; }
        /// <summary>
        /// For example, 3.1415926 gives 3.141593 and 10 gives 10.00, with culture grouping.
        /// </summary>
        public string CantidadSolicitadaRender { get { return CantidadSolicitada.ToString("#,##0.00####"); } }
        public string CantidadEntregadaRender { get { return CantidadEntregada.ToString("#,##0.00####"); } }
    }
}
