/*
 * Holds one per-piece freight charge line: the article it applies to, a piece count, a per-kilo
 * amount, an amount and a linked extra purchase charge. It also declares an observable list of
 * these lines. The setters here are plain assignments that raise no change notifications. The
 * constructor creates an empty article, so the combined key-and-name text can be read on a fresh
 * instance.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class CargoFletePorPieza
    {
        private int _id;
        private ArticuloDTO _articulo;
        private decimal _piezas;
        private decimal _importePorKilo;
        private decimal _importe;
        private CargoExtraCompra _cargoExtra;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        public decimal Piezas
        {
            get { return _piezas; }
            set { _piezas = value; }
        }

        public decimal ImportePorKilo
        {
            get { return _importePorKilo; }
            set { _importePorKilo = value; }
        }

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        /// <summary>
        /// Joins the article's Clave and Nombre with " - ". For example, Clave 15 and Nombre
        /// "Tornillo" give "15 - Tornillo". It throws if Articulo has been set to null.
        /// </summary>
        public string ArtClaveNombre
        {
            get { return this.Articulo.Clave + " - " + this.Articulo.Nombre; }
        }

        public CargoExtraCompra CargoExtra
        {
            get { return _cargoExtra; }
            set { _cargoExtra = value; }
        }

        /// <summary>
        /// Without this default, reading ArtClaveNombre before an article is assigned would throw.
        /// </summary>
        public CargoFletePorPieza()
        {
            Articulo = new ArticuloDTO();
        }
    }

    public class ListaCargoFletePorPieza : System.Collections.ObjectModel.ObservableCollection<CargoFletePorPieza>
    {
    }
}
