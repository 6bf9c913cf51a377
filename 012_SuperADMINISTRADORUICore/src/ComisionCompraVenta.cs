/*
 * Holds a commission definition with Id, Clave and Nombre, an owning Empresa and Sucursal, an
 * optional FechaInicio–FechaFin range, and a Detalle list of lines. Every property except Detalle
 * passes its name to RaisePropertyChange when set. The constructor guarantees that a new instance
 * starts with an empty Detalle list. ListaComisionCompraVenta collects these definitions.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ComisionCompraVenta : PropertyChange
    {
        #region Variables Miembro
        private Int32 _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private Int32 _clave;
        private String _nombre;
        private DateTime? _fechaInicio; 
        private DateTime? _fechaFin;
        private ListaComisionCompraVentaDetalle _detalle;
        #endregion Variables Miembro
        #region Propiedades del DTO
        public Int32 Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }
        public Int32 Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }
        public String Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
        /// <summary>
        /// Both ends of the range are nullable, so either one may be absent. This class does not
        /// check that FechaInicio comes before FechaFin.
        /// </summary>
        public DateTime? FechaInicio
        {
            get { return _fechaInicio; }
            set
            {
                _fechaInicio = value;
                RaisePropertyChange("FechaInicio");
            }
        }
        public DateTime? FechaFin
        {
            get { return _fechaFin; }
            set
            {
                _fechaFin = value;
                RaisePropertyChange("FechaFin");
            }
        }       
        /// <summary>
        /// Unlike the other properties, this setter only stores the list and calls
        /// RaisePropertyChange for nothing. Changes inside the list are visible only through the
        /// list object itself.
        /// </summary>
        public ListaComisionCompraVentaDetalle Detalle
        {
            get { return _detalle; }
            set 
            { 
                _detalle = value;
            }
        }     
        #endregion
        /// <summary>
        /// The backing field is always null when the constructor body runs, so the check always
        /// passes and each new instance gets an empty ListaComisionCompraVentaDetalle. Callers can
        /// add lines without testing for null, unless they later assign null to Detalle.
        /// </summary>
        public ComisionCompraVenta()
        {
            if (Detalle == null)
            {
                this.Detalle = new ListaComisionCompraVentaDetalle();
            }
        }
    }
    /// <summary>
    /// An ObservableCollection of ComisionCompraVenta with only a parameterless constructor.
    /// </summary>
    public class ListaComisionCompraVenta : ObservableCollection<ComisionCompraVenta>
    {
        public ListaComisionCompraVenta()
        {
        }
    }
}
