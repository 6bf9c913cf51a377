/*
 * Holds one dated header record that groups DiarioCobradorDetalle lines in Detalle and links to
 * EmpresaDTO, SucursalDTO and UsuarioDTO objects. Every setter stores the value and calls
 * RaisePropertyChange with the property's name.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class DiarioCobrador : PropertyChange
    {
        #region Constructor

        /// <summary>
        /// Fields start null, so both checks pass on a new instance and Empresa and Sucursal are
        /// always created, each through its setter, which raises a notification. Cobrador and
        /// Detalle stay null until assigned, so code reading them must check first.
        /// </summary>
        public DiarioCobrador()
        {
            if (this.Empresa == null)
                this.Empresa = new EmpresaDTO();
            if (this.Sucursal == null)
                this.Sucursal = new SucursalDTO();
        }
        #endregion Constructor

        #region Propiedades

        int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        UsuarioDTO _cobrador;
        public UsuarioDTO Cobrador
        {
            get { return _cobrador; }
            set { _cobrador = value; RaisePropertyChange("Cobrador"); }
        }

        int _clave;
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        DateTime _fecha;
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; RaisePropertyChange("Fecha"); }
        }
        
        /// <summary>
        /// Lines are not linked back automatically: adding a line to this list does not set that
        /// line's DiarioCobrador property.
        /// </summary>
        ListaDiarioCobradorDetalle _detalle;
        public ListaDiarioCobradorDetalle Detalle
        {
            get { return _detalle; }
            set { _detalle = value; RaisePropertyChange("Detalle"); }
        }
        
        #endregion
    }
}
