// The account and concept totals that rptMovimientosInventario (027 Reports) builds from its movements: one entry per
// inventory account (charges and credits apart) and one per entry/exit concept, named as the report names them.
namespace SuperADMINISTRADOR.Core.Entities
{
    public class Cuentas
    {
        public int Clave { get; set; }
        public string Nombre { get; set; }
        public decimal Importe { get; set; }
        public decimal ImporteCargo { get; set; }
        public decimal ImporteAbono { get; set; }
    }

    public class ConceptoES
    {
        public int Clave { get; set; }
        public string Nombre { get; set; }
        public decimal Importe { get; set; }
    }
}
