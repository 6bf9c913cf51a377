/*
 * Plain mutable record of one goods line with settable auto-properties: codes and text are
 * strings, while Cantidad, PesoEnKG and ValorMercancia are decimal, so they hold exact base-10
 * values.
 */
namespace VelleLio.CFD.Core.Complementos.CartaPorte
{
    public class CartaPorteMercancia
    {
        public string BienesTransp { get; set; }

        public string ClaveSTCC { get; set; }

        /// <summary>
        /// Decimal properties default to 0, so an unset quantity, weight or value can't be told
        /// apart from an explicit zero.
        /// </summary>
        public decimal Cantidad { get; set; }

        public string Descripcion { get; set; }

        public string ClaveUnidad { get; set; }

        public string Unidad { get; set; }

        public string Dimensiones { get; set; }

        public string MaterialPeligroso { get; set; }

        public string CveMaterialPeligroso { get; set; }

        public string Embalaje { get; set; }

        public string DescripEmbalaje { get; set; }

        public decimal PesoEnKG { get; set; }

        public decimal ValorMercancia { get; set; }

        public string Moneda { get; set; }

        public string FraccionArancelaria { get; set; }
        
        public string UUIDComercioExt { get; set; }

        public string Adicional { get; set; }
    }
}
