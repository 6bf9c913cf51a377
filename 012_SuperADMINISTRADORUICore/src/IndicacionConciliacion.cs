/*
 * Holds the settings for a reconciliation. These cover an optional date range, company and branch,
 * a treasury account level, three balance-side flags, a document digit, a file series, a dollars
 * flag, generic information, a series and three further switches. Every setter stores the value
 * and then raises a change notification with the matching property name. There is no constructor,
 * so every reference member and both dates start as null, and callers must assign them before
 * reading nested members. IndicacionConciliacion entries are collected in
 * ListaIndicacionConciliacion for binding.
 */
using System;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class IndicacionConciliacion : PropertyChange
    {
        private int _id;
        private int _clave;
        /// <summary>
        /// These dates are nullable, so null means no date has been chosen. Nothing here checks
        /// that the start date comes before the end date.
        /// </summary>
        private DateTime? _fechaInicio;
        private DateTime? _fechaFin;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        /// <summary>
        /// This member is exposed as the property Ct, and its notification uses the name "Ct".
        /// </summary>
        private CuentaTesoreriaNivel _ct;
        /// <summary>
        /// BancariaDeudora, ClienteDeudora and ProveedoresAcreedora are independent flags that all
        /// default to false, and nothing ties them together.
        /// </summary>
        private bool _bancariaDeudora;
        private bool _clienteDeudora;
        private bool _proveedoresAcreedora;
        /// <summary>
        /// This is an int that defaults to 0, and it has no range check.
        /// </summary>
        private int _digitoDocumento;
        /// <summary>
        /// This string stays null until set.
        /// </summary>
        private string _serieArchivo;
        /// <summary>
        /// EnDolares defaults to false.
        /// </summary>
        private bool _enDolares;
        private InformacionGenerica _informacionGenerica;
        /// <summary>
        /// This is a separate object from SerieArchivo, and setting one does not update the other.
        /// </summary>
        private IndicacionConciliacionSerie _serie;
        /// <summary>
        /// BloquearCT, LineaImpresion and NoImportarReferencia each default to false.
        /// </summary>
        private bool _bloquearCT;
        private bool _lineaImpresion;
        private bool _noImportarReferencia;

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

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

        public CuentaTesoreriaNivel Ct
        {
            get { return _ct; }
            set
            {
                _ct = value;
                RaisePropertyChange("Ct");
            }
        }

        public bool BancariaDeudora
        {
            get { return _bancariaDeudora; }
            set
            {
                _bancariaDeudora = value;
                RaisePropertyChange("BancariaDeudora");
            }
        }

        public bool ClienteDeudora
        {
            get { return _clienteDeudora; }
            set
            {
                _clienteDeudora = value;
                RaisePropertyChange("ClienteDeudora");
            }
        }

        public bool ProveedoresAcreedora
        {
            get { return _proveedoresAcreedora; }
            set
            {
                _proveedoresAcreedora = value;
                RaisePropertyChange("ProveedoresAcreedora");
            }
        }

        public int DigitoDocumento
        {
            get { return _digitoDocumento; }
            set
            {
                _digitoDocumento = value;
                RaisePropertyChange("DigitoDocumento");
            }
        }

        public string SerieArchivo
        {
            get { return _serieArchivo; }
            set
            {
                _serieArchivo = value;
                RaisePropertyChange("SerieArchivo");
            }
        }

        public bool EnDolares
        {
            get { return _enDolares; }
            set
            {
                _enDolares = value;
                RaisePropertyChange("EnDolares");
            }
        }

        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set
            {
                _informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
        }

        public IndicacionConciliacionSerie Serie
        {
            get { return _serie; }
            set
            {
                _serie = value;
                RaisePropertyChange("Serie");
            }
        }

        public bool BloquearCT
        {
            get { return _bloquearCT; }
            set
            {
                _bloquearCT = value;
                RaisePropertyChange("BloquearCT");
            }
        }

        public bool LineaImpresion
        {
            get { return _lineaImpresion; }
            set
            {
                _lineaImpresion = value;
                RaisePropertyChange("LineaImpresion");
            }
        }

        public bool NoImportarReferencia
        {
            get { return _noImportarReferencia; }
            set
            {
                _noImportarReferencia = value;
                RaisePropertyChange("NoImportarReferencia");
            }
        }
    }

    public class ListaIndicacionConciliacion : System.Collections.ObjectModel.ObservableCollection<IndicacionConciliacion>
    {
    }
}
