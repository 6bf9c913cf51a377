/*
 * Holds one flattened line of a verification listing. Company and branch each appear as id, key
 * and name, alongside the policy, date text, order, account and separate charge and credit
 * amounts. Each setter stores the value and then calls RaisePropertyChange with the property's
 * literal name. ListaCapturaPolizaDetalleVerificador groups these lines in an observable
 * collection.
 */
using System;
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    ///  CapturaPolizaDetalleVerificador parar usar en el WS
    /// </summary>
    public class CapturaPolizaDetalleVerificador : PropertyChange
    {
        /// <summary>
        /// Id is Int64 while the company and branch ids are Int32, so an id above Int32.MaxValue
        /// fits here but not in those fields.
        /// </summary>
        private Int64 _id;
        /// <summary>
        /// Company and branch are copied as scalar id, key and name rather than held as objects.
        /// Nothing here keeps EmpresaNombre in step with EmpresaId, so each group of three must be
        /// filled together.
        /// </summary>
        private Int32 _empresaId;
        private Int32 _empresaClave;
        private String _empresaNombre;
        private String _poliza;
        /// <summary>
        /// Fecha is text, not a DateTime, so it is shown exactly as supplied. Sorting or comparing
        /// by it goes by characters, not by calendar order.
        /// </summary>
        private String _fecha;
        private Int32 _orden;
        private String _cuenta;
        /// <summary>
        /// ImporteCargo and ImporteAbono are independent decimals that both start at 0. Nothing
        /// here sets one to zero when the other is set.
        /// </summary>
        private Decimal _importeCargo;
        private Decimal _importeAbono;
        private Int32 _sucursalId;
        private Int32 _sucursalClave;
        private String _sucursalNombre;

        public CapturaPolizaDetalleVerificador()
        {
            // void
        }

        public Int64 Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                // Every setter notifies after assigning, even when the value does not change.
                RaisePropertyChange("Id");
            }
        }

        public Int32 EmpresaId
        {
            get
            {
                return _empresaId;
            }
            set
            {
                _empresaId = value;
                RaisePropertyChange("EmpresaId");
            }
        }

        public Int32 EmpresaClave
        {
            get
            {
                return _empresaClave;
            }
            set
            {
                _empresaClave = value;
                RaisePropertyChange("EmpresaClave");
            }
        }

        public String EmpresaNombre
        {
            get
            {
                return _empresaNombre;
            }
            set
            {
                _empresaNombre = value;
                RaisePropertyChange("EmpresaNombre");
            }
        }

        public String Poliza
        {
            get
            {
                return _poliza;
            }
            set
            {
                _poliza = value;
                RaisePropertyChange("Poliza");
            }
        }

        public String Fecha
        {
            get
            {
                return _fecha;
            }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }

        public Int32 Orden
        {
            get
            {
                return _orden;
            }
            set
            {
                _orden = value;
                // Orden is a plain integer with no uniqueness or range check across the lines of a
                // collection.
                RaisePropertyChange("Orden");
            }
        }

        public String Cuenta
        {
            get
            {
                return _cuenta;
            }
            set
            {
                _cuenta = value;
                RaisePropertyChange("Cuenta");
            }
        }

        public Decimal ImporteCargo
        {
            get
            {
                return _importeCargo;
            }
            set
            {
                _importeCargo = value;
                RaisePropertyChange("ImporteCargo");
            }
        }

        public Decimal ImporteAbono
        {
            get
            {
                return _importeAbono;
            }
            set
            {
                _importeAbono = value;
                RaisePropertyChange("ImporteAbono");
            }
        }

        public Int32 SucursalId
        {
            get
            {
                return _sucursalId;
            }
            set
            {
                _sucursalId = value;
                RaisePropertyChange("SucursalId");
            }
        }

        public Int32 SucursalClave
        {
            get
            {
                return _sucursalClave;
            }
            set
            {
                _sucursalClave = value;
                RaisePropertyChange("SucursalClave");
            }
        }

        public String SucursalNombre
        {
            get
            {
                return _sucursalNombre;
            }
            set
            {
                _sucursalNombre = value;
                RaisePropertyChange("SucursalNombre");
            }
        }
    }

    /// <summary>
    /// Colección de CapturaPolizaDetalleVerificador parar usar en el WS
    /// </summary>
    public class ListaCapturaPolizaDetalleVerificador : ObservableCollection<CapturaPolizaDetalleVerificador>
    {
        /// <summary>
        /// Starts empty; adding or removing lines raises CollectionChanged.
        /// </summary>
        public ListaCapturaPolizaDetalleVerificador()
        {
            // void
        }
    }
}
