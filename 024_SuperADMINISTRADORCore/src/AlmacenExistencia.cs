/*
 * Pairs a CuentaInventarioDTO with an Existencia quantity and a CostoFinal, serialized through
 * three data-contract members, and gives a notifying collection to hold many of them.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [Serializable]
    [DataContract(Namespace="SuperADMINISTRADOR.Core")]
    public class AlmacenExistencia
    {
        CuentaInventarioDTO _almacen;
        decimal _existencia;
        decimal _costoFinal;

        [DataMember]
        public CuentaInventarioDTO Almacen
        {
            get { return _almacen; }
            set { _almacen = value; }
        }
        [DataMember]
        public decimal Existencia
        {
            get { return _existencia; }
            set { _existencia = value; }
        }
        [DataMember]
        public decimal CostoFinal
        {
            get { return _costoFinal; }
            set { _costoFinal = value; }
        }
    }


    /// <summary>
    /// Raises collection-change events on add, remove and replace, but not when an item's own
    /// values change.
    /// </summary>
    [Serializable]
    public class ListaAlmacenExistencia : ObservableCollection<AlmacenExistencia>
    {

    }
}
