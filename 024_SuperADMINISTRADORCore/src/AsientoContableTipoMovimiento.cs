/*
 * Catalog item for movement types, held as Id, Clave and Nombre with plain accessors. It has no
 * [DataContract], so the DataContractSerializer handles it as a plain type and takes its public
 * read-write properties.
 */
namespace SuperADMINISTRADOR.Core
{
    public class AsientoContableTipoMovimiento
    {
        #region  ------------------------------------------ ATRIBUTOS --------------------------------------------

        private int _id;
        private int _clave;
        private string _nombre;

        #endregion

        #region ------------------------------------------- PROPIEDADES -----------------------------------------

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Clave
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
