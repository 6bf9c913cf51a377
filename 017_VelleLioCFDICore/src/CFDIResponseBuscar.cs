/*
 * Holds the reply of a stamped-CFDI search as a data contract: a count, a list of CFDIDatos, a
 * message and a status code, with bool flags for the two ints. It is the return type of
 * IPAC.ObtenerCFDIsTimbrados and has no logic.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VelleLio.CFDI.Core
{
[System.Runtime.Serialization.DataContractAttribute()]
public class CFDIResponseBuscar : object 
    {
        
        private int cantidadField;
        
        private bool cantidadFieldSpecified;
        
        /// <summary>
        /// Not initialized, so cfdis reads null until assigned, and callers must check for null
        /// before iterating.
        /// </summary>
        private List<CFDIDatos> cfdisField;
        
        private string mensajeField;
        
        private int statusField;
        
        private bool statusFieldSpecified;
        
        /// <summary>
        /// Set on its own and never derived from cfdis.Count, so the two can differ.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int cantidad {
            get {
                return this.cantidadField;
            }
            set {
                this.cantidadField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool cantidadSpecified {
            get {
                return this.cantidadFieldSpecified;
            }
            set {
                this.cantidadFieldSpecified = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<CFDIDatos> cfdis {
            get {
                return this.cfdisField;
            }
            set {
                this.cfdisField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string mensaje {
            get {
                return this.mensajeField;
            }
            set {
                this.mensajeField = value;
            }
        }
        
        /// <summary>
        /// Defaults to 0; statusSpecified tells an explicit 0 from an unset one.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
    }
}
