/*
 * Serializable record with an Id, an IdUsuario, a Ruta string, a Query string and a Generada flag.
 * ListaGeneracionPolizaAccess holds several of them in an ObservableCollection.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Web;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class GeneracionPolizaAccess
    {
        #region Constructor
        public GeneracionPolizaAccess()
        {
        }
        #endregion

        #region Variables
        private int _id;
        private int _idUsuario;
        private string _ruta;
        private string _query;
        private bool _generada;
        #endregion Variables

        #region Propiedades
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int IdUsuario
        {
            get { return _idUsuario; }
            set { _idUsuario = value; }
        }

        [DataMember]
        public string Ruta
        {
            get { return _ruta; }
            set { _ruta = value; }
        }

        /// <summary>
        /// Held as raw text. This class does not run, check or escape it.
        /// </summary>
        [DataMember]
        public string Query
        {
            get { return _query; }
            set { _query = value; }
        }

        /// <summary>
        /// Defaults to false on a new object, and nothing in this class sets it.
        /// </summary>
        [DataMember]
        public bool Generada
        {
            get { return _generada; }
            set { _generada = value; }
        }
        #endregion
    }

    public class ListaGeneracionPolizaAccess : ObservableCollection<GeneracionPolizaAccess>
    {
        /// <summary>
        /// Explicit parameterless constructor; the collection starts empty.
        /// </summary>
        public ListaGeneracionPolizaAccess() { }
    }
}
