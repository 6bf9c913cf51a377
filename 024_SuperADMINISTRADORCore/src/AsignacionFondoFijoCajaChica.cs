/*
 * A petty-cash fixed-fund assignment for one year, a Mes value and a cash-box type, carrying its
 * detail rows. The file also defines an observable list type for holding several assignments.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class AsignacionFondoFijoCajaChica
    {
        private int _id;
        private int _anio;
        private Mes _clave;
        private TipoCajaChica _tipoCajaChica;
        /// <summary>
        /// Declared as IList, so any list implementation can be assigned; it is null until set.
        /// </summary>
        private IList<AsignacionFondoFijoCajaChicaDetalle> _asignacionFondoFijoCajaChicaDetalles;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        [DataMember]
        public Mes Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public TipoCajaChica TipoCajaChica
        {
            get { return _tipoCajaChica; }
            set { _tipoCajaChica = value; }
        }

        [DataMember]
        public IList<AsignacionFondoFijoCajaChicaDetalle> AsignacionFondoFijoCajaChicaDetalles
        {
            get { return _asignacionFondoFijoCajaChicaDetalles; }
            set { _asignacionFondoFijoCajaChicaDetalles = value; }
        }
    }

    /// <summary>
    /// Adds no members of its own. It inherits ObservableCollection's CollectionChanged
    /// notifications on add, remove and replace, so bound views refresh when entries change.
    /// </summary>
    public class ListaAsignacionFondoFijoCajaChica : System.Collections.ObjectModel.ObservableCollection<AsignacionFondoFijoCajaChica>
    {

    }
}
