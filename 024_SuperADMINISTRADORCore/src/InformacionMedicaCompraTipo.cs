/*
 * Serializable Id, Clave and Nombre record, with ListaInformacionMedicaCompraTipo as an
 * ObservableCollection that reports adds and removes; Clave is an int separate from Id, and
 * neither is checked for uniqueness.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
	public class InformacionMedicaCompraTipo
	{
        private int _id;
        private int _clave;
        private string _nombre;

        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }
        [DataMember]
        public int Clave { get { return _clave; } set { _clave = value; } }
        [DataMember]
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
	}

	/// <summary>
	/// Colección de objetos InformacionMedicaCompraTipo
	/// </summary>
	public class ListaInformacionMedicaCompraTipo : ObservableCollection<InformacionMedicaCompraTipo>{}
}
