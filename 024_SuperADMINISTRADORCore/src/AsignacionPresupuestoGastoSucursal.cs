/*
 * Budget assignment for one company, year and month, holding the per-branch amounts as a list of
 * detail entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class AsignacionPresupuestoGastoSucursal
    {
        private int _id;
        private int _anio;
        /// <summary>
        /// The field is named _clave but holds a Mes value, exposed as Clave.
        /// </summary>
        private Mes _clave;
        /// <summary>
        /// Left null until set; each detail entry may point back here through
        /// AsignacionPresupuesto.
        /// </summary>
        private IList<AsignacionPresupuestoGastoSucursalDetalle> _asignacionPresupuestoDetalles;
        private EmpresaDTO _empresa;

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
        public IList<AsignacionPresupuestoGastoSucursalDetalle> AsignacionPresupuestoDetalles
        {
            get { return _asignacionPresupuestoDetalles; }
            set { _asignacionPresupuestoDetalles = value; }
        }
        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
    }
}
