/*
 * Defines a serializable record with an Id, a Clave and a Nombre, plus a list type that is simply
 * an ObservableCollection of it, so adding, removing or replacing items raises CollectionChanged
 * for any bound view.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace SuperADMINISTRADOR.Core {
    [System.Runtime.Serialization.DataContractAttribute]
    public class ArticuloListaEspecialPTP {
        public ArticuloListaEspecialPTP() {
        }

        private int _id;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get { return _id; }
            set { _id = value; }
        }
        private int _clave;
        /// <summary>
        /// The Description text is attached as metadata only; nothing in this class reads or parses
        /// it.
        /// </summary>
        [Description(@"Clave@0@true@0|18")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Clave {
            get { return _clave; }
            set { _clave = value; }
        }
        private string _nombre;
        [Description(@"Nombre@0@true@0|18")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nombre {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }

    public class ListaArticuloListaEspecialPTP : ObservableCollection<ArticuloListaEspecialPTP> { }
}
