/*
 * Carries a salesman budget assignment as a data contract: an id, a company, a year, a Mes value
 * in Clave, and a list of detail rows. The empty constructor leaves the detail list null, so
 * callers must create the list before adding rows.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class AsignacionPresupuestoVendedor
    {
        #region Constructor

        public AsignacionPresupuestoVendedor()
        {
           
        }

        #endregion
        #region Variables private

        private int _id;
        private EmpresaDTO _empresa;
        private int _anio;
        private Mes _clave;
        /// <summary>
        /// Only the list reference is stored. The setter keeps whatever list the caller passes, so
        /// later changes to that list show through this property.
        /// </summary>
        private IList<AsignacionPresupuestoVendedorDetalle> _asignacionPresupuestoDetalles;

        #endregion

        #region Propiedades

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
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
        public IList<AsignacionPresupuestoVendedorDetalle> AsignacionPresupuestoDetalles
        {
            get { return _asignacionPresupuestoDetalles; }
            set { _asignacionPresupuestoDetalles = value; }
        }

        #endregion
    }

}
