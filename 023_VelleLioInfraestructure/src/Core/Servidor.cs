/*
 * Serializable server entry with Id, Nombre and EtiquetaMapeo, each a DataMember over a private
 * field. ServidorDAO.ObtenerListaServidores fills only Id and Nombre, so EtiquetaMapeo stays null
 * for the entries it builds.
 */
using System.Runtime.Serialization;

namespace VelleLio.Infraestructure.Core
{
    [DataContract()]
    public class Servidor
    {
        #region Members

        private int _id;
        private string _nombre;

        private string _etiquetaMapeo;
        #endregion

        #region PublicProperties

        [DataMember()]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember()]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember()]
        public string EtiquetaMapeo
        {
            get { return _etiquetaMapeo; }
            set { _etiquetaMapeo = value; }
        }
        #endregion
    }
}
