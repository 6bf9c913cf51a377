/*
 * Holds one row with an Id, a Generar flag, the PolizaGenerar it refers to, Empresa, Sucursal,
 * TipoPoliza, two concept texts and three more flags. Each setter stores its value and then calls
 * RaisePropertyChange with the property's name, and no setter reads or changes any other property,
 * so all the flags are independent. There is no constructor, so PolizaGenerar, Empresa, Sucursal
 * and TipoPoliza start null and must be assigned before code reads into them.
 * ListaGenerarPolizaCatalogo is an ObservableCollection of these rows.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class GenerarPolizaCatalogo : PropertyChange
    {
        private int _id;
        private bool _generar;
        private PolizaGenerar _polizaGenerar;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TipoPoliza _tipoPoliza;
        private string _conceptoGeneral;
        private string _conceptoRenglon;
        private bool _polizaDelDia;
        private bool _polizaDelEjercicio;
        private bool _opcional;

        #region Propiedades
        public int Id
        {
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
            get { return _id; }
        }

        /// <summary>
        /// Generar is its own flag, separate from Opcional, and setting one never changes the
        /// other.
        /// </summary>
        public bool Generar
        {
            set
            {
                _generar = value;
                RaisePropertyChange("Generar");
            }
            get { return _generar; }
        }

        public PolizaGenerar PolizaGenerar
        {
            set
            {
                _polizaGenerar = value;
                RaisePropertyChange("PolizaGenerar");
            }
            get { return _polizaGenerar; }
        }

        public EmpresaDTO Empresa
        {
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
            get { return _empresa; }
        }

        public SucursalDTO Sucursal
        {
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
            get { return _sucursal; }
        }

        public TipoPoliza TipoPoliza
        {
            set
            {
                _tipoPoliza = value;
                RaisePropertyChange("TipoPoliza");
            }
            get { return _tipoPoliza; }
        }

        /// <summary>
        /// ConceptoGeneral and ConceptoRenglon are plain strings that stay null until set; no
        /// length or content is checked here.
        /// </summary>
        public string ConceptoGeneral
        {
            set
            {
                _conceptoGeneral = value;
                RaisePropertyChange("ConceptoGeneral");
            }
            get { return _conceptoGeneral; }
        }

        public string ConceptoRenglon
        {
            set
            {
                _conceptoRenglon = value;
                RaisePropertyChange("ConceptoRenglon");
            }
            get { return _conceptoRenglon; }
        }

        /// <summary>
        /// PolizaDelDia and PolizaDelEjercicio are separate bools with no rule between them, so
        /// both, either or neither may be true.
        /// </summary>
        public bool PolizaDelDia
        {
            set
            {
                _polizaDelDia = value;
                RaisePropertyChange("PolizaDelDia");
            }
            get { return _polizaDelDia; }
        }

        public bool PolizaDelEjercicio
        {
            set
            {
                _polizaDelEjercicio = value;
                RaisePropertyChange("PolizaDelEjercicio");
            }
            get { return _polizaDelEjercicio; }
        }

        public bool Opcional
        {
            set
            {
                _opcional = value;
                RaisePropertyChange("Opcional");
            }
            get { return _opcional; }
        }
        #endregion
    }

    public class ListaGenerarPolizaCatalogo : ObservableCollection<GenerarPolizaCatalogo>
    {
    }
}
