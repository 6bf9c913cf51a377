/*
 * Holds one postal-code catalog record: a numeric Id and Clave plus text for the code and for the
 * state, municipality and locality keys. It also defines an observable list of such records, which
 * raises change notifications as items are added or removed.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class CodigoPostalSAT
    {
        private int _id;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _clave;

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        private string _nombre;

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        /// <summary>
        /// The postal code is text, not int, so a code beginning with 0 keeps its leading zero.
        /// </summary>
        private string _codigoPostal;

        public string CodigoPostal
        {
            get { return _codigoPostal; }
            set { _codigoPostal = value; }
        }
        private string _claveEstado;

        public string ClaveEstado
        {
            get { return _claveEstado; }
            set { _claveEstado = value; }
        }
        private string _claveMunicipio;

        public string ClaveMunicipio
        {
            get { return _claveMunicipio; }
            set { _claveMunicipio = value; }
        }
        private string _claveLocalidad;

        public string ClaveLocalidad
        {
            get { return _claveLocalidad; }
            set { _claveLocalidad = value; }
        }
    }

    /// <summary>
    /// The list adds no members; it exists to name an ObservableCollection of these records.
    /// </summary>
    public class ListaCodigoPostalSAT : ObservableCollection<CodigoPostalSAT>
    {
    }
}
