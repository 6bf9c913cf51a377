/*
 * Holds one configuration record for generated sales commissions. It has two feature flags, a
 * free-text Estatus, a TipoPoliza, a CuentaCXP account, and two concepts of the same type:
 * ConceptoCXP and ConceptoCXPCancelada. Each setter stores the value and then passes the property
 * name to RaisePropertyChange. The class contains no logic that links the fields to one another.
 * ListaComisionVentaGeneradaConfiguracion is its ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;


namespace SuperADMINISTRADOR.UI.Core
{
    public class ComisionVentaGeneradaConfiguracion : PropertyChange
    {
        /// <summary>
        /// The constructor is empty, so a new instance starts with Id 0, every Boolean false, and
        /// Estatus and all reference properties null. Code that reads CuentaCXP or either concept
        /// must handle null until they are assigned.
        /// </summary>
        public ComisionVentaGeneradaConfiguracion()
        { }
        #region Variables Privadas
       
        private int _id;
        /// <summary>
        /// Both flags are independent Booleans that default to false. Nothing here makes
        /// MostrarComisionesNoPagadas depend on GenerarComisiones.
        /// </summary>
        private Boolean _generarComisiones;
        private Boolean _mostrarComisionesNoPagadas;
        /// <summary>
        /// Estatus is free text, and no set of allowed values is enforced here.
        /// </summary>
        private String _estatus;
        private TipoPoliza _tipoPoliza;
        private CuentaDeCuentaPorPagar _cuentaCXP;
        /// <summary>
        /// ConceptoCXP and ConceptoCXPCancelada share a type but are separate references. Assigning
        /// one leaves the other unchanged, and both may point to the same object.
        /// </summary>
        private ConceptoCargoAbonoCuentaPorPagar _conceptoCXP;
        private Boolean _agruparComprobante;
        private ConceptoCargoAbonoCuentaPorPagar _conceptoCXPCancelada;
        #endregion
        #region Propiedades Publicas
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }

        }
        public Boolean GenerarComisiones
        {
            get
            {
                return _generarComisiones;
            }
            set
            {
                _generarComisiones = value;
                RaisePropertyChange("GenerarComisiones");
            }

        }

        public Boolean MostrarComisionesNoPagadas
        {
            get
            {
                return _mostrarComisionesNoPagadas;
            }
            set
            {
                _mostrarComisionesNoPagadas = value;
                RaisePropertyChange("MostrarComisionesNoPagadas");
            }

        }

        public String Estatus
        {
            get
            {
                return _estatus;
            }
            set
            {
                _estatus = value;
                RaisePropertyChange("Estatus");
            }

        }

        public TipoPoliza TipoPoliza
        {
            get
            {
                return _tipoPoliza;
            }
            set
            {
                _tipoPoliza = value;
                RaisePropertyChange("TipoPoliza");
            }

        }

        public CuentaDeCuentaPorPagar CuentaCXP
        {
            get
            {
                return _cuentaCXP;
            }
            set
            {
                _cuentaCXP = value;
                RaisePropertyChange("CuentaCXP");
            }

        }

        public ConceptoCargoAbonoCuentaPorPagar ConceptoCXP
        {
            get
            {
                return _conceptoCXP;
            }
            set
            {
                _conceptoCXP = value;
                RaisePropertyChange("ConceptoCXP");
            }

        }

        public Boolean AgruparComprobante
        {
            get
            {
                return _agruparComprobante;
            }
            set
            {
                _agruparComprobante = value;
                RaisePropertyChange("AgruparComprobante");
            }

        }

        public ConceptoCargoAbonoCuentaPorPagar ConceptoCXPCancelada
        {
            get
            {
                return _conceptoCXPCancelada;
            }
            set
            {
                _conceptoCXPCancelada = value;
                RaisePropertyChange("ConceptoCXPCancelada");
            }

        }
        #endregion
    }
    /// <summary>
    /// An ObservableCollection of ComisionVentaGeneradaConfiguracion with only a parameterless
    /// constructor.
    /// </summary>
    public class ListaComisionVentaGeneradaConfiguracion : ObservableCollection<ComisionVentaGeneradaConfiguracion>
    {
        public ListaComisionVentaGeneradaConfiguracion()
        { }
    }
}
