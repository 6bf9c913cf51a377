/*
 * Remitted-sale row with requested and delivered quantities and a selection flag, carrying no
 * data-contract attributes.
 */
namespace SuperADMINISTRADOR.Core
{
    public class VentaRemisionada
    {
        public long Id { get; set; }

        public string Serie { get; set; }

        public long folio { get; set; }

        public decimal CantidadSolicitada { get; set; }

        public decimal CantidadEntregada { get; set; }

        public bool Seleccionado { get; set; }
    }
}
