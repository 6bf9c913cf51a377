/*
 * Holds one per-piece freight charge line: an article, a piece count, an amount per kilo, an
 * amount and a linked extra purchase charge. Importe is stored as given, not derived from Piezas
 * or ImportePorKilo. CargoExtra and ArtClaveNombre carry no DataMember, so serialization leaves
 * them out.
 */
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CargoFletePorPieza
    {
        private int _id;
        private ArticuloDTO _articulo;
        private decimal _piezas;
        private decimal _importePorKilo;
        private decimal _importe;
        private CargoExtraCompra _cargoExtra;

        
        [DataMember]
        public int Id 
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public ArticuloDTO Articulo 
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        [DataMember]
        public decimal Piezas 
        {
            get { return _piezas; }
            set { _piezas = value; }
        }

        [DataMember]
        public decimal ImportePorKilo 
        {
            get { return _importePorKilo; }
            set { _importePorKilo = value; }
        }

        [DataMember]
        public decimal Importe 
        {
            get { return _importe; }
            set { _importe = value; }
        }

        /// <summary>
        /// Throws if Articulo is null. The constructor's new ArticuloDTO only covers objects built
        /// with new, because the data-contract serializer runs no constructor.
        /// </summary>
        public string ArtClaveNombre
        {
            get { return Articulo.Clave + " - " + Articulo.Nombre; }
        }

        public CargoExtraCompra CargoExtra
        {
          get { return _cargoExtra; }
          set { _cargoExtra = value; }
        }
                
        public CargoFletePorPieza()
        {
            Articulo = new ArticuloDTO();
        }
    }

}
