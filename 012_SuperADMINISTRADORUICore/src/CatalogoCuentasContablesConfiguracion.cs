/*
 * Stores one chart-of-accounts configuration: integer values Empresa, Catalogo, CompletoParcial
 * and AgregarEliminar, and the boolean flags Normales, Extranjero, NacionalRelacionada,
 * ExtranjeroRelacionada, IEPS, Produccion and Acciones. Each setter stores the value and raises a
 * change notification with the property's name. The class does not check that the integers fall in
 * any range or that the flags agree with them. ListaCatalogoCuentasContablesConfiguracionUI is an
 * ObservableCollection of these objects.
 */
using System.Collections.ObjectModel;
using VelleLio.Silverlight.FX;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// The type name ends in UI while the file name does not, so other code must use the
    /// UI-suffixed name.
    /// </summary>
    public class CatalogoCuentasContablesConfiguracionUI : VelleLio.Silverlight.FX.PropertyChange
    {
        public CatalogoCuentasContablesConfiguracionUI()
        {
        }

        private int _empresa;

        public int Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        private int _catalogo;

        public int Catalogo
        {
            get { return _catalogo; }
            set
            {
                _catalogo = value;
                RaisePropertyChange("Catalogo");
            }
        }

        /// <summary>
        /// CompletoParcial and AgregarEliminar accept any int and are zero until assigned.
        /// </summary>
        private int _completoParcial;

        public int CompletoParcial
        {
            get { return _completoParcial; }
            set
            {
                _completoParcial = value;
                RaisePropertyChange("CompletoParcial");
            }
        }

        private int _agregarEliminar;

        public int AgregarEliminar
        {
            get { return _agregarEliminar; }
            set
            {
                _agregarEliminar = value;
                RaisePropertyChange("AgregarEliminar");
            }
        }


        /// <summary>
        /// All seven bool flags start false, so a fresh instance has every option off.
        /// </summary>
        private bool _normales;

        public bool Normales
        {
            get { return _normales; }
            set
            {
                _normales = value;
                RaisePropertyChange("Normales");
            }
        }


        private bool _extranjero;

        public bool Extranjero
        {
            get { return _extranjero; }
            set
            {
                _extranjero = value;
                RaisePropertyChange("Extranjero");
            }
        }

        private bool _nacionalRelacionada;

        public bool NacionalRelacionada
        {
            get { return _nacionalRelacionada; }
            set
            {
                _nacionalRelacionada = value;
                RaisePropertyChange("NacionalRelacionada");
            }
        }

        private bool _extranjeroRelacionada;

        public bool ExtranjeroRelacionada
        {
            get { return _extranjeroRelacionada; }
            set
            {
                _extranjeroRelacionada = value;
                RaisePropertyChange("ExtranjeroRelacionada");
            }
        }


        private bool _iEPS;

        public bool IEPS
        {
            get { return _iEPS; }
            set
            {
                _iEPS = value;
                RaisePropertyChange("IEPS");
            }
        }

        private bool _produccion;

        public bool Produccion
        {
            get { return _produccion; }
            set
            {
                _produccion = value;
                RaisePropertyChange("Produccion");
            }
        }


        private bool _acciones;

        public bool Acciones
        {
            get { return _acciones; }
            set
            {
                _acciones = value;
                RaisePropertyChange("Acciones");
            }
        }
    }

    /// <summary>
    /// Empty subclass giving the observable list of these configurations its own type name.
    /// </summary>
    public class ListaCatalogoCuentasContablesConfiguracionUI : ObservableCollection<CatalogoCuentasContablesConfiguracionUI>
    {
        public ListaCatalogoCuentasContablesConfiguracionUI()
        { 
        }
    }


}
