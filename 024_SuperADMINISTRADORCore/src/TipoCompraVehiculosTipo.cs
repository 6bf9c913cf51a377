/*
 * Stores a TipoCompraVehiculosTipo entry with Id, Clave and Nombre, all serialized, and adds an
 * observable list type. Clave and Nombre carry Description text made of a label and a number
 * separated by '|'. This class only attaches that text; it never reads it or limits the values.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class TipoCompraVehiculosTipo
    {
        #region Miembros
        private int _id;
        private int _clave;
        private string _nombre;
        #endregion

        #region Propiedades

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        [Description("Clave|6")]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        [Description("Nombre|60")]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        #endregion
    }
    public class ListaTipoCompraVehiculosTipo : ObservableCollection<TipoCompraVehiculosTipo>
    {
        public ListaTipoCompraVehiculosTipo()
            : base()
        { }
    }
}
