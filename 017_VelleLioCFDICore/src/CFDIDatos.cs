/*
 * Holds one stamped CFDI record as a data contract: issuer and receiver names and RFCs, series,
 * folio, UUID, both seals, total, and the emission, stamping and cancellation dates. Each of the
 * five Nullable values has a matching bool ...Specified flag, while the strings have none. The
 * class has no logic, and CFDIResponseBuscar carries a list of these in its cfdis property.
 */
using System;
using System.Runtime.Serialization;

namespace VelleLio.CFDI.Core
{
/// <summary>
/// DataContract is opt-in, so only the properties marked DataMember are serialized and the private
/// backing fields are not; with no Name given, the contract takes the type name.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute()]
public class CFDIDatos : object 
    {
        
        /// <summary>
        /// Nullable, so null stays distinct from false; the flag below is a separate value and is
        /// not derived from it.
        /// </summary>
        private System.Nullable<bool> canceladoField;
        
        /// <summary>
        /// Every ...Specified flag starts false and changes only when a caller assigns it.
        /// </summary>
        private bool canceladoFieldSpecified;
        
        private string emisorNombreField;
        
        private string emisorRFCField;
        
        private System.Nullable<System.DateTime> fechaCancelacionField;
        
        private bool fechaCancelacionFieldSpecified;
        
        private System.Nullable<System.DateTime> fechaEmisionField;
        
        private bool fechaEmisionFieldSpecified;
        
        private System.Nullable<System.DateTime> fechaTimbradoField;
        
        private bool fechaTimbradoFieldSpecified;
        
        private string folioField;
        
        private string receptorNombreField;
        
        private string receptorRFCField;
        
        private string selloDigitalField;
        
        private string selloSATField;
        
        private string serieField;
        
        private System.Nullable<decimal> totalField;
        
        private bool totalFieldSpecified;
        
        private string uuidField;
        
        /// <summary>
        /// With no Name on DataMember, the serialized name is the property name as written,
        /// lowercase included, so renaming a property changes the contract; with no Order,
        /// DataContractSerializer writes members alphabetically, so declaration order does not
        /// matter.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> cancelado {
            get {
                return this.canceladoField;
            }
            set {
                // The setter leaves canceladoSpecified untouched: cancelado = true still reads
                // canceladoSpecified false until the caller sets it too, and the same holds for
                // every value and flag pair here.
                this.canceladoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool canceladoSpecified {
            get {
                return this.canceladoFieldSpecified;
            }
            set {
                this.canceladoFieldSpecified = value;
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
        
        /// <summary>
        /// Stays null until assigned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> fechaCancelacion {
            get {
                return this.fechaCancelacionField;
            }
            set {
                this.fechaCancelacionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool fechaCancelacionSpecified {
            get {
                return this.fechaCancelacionFieldSpecified;
            }
            set {
                this.fechaCancelacionFieldSpecified = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> fechaEmision {
            get {
                return this.fechaEmisionField;
            }
            set {
                this.fechaEmisionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool fechaEmisionSpecified {
            get {
                return this.fechaEmisionFieldSpecified;
            }
            set {
                this.fechaEmisionFieldSpecified = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> fechaTimbrado {
            get {
                return this.fechaTimbradoField;
            }
            set {
                this.fechaTimbradoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool fechaTimbradoSpecified {
            get {
                return this.fechaTimbradoFieldSpecified;
            }
            set {
                this.fechaTimbradoFieldSpecified = value;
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
        public string selloDigital {
            get {
                return this.selloDigitalField;
            }
            set {
                this.selloDigitalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string selloSAT {
            get {
                return this.selloSATField;
            }
            set {
                this.selloSATField = value;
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
        /// Decimal keeps the amount exactly, and null means no total was set; totalSpecified is
        /// tracked apart from it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool totalSpecified {
            get {
                return this.totalFieldSpecified;
            }
            set {
                this.totalFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Plain string with no flag, so an absent UUID simply reads null.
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
