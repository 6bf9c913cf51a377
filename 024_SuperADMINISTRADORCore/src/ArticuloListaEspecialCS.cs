/*
 * Defines a small data-contract record for articles on a special list, with an integer Id and
 * Clave and a Nombre, plus an observable list type.
 */
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using SuperADMINISTRADOR.Core;


namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ArticuloListaEspecialCS
    {
        private int _id;
        private int _clave;
        private string _nombre;

        public ArticuloListaEspecialCS() { }

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Clave and Nombre carry System.ComponentModel Description strings next to their
        /// DataMember marks, while Id carries none. These strings are attribute metadata only and
        /// do not change how the values are stored.
        /// </summary>
        [DataMember]
        [Description("Clave@0@true@0|18")]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [Description("Nombre@0@true@0|18")]
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

    }

    public class ListaArticuloListaEspecialCS : ObservableCollection<ArticuloListaEspecialCS>
    {
        public ListaArticuloListaEspecialCS() : base() { }

    }

}
