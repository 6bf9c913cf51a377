/*
 * Holds one ConfiguracionPagoCXP record: boolean switches, a maximum shortfall amount, a
 * CuentaDeCuentaPorPagar, four ConceptoCargoAbonoCuentaPorPagar references and an advance series
 * text. Every property except Id stores its value and then passes its own name to
 * RaisePropertyChange. Nothing here ties the values together; for example, ImporteFaltanteMaximo
 * keeps whatever is set regardless of AjustarFaltante.
 */
using System.ServiceModel;
using VelleLio.ComponentModel;
namespace SuperADMINISTRADOR.UI.Core
{
    public class ConfiguracionPagoCXP : PropertyChange
    {
        private int _id;
        private bool _habilitarImporte;
        private bool _ajustarFaltante;
        private decimal _importeFaltanteMaximo;
        private CuentaDeCuentaPorPagar _cuenta;
        private ConceptoCargoAbonoCuentaPorPagar _concepto;
        private bool _afectaTesoreria;
        private bool _soloAnticipoSinPagoFactura;
        private bool _numMovCXPManual;
        /// <summary>
        /// The fields behind ConceptoCxpAbonoAnt and SerieAnticipo lack the underscore prefix the
        /// others use, so search by their exact names when tracing them.
        /// </summary>
        private ConceptoCargoAbonoCuentaPorPagar conceptoCxpAbonoAnt;
        private ConceptoCargoAbonoCuentaPorPagar _concAbonoDismAnt;
        private ConceptoCargoAbonoCuentaPorPagar _concCargoPagFact;
        private string serieAnticipo;

        public int Id
        {
            get { return _id; }
            // Setting Id raises no change notification.
            set { _id = value; }
        }

        public bool HabilitarImporte
        {
            get { return _habilitarImporte; }
            set
            {
                _habilitarImporte = value;
                RaisePropertyChange("HabilitarImporte");
            }
        }

        public bool AjustarFaltante
        {
            get { return _ajustarFaltante; }
            set
            {
                _ajustarFaltante = value;
                RaisePropertyChange("AjustarFaltante");
            }
        }

        public decimal ImporteFaltanteMaximo
        {
            get { return _importeFaltanteMaximo; }
            set
            {
                // Any decimal is accepted, including zero or negative values. No range is enforced
                // here.
                _importeFaltanteMaximo = value;
                RaisePropertyChange("ImporteFaltanteMaximo");
            }
        }
                
        public CuentaDeCuentaPorPagar Cuenta
        {
            get { return _cuenta; }
            set
            {
                _cuenta = value;
                RaisePropertyChange("Cuenta");
            }
        }

        /// <summary>
        /// Concepto and the three concept properties below share one type, so assigning a value to
        /// the wrong one still compiles. Match them by name.
        /// </summary>
        public ConceptoCargoAbonoCuentaPorPagar Concepto
        {
            get { return _concepto; }
            set
            {
                _concepto = value;
                RaisePropertyChange("Concepto");
            }
        }

        public bool AfectaTesoreria
        {
            get { return _afectaTesoreria; }
            set
            {
                _afectaTesoreria = value;
                RaisePropertyChange("AfectaTesoreria");
            }
        }

        public bool SoloAnticipoSinPagoFactura
        {
            get {return _soloAnticipoSinPagoFactura;}
            set{
                _soloAnticipoSinPagoFactura = value;
                RaisePropertyChange("SoloAnticipoSinPagoFactura");
            }
        }

        

        public bool NumMovCXPManual
        {
            get { return _numMovCXPManual; }
            set
            {
                _numMovCXPManual = value;
                // Notification literals must stay identical to the property names, including the
                // mixed casing of NumMovCXPManual and ConceptoCxpAbonoAnt.
                RaisePropertyChange("NumMovCXPManual");
            }
        }

        public ConceptoCargoAbonoCuentaPorPagar ConceptoCxpAbonoAnt
        {
            get { return conceptoCxpAbonoAnt; }
            set
            {
                conceptoCxpAbonoAnt = value;
                RaisePropertyChange("ConceptoCxpAbonoAnt");
            }
        }

        public ConceptoCargoAbonoCuentaPorPagar ConcAbonoDismAnt
        {
            get { return _concAbonoDismAnt; }
            set
            {
                _concAbonoDismAnt = value;
                RaisePropertyChange("ConcAbonoDismAnt");
            }
        }

        public ConceptoCargoAbonoCuentaPorPagar ConcCargoPagFact
        {
            get { return _concCargoPagFact; }
            set
            {
                _concCargoPagFact = value;
                RaisePropertyChange("ConcCargoPagFact");
            }
        }

        public string SerieAnticipo
        {
            get { return serieAnticipo; }
            set
            {
                serieAnticipo = value;
                RaisePropertyChange("SerieAnticipo");
            }
        }
    }
}
