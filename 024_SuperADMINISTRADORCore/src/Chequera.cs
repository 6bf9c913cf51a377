/*
 * A plain record of an id, a key, names, a CodigoContable and an Orden value, with ListaChequera
 * as its observable list. Unlike its neighbouring classes, it has no DataContract or DataMember
 * attributes. A DataContractSerializer therefore treats it as a plain type and uses its public
 * read-write properties.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class Chequera
    {
        #region ATRIBUTOS
        private int _id;
        private int _clave;
        private string _nombre;
        private string _abreviacion;
        private string _codigoContable;
        private int _orden;
        #endregion
        #region PROPIEDADES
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

        public string Abreviacion
        {
            get { return _abreviacion; }
            set { _abreviacion = value; }
        }

        public string CodigoContable
        {
            get { return _codigoContable; }
            set { _codigoContable = value; }
        }

        /// <summary>
        /// Orden defaults to 0. Nothing in this class or in ListaChequera sorts by it.
        /// </summary>
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }
        #endregion
        #region CONSTRUCTORES
        public Chequera() { }
        #endregion
    }
    public class ListaChequera : ObservableCollection<Chequera>
    {
        #region CONSTRUCTORES
        public ListaChequera()
        { }
        #endregion
    }
}
