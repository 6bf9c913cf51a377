/*
 * Holds one budget assignment for a year and a Mes value, together with its detail rows, as a
 * serializable data contract. Every property is a plain get/set over its backing field.
 * ListaAsignacionPresupuestoSucursal is an ObservableCollection of these records, and it raises
 * change notifications when items are added or removed.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class AsignacionPresupuestoSucursal
    {
        #region Atributos
        private int _id;
        private int _anio;
        private Mes _clave; // Tambien es el MES
        /// <summary>
        /// This starts as null, because the constructor creates no list. Code that adds details
        /// must assign a list first.
        /// </summary>
        private IList<AsignacionPresupuestoSucursalDetalle> _asignacionPresupuestoDetalles;
        #endregion

        #region Constructores

        public AsignacionPresupuestoSucursal()
        {
        }
        #endregion

        #region Propiedades

        /// <summary>
        /// Every property here is a data member, so DataContractSerializer writes all four of them.
        /// </summary>
        [DataMember()]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember()]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        [DataMember()]
        public Mes Clave // Tambien es el MES
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember()]
        public IList<AsignacionPresupuestoSucursalDetalle> AsignacionPresupuestoDetalles
        {
            get { return _asignacionPresupuestoDetalles; }
            set { _asignacionPresupuestoDetalles = value; }
        }
        #endregion
    }

    public class ListaAsignacionPresupuestoSucursal : ObservableCollection<AsignacionPresupuestoSucursal>
    {
        public ListaAsignacionPresupuestoSucursal()
            : base()
        {
        }
    }
}
