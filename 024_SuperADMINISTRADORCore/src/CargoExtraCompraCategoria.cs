using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Category catalog entry for extra purchase charges. Server side of the client class of the same name (same properties).
    /// </summary>
    [DataContract]
    public class CargoExtraCompraCategoria
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _codigoContable;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember]
        public string CodigoContable
        {
            get { return _codigoContable; }
            set { _codigoContable = value; }
        }
    }

    /// <summary>The list that the category catalogue (015 PopupComprobanteGenerarOtroCargo) sends to Control/GuardarActualizarCatalogoSL.</summary>
    public class ListaCargoExtraCompraCategoria : System.Collections.ObjectModel.ObservableCollection<CargoExtraCompraCategoria> { }
}
