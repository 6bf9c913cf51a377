/*
 * A plain holder of an id, an integer key and a name, with no serialization attributes or checks.
 * ListaCertificadoOrigen is an ObservableCollection of these for bound lists.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class CertificadoOrigen
    {
        #region Atributos
        private int _id;
        /// <summary>
        /// Clave is separate from Id. Nothing here keeps either value unique.
        /// </summary>
        private int _clave;
        private string _nombre;
        #endregion

        #region Propiedades
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        #endregion
    }

    public class ListaCertificadoOrigen : ObservableCollection<CertificadoOrigen>
    {
        public ListaCertificadoOrigen ()
            : base()
        {
        }
    }
}
