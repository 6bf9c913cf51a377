/*
 * Carries the filters and account values for a search of stamped CFDIs, serialized as a data
 * contract; IPAC.ObtenerCFDIsTimbrados takes it and returns a CFDIResponseBuscar. Emission and
 * stamping dates each come as an Inicio and Fin pair of Nullable DateTime, cancelada is a Nullable
 * bool, and limit and offset are plain ints. Each of these seven has a bool ...Specified flag,
 * while the strings do not. The class holds no logic, and setting a value never sets its flag, so
 * callers that rely on the flags must assign both.
 */
using System;
using System.Runtime.Serialization;

namespace VelleLio.CFDI.Core
{
/// <summary>
/// Opt-in contract: every property below carries DataMember, so the account values are serialized
/// along with the filters, while the backing fields are not.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute()]
public class CFDIParametrosBuscar : object 
    {
        
        /// <summary>
        /// Null stays distinct from false, so a filter on not cancelled means false plus
        /// canceladaSpecified true.
        /// </summary>
        private System.Nullable<bool> canceladaField;
        
        private bool canceladaFieldSpecified;
        
        private string emisorNombreField;
        
        private string emisorRFCField;
        
        /// <summary>
        /// Nothing here checks the range: an Inicio later than its Fin is stored as given.
        /// </summary>
        private System.Nullable<System.DateTime> fechaEmisionFinField;
        
        /// <summary>
        /// Defaults to false even when fechaEmisionFin holds a date.
        /// </summary>
        private bool fechaEmisionFinFieldSpecified;
        
        private System.Nullable<System.DateTime> fechaEmisionInicioField;
        
        private bool fechaEmisionInicioFieldSpecified;
        
        /// <summary>
        /// The stamping-date pair works like the emission-date pair, with its own two flags.
        /// </summary>
        private System.Nullable<System.DateTime> fechaTimbradoFinField;
        
        private bool fechaTimbradoFinFieldSpecified;
        
        private System.Nullable<System.DateTime> fechaTimbradoInicioField;
        
        private bool fechaTimbradoInicioFieldSpecified;
        
        private string folioField;
        
        /// <summary>
        /// Plain int, so it defaults to 0 and cannot be null; limitSpecified is the only way to
        /// tell an unset limit from an explicit 0.
        /// </summary>
        private int limitField;
        
        private bool limitFieldSpecified;
        
        /// <summary>
        /// Also defaults to 0; offsetSpecified distinguishes an explicit offset of 0 from none.
        /// </summary>
        private int offsetField;
        
        private bool offsetFieldSpecified;
        
        private string receptorNombreField;
        
        private string receptorRFCField;
        
        private string serieField;
        
        private string uuidField;
        
        /// <summary>
        /// Account values start null and nothing in this class checks them.
        /// </summary>
        private string _usuario;
        
        private string _password;

        /// <summary>
        /// Stored exactly as given, with no checks.
        /// </summary>
        private string _PAC;

        /// <summary>
        /// DataMember without Name, so the serialized names are Usuario, Password and PAC exactly
        /// as written.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Usuario {
            get {
                return this._usuario;
            }
            set {
                this._usuario = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this._password;
            }
            set {
                this._password = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PAC
        {
            get
            {
                return this._PAC;
            }
            set
            {
                this._PAC = value;
            }
        }

        /// <summary>
        /// Nullable bool, paired with canceladaSpecified below.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> cancelada {
            get {
                return this.canceladaField;
            }
            set {
                this.canceladaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool canceladaSpecified {
            get {
                return this.canceladaFieldSpecified;
            }
            set {
                this.canceladaFieldSpecified = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string emisorNombre {
            get {
                return this.emisorNombreField;
            }
            set {
                this.emisorNombreField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string emisorRFC {
            get {
                return this.emisorRFCField;
            }
            set {
                this.emisorRFCField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> fechaEmisionFin {
            get {
                return this.fechaEmisionFinField;
            }
            set {
                this.fechaEmisionFinField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool fechaEmisionFinSpecified {
            get {
                return this.fechaEmisionFinFieldSpecified;
            }
            set {
                this.fechaEmisionFinFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Stays null until assigned, like every date filter here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> fechaEmisionInicio {
            get {
                return this.fechaEmisionInicioField;
            }
            set {
                this.fechaEmisionInicioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool fechaEmisionInicioSpecified {
            get {
                return this.fechaEmisionInicioFieldSpecified;
            }
            set {
                this.fechaEmisionInicioFieldSpecified = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> fechaTimbradoFin {
            get {
                return this.fechaTimbradoFinField;
            }
            set {
                this.fechaTimbradoFinField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool fechaTimbradoFinSpecified {
            get {
                return this.fechaTimbradoFinFieldSpecified;
            }
            set {
                this.fechaTimbradoFinFieldSpecified = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> fechaTimbradoInicio {
            get {
                return this.fechaTimbradoInicioField;
            }
            set {
                this.fechaTimbradoInicioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool fechaTimbradoInicioSpecified {
            get {
                return this.fechaTimbradoInicioFieldSpecified;
            }
            set {
                this.fechaTimbradoInicioFieldSpecified = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string folio {
            get {
                return this.folioField;
            }
            set {
                this.folioField = value;
            }
        }
        
        /// <summary>
        /// Unlike the date filters this is not Nullable, so a fresh instance reads 0 here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int limit {
            get {
                return this.limitField;
            }
            set {
                // The setter does not touch limitSpecified: limit = 50 still reads limitSpecified
                // false until the caller sets it.
                this.limitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool limitSpecified {
            get {
                return this.limitFieldSpecified;
            }
            set {
                this.limitFieldSpecified = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int offset {
            get {
                return this.offsetField;
            }
            set {
                this.offsetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool offsetSpecified {
            get {
                return this.offsetFieldSpecified;
            }
            set {
                this.offsetFieldSpecified = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string receptorNombre {
            get {
                return this.receptorNombreField;
            }
            set {
                this.receptorNombreField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string receptorRFC {
            get {
                return this.receptorRFCField;
            }
            set {
                this.receptorRFCField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string serie {
            get {
                return this.serieField;
            }
            set {
                this.serieField = value;
            }
        }
        
        /// <summary>
        /// String filters have no flag; an unused filter reads null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }
}
