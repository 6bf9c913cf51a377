/*
 * Describes an article category by Id, Clave, Nombre, an int AgrupadorCategoria, CodigoContable
 * and CentroCostos, all sent as data members; ListaCategoriaArticulo is an observable collection
 * of them.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CategoriaArticulo
    {
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// AgrupadorCategoria is a plain int, not a reference to another category, so no grouping
        /// is resolved or validated here.
        /// </summary>
        private int _agrupadorCategoria;
        private string _codigoContable;
        private string _centroCostos;

        #region Propiedades
        [DataMember()]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember()]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember()]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember()]
        public int AgrupadorCategoria
        {
            get { return _agrupadorCategoria; }
            set { _agrupadorCategoria = value; }
        }

        [DataMember()]
        public string CodigoContable
        {
            get { return _codigoContable; }
            set { _codigoContable = value; }
        }

        [DataMember()]
        public string CentroCostos
        {
            get { return _centroCostos; }
            set { _centroCostos = value; }
        }

        #endregion

    }

    /// <summary>
    /// Adds nothing to ObservableCollection; it only names the element type.
    /// </summary>
    public class ListaCategoriaArticulo : ObservableCollection<CategoriaArticulo>
    {

    }
}
