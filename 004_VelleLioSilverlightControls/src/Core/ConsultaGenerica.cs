/*
 * Holds one generic record (id, text and numeric key, name, previous key, name and abbreviation,
 * inactive flag, extra text and a set of option flags) as a bindable object. Almost every setter
 * stores the value and then calls RaisePropertyChange with the property's own name, so bound
 * controls refresh. Notification is raised even when the new value equals the old one.
 * ListaConsultaGenerica gathers these records into an observable list.
 */
namespace VelleLio.Silverlight.Controls.Core
{
    public class ConsultaGenerica:PropertyChange
    {
        #region Miembros
        private int _id;
        public int Id
        {
            get { return _id; }
            set 
            {
                _id = value;
                // The string passed must match the property name exactly; renaming the property
                // without updating the literal leaves bindings to it unrefreshed.
                this.RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// Text key; ClaveNumero holds a separate integer key, and the class does not keep the two
        /// in step.
        /// </summary>
        private string _clave;
        public string Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                this.RaisePropertyChange("Clave");
            }
        }

        /// <summary>
        /// Assigning Clave does not fill this; the caller must copy the previous value itself.
        /// </summary>
        private string _claveAnterior;
        public string ClaveAnterior
        {
            get { return _claveAnterior; }
            set
            {
                _claveAnterior = value;
                this.RaisePropertyChange("ClaveAnterior");
            }
        }

        private int _claveNumero;
        public int ClaveNumero
        {
            get { return _claveNumero; }
            set 
            { 
                _claveNumero = value;
                this.RaisePropertyChange("ClaveNumero");
            }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set 
            { 
                _nombre = value;
                this.RaisePropertyChange("Nombre");
            }
        }

        /// <summary>
        /// Starts as an empty string, unlike Nombre, which starts as null.
        /// </summary>
        private string _nombreAnteior = string.Empty;
        public string NombreAnterior
        {
            get { return _nombreAnteior; }
            set 
            { 
                _nombreAnteior = value;
                this.RaisePropertyChange("NombreAnterior");
            }
        }

        /// <summary>
        /// Also starts empty rather than null, so bindings show blank text before it is assigned.
        /// </summary>
        private string _nombreBaja="";

        public string NombreBaja
        {
            get { return _nombreBaja; }
            set { _nombreBaja = value; 
                this.RaisePropertyChange("NombreBaja");
            }
        }


        /// <summary>
        /// This same field also backs EtiquetaCombo.
        /// </summary>
        private string _claveNombre;
        public string ClaveNombre
        {
            get { return _claveNombre; }
            set 
            { 
                _claveNombre = value;
                this.RaisePropertyChange("ClaveNombre");
            }
        }

        private string _extra;
        public string Extra
        {
            get { return _extra; }
            set 
            { 
                _extra = value;
                this.RaisePropertyChange("Extra");
            }
        }

        /// <summary>
        /// Unlike the other setters, this one raises no change notification, so bound views do not
        /// see later assignments.
        /// </summary>
        private string _extra2;

        public string Extra2
        {
            get { return _extra2; }
            set { _extra2 = value; }
        }



        /// <summary>
        /// Flag for an inactive record; NombreBaja is stored independently and is not derived from
        /// it.
        /// </summary>
        private bool _estaBaja;
        public bool EstaBaja
        {
            get { return _estaBaja; }
            set 
            { 
                _estaBaja = value;
                this.RaisePropertyChange("EstaBaja");

            }
        }


        private string _abreviacion;

        public string Abreviacion
        {
            get { return _abreviacion; }
            set 
            {
                _abreviacion = value;
                this.RaisePropertyChange("Abreviacion");
            }
        }

        private string _abreviacionAnterior;

        public string AbreviacionAnterior
        {
            get { return _abreviacionAnterior; }
            set 
            {
                _abreviacionAnterior = value;
                this.RaisePropertyChange("AbreviacionAnterior");
            }
        }

        private bool _solicitarAtencionA;

        public bool SolicitarAtencionA
        {
            get { return _solicitarAtencionA; }
            set 
            { 
                _solicitarAtencionA = value;
                this.RaisePropertyChange("SolicitarAtencionA");
            }
        }

        private string _textoCancelado;

        public string TextoCancelado
        {
            get { return _textoCancelado; }
            set 
            { 
                _textoCancelado = value;
                this.RaisePropertyChange("TextoCancelado");
            }
        }

        private bool _solicitaContrasena;

        public bool SolicitaContrasena
        {
            get { return _solicitaContrasena; }
            set 
            { 
                _solicitaContrasena = value;
                this.RaisePropertyChange("SolicitaContrasena");
            }
        }

        /// <summary>
        /// Read-only alias returning ClaveNombre's field. Setting ClaveNombre raises only
        /// "ClaveNombre", so a binding to EtiquetaCombo is not told about the change.
        /// </summary>
        public string EtiquetaCombo
        {
            get { return _claveNombre; }
        }

        private string _efectoSAT;

        public string EfectoSAT
        {
            get { return _efectoSAT; }
            set 
            { 
                _efectoSAT = value;
                this.RaisePropertyChange("EfectoSAT");
            }
        }

        private bool _utilizaBascula;

        public bool UtilizaBascula
        {
            get { return _utilizaBascula; }
            set 
            {
                _utilizaBascula = value;
                this.RaisePropertyChange("UtilizaBascula");
            }
        }

        /// <summary>
        /// Starts as an empty string; its text is stored as given and not parsed here.
        /// </summary>
        private string _configuracionBascula="";

        public string ConfiguracionBascula
        {
            get { return _configuracionBascula; }
            set {
                _configuracionBascula = value;
                this.RaisePropertyChange("ConfiguracionBascula");
            }
        }


        private bool _obligarCopiar;
        public bool ObligarCopiar
        {
            get { return _obligarCopiar; }
            set {
                _obligarCopiar = value;
                this.RaisePropertyChange("ObligarCopiar");
            }
        }
        
        private bool _confirmarCopiar;

        public bool ConfirmarCopiar
        {
            get { return _confirmarCopiar; }
            set {
                _confirmarCopiar = value;
                this.RaisePropertyChange("ConfirmarCopiar");
            }
        }

        private bool _validarArticulosDias;

        public bool ValidarArticulosDias
        {
            get { return _validarArticulosDias; }
            set
            {
                _validarArticulosDias = value;
                this.RaisePropertyChange("ValidarArticulosDias");
            }
        }

        /// <summary>
        /// Stored as given with no range check, so zero or negative values are kept;
        /// ValidarArticulosDias is a separate flag.
        /// </summary>
        private int _numeroDiasValidarArticulos;

        public int NumeroDiasValidarArticulos
        {
            get { return _numeroDiasValidarArticulos; }
            set
            {
                _numeroDiasValidarArticulos = value;
                this.RaisePropertyChange("NumeroDiasValidarArticulos");
            }
        }

        private bool _dividirComprobante;

        public bool DividirComprobante
        {
            get { return _dividirComprobante; }
            set
            {
                _dividirComprobante = value;
                this.RaisePropertyChange("DividirComprobante");
            }
        }

        private bool _noPermitirCopiarComprobantes;

        public bool NoPermitirCopiarComprobantes
        {
            get { return _noPermitirCopiarComprobantes; }
            set
            {
                _noPermitirCopiarComprobantes = value;
                this.RaisePropertyChange("NoPermitirCopiarComprobantes");
            }
        }

        #endregion
    }
}
