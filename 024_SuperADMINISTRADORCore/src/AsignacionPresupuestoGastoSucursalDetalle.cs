/*
 * One branch line of a budget assignment, holding the branch, its budget amount and several flat
 * copies of parent data (id, year, month name and branch name). Only Id, Sucursal and Presupuesto
 * are data members, so the parent link and the flat copies are not serialized. The list class is
 * an ObservableCollection, which raises change notifications when items are added or removed.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class AsignacionPresupuestoGastoSucursalDetalle
    {
        private Int64 _id;
        private SucursalDTO _sucursal;
        /// <summary>
        /// A decimal amount with no sign or range check.
        /// </summary>
        private Decimal _presupuesto;
        private AsignacionPresupuestoGastoSucursal _asignacionPresupuesto;
        private int _idAsignacionPresupuesto;
        private int _anio;
        private string _mesNombre;
        private string _sucursalNombre;

        [DataMember]
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMember]
        public Decimal Presupuesto
        {
            get { return _presupuesto; }
            set { _presupuesto = value; }
        }
        
        /// <summary>
        /// Back-reference to the parent. It and idAsignacionPresupuesto are independent, so
        /// changing one does not update the other.
        /// </summary>
        public AsignacionPresupuestoGastoSucursal AsignacionPresupuesto
        {
            get { return _asignacionPresupuesto; }
            set { _asignacionPresupuesto = value; }
        }
        public int idAsignacionPresupuesto
        {
            get { return _idAsignacionPresupuesto; }
            set { _idAsignacionPresupuesto = value; }
        }
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }
        public string MesNombre
        {
            get { return _mesNombre; }
            set { _mesNombre = value; }
        }
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }
    }
    public class ListaAsignacionPresupuestoGastoSucursalDetalle : System.Collections.ObjectModel.ObservableCollection<AsignacionPresupuestoGastoSucursalDetalle>
    {

    } 
}
