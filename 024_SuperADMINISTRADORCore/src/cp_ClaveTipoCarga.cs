/*
 * Catalog entry with an id, a key and a name; it has no DataContract attribute, its three public
 * read/write properties are its whole shape, and the strings start null.
 */
namespace SuperADMINISTRADOR.Core
{
    public class cp_ClaveTipoCarga
    {
        #region Atributos
        private int _id;
        private string _clave;
        private string _nombre;
        #endregion Atributos
        #region Propiedades
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        #endregion Propiedades
    }
}
