/*
 * Plain poliza-type record with an int Id and string Clave and Nombre, each behind a property over
 * a private field.
 */
namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// Clase TipoPolizaImportacion : Contiene datos del tipo de póliza
    /// </summary>
    public class TipoPolizaImportacion
    {
        #region Contructor
        /// <summary>
        /// Empty constructor: Id stays 0, and Clave and Nombre stay null until set.
        /// </summary>
        public TipoPolizaImportacion()
        {

        }
        #endregion

        #region Members
        private int _id;
        private string _clave;
        private string _nombre;
        #endregion

        #region Properties
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Clave is a string here, unlike the int Clave of Municipio.
        /// </summary>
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
        #endregion
    }

}
