/*
 * Defines a record of id, key and name, and ListaTipoProveedorClase, an ObservableCollection of
 * these records for binding.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.Core
{
	[DataContract]
    public  class TipoProveedorClase
	{
		#region Declaration de variables

        int _id;
        [DataMember]
        public int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        /// <summary>
        /// The Description text pairs a label with a number after a pipe. As an attribute it only
        /// carries metadata and does not limit the value stored. Id has no Description.
        /// </summary>
        int _clave;
        [DataMember]
        [Description("Clave|6")]
        public int Clave
        {
            get { return this._clave; }
            set { this._clave = value; }
        }

        string _nombre;
        [Description("Nombre|60")]
        [DataMember]
        public string Nombre
        {
            get { return this._nombre; }
            set { this._nombre = value; }
        }
		#endregion
    }
    
    public class ListaTipoProveedorClase : ObservableCollection<TipoProveedorClase>
    {
    
    }
}
