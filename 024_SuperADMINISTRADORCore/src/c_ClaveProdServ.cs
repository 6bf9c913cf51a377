/*
 * Catalog row with an integer Id, a string Clave and a Nombre. It also holds two integer flags,
 * IncluirIVATrasladado and IncluirIEPSTrasladado, and a ComplementoIncluir string, all DataMembers
 * with plain get/set properties.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class c_ClaveProdServ
    {
        #region Members

        int _id;
        /// <summary>
        /// Clave is a string here, unlike the integer Clave of the other catalogs, so a code keeps
        /// any leading zeros it is given.
        /// </summary>
        string _clave;
        string _nombre;
	    /// <summary>
	    /// Stored as int rather than bool, so values other than 0 and 1 can be held; nothing here
	    /// limits the range.
	    /// </summary>
	    int _incluirIVATrasladado;
	    int _incluirIEPSTrasladado;
	    string _complementoIncluir;

        #endregion
        #region Constructor
        public c_ClaveProdServ():base()
        {
        }
        #endregion
        #region Properties
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string Clave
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
        public int IncluirIVATrasladado
        {
            get { return _incluirIVATrasladado; }
            set { _incluirIVATrasladado = value; }
        }

        [DataMember]
        public int IncluirIEPSTrasladado
        {
            get { return _incluirIEPSTrasladado; }
            set { _incluirIEPSTrasladado = value; }
        }

        [DataMember]
        public string ComplementoIncluir
        {
            get { return _complementoIncluir; }
            set { _complementoIncluir = value; }
        }
        #endregion 
    }
}
