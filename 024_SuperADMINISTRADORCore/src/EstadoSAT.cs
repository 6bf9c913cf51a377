/*
 * Plain holder for a state record with an internal Id, a numeric Clave, text codes for the state
 * and its country, and a name. ListaEstadoSAT is an ObservableCollection of them, which raises
 * change notifications when items are added or removed.
 */
using Ar = VelleLio.Infraestructure;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Estado, provisto por el SAT
    /// </summary>
    public class EstadoSAT
    {
        #region Atributos

        private int _id;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Clave (numeric) and ClaveEstado (text) are set separately; nothing keeps them
        /// consistent.
        /// </summary>
        private int _clave;

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        private string _claveEstado;

        public string ClaveEstado
        {
            get { return _claveEstado; }
            set { _claveEstado = value; }
        }
        private string _clavePais;

        public string ClavePais
        {
            get { return _clavePais; }
            set { _clavePais = value; }
        }

        private string _nombre;

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        #endregion

    }
    /// <summary>
    /// Colecciones de EstadoSAT
    /// </summary>
    public class ListaEstadoSAT : System.Collections.ObjectModel.ObservableCollection<EstadoSAT>
    {

    }
}
