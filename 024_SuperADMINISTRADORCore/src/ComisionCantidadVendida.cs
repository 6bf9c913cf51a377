/*
 * Holds a sold-quantity commission setup for one company and branch, with its detail rows in
 * Detalle and shared record data in InformacionGenerica. The constructor does nothing, so Detalle
 * stays null until a list is assigned, and callers that add rows must create the list first.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ComisionCantidadVendida
    {
      #region Constructores

        public ComisionCantidadVendida()
        {
            
        }

      #endregion Constructores

      #region Propiedades

        private int _id;
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        private EmpresaDTO _empresa;
        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
                
        private SucursalDTO _sucursal;
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
                
        /// <summary>
        /// Declared as IList, so any list implementation can be assigned here.
        /// </summary>
        private IList<ComisionCantidadVendidaDetalle> _detalle;
        [DataMember]
        public IList<ComisionCantidadVendidaDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

        private InformacionGenerica _informacionGenerica;
        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

      #endregion Propiedades
    }
}
