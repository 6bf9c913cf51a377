/*
 * Flattens up to three CircularAuditoriaSaldo entries, held in Etiquetas, into numbered supplier,
 * customer and legend properties. Every getter reads the list on demand and stores nothing. Slot 1
 * and leyenda index Etiquetas[0] with no guard, so Etiquetas must be set and non-empty before any
 * of them is read or serialized. Slots 2 and 3 fall back to "", a new Direccion or null when the
 * list is shorter. Entries past the third are never exposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CircularAuditoriaSaldoEtiquetas
    {
        private int _id;
        /// <summary>
        /// The only stored state besides Id; it stays null until Etiquetas is assigned.
        /// </summary>
        private IList<CircularAuditoriaSaldo> _etiquetas; 
        


        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember] 
        public string Proveedor_1_Clave
        {
            // No count check: an empty list throws on index 0 and a null list throws
            // NullReferenceException.
            get { return Etiquetas[0].Proveedor.Clave.ToString(); }
        }

        [DataMember]
        public string Proveedor_2_Clave
        {
            // Count <= 1 means there is no second entry. For example, Count 1 gives "" and Count 2
            // reads Etiquetas[1]. The third-slot getters use the same pattern with Count <= 2.
            get { if (Etiquetas.Count <= 1) { return ""; } else { return Etiquetas[1].Proveedor.Clave.ToString(); } }
        }

        [DataMember]
        public string Proveedor_3_Clave
        {
            get { if (Etiquetas.Count <= 2) { return ""; } else { return Etiquetas[2].Proveedor.Clave.ToString(); } }
        }

        [DataMember]
        public string Proveedor_1_Nombre
        {
            get { return Etiquetas[0].Proveedor.Nombre.ToString(); }
        }

        [DataMember]
        public string Proveedor_2_Nombre
        {
            get { if (Etiquetas.Count <= 1) { return ""; } else { return Etiquetas[1].Proveedor.Nombre.ToString(); } }
        }

        [DataMember]
        public string Proveedor_3_Nombre
        {
            get { if (Etiquetas.Count <= 2) { return ""; } else { return Etiquetas[2].Proveedor.Nombre.ToString(); } }
        }

        [DataMember]
        public Direccion Proveedor_1_Direccion
        {
            get { return Etiquetas[0].Proveedor.Direccion; }
        }

        [DataMember]
        public Direccion Proveedor_2_Direccion
        {
            // A missing slot yields a fresh Direccion on each read rather than null, so callers
            // can read its members without a null check. Two reads return different instances.
            get { if (Etiquetas.Count <= 1) { return new Direccion(); } else { return Etiquetas[1].Proveedor.Direccion; } }
        }

        [DataMember]
        public Direccion Proveedor_3_Direccion
        {
            get { if (Etiquetas.Count <= 2) { return new Direccion(); } else { return Etiquetas[2].Proveedor.Direccion; } }
        }

        [DataMember]
        public ProveedorDTO Proveedor1
        {
            get { return Etiquetas[0].Proveedor; }
        }

        [DataMember]
        public ProveedorDTO Proveedor2
        {
            // Unlike the string and Direccion fallbacks, the whole-object slots return null when
            // missing, so callers must check Proveedor2 and Proveedor3.
            get { if (Etiquetas.Count <= 1) { return null; } else { return Etiquetas[1].Proveedor; } }
        }

        [DataMember]
        public ProveedorDTO Proveedor3
        {
            get { if (Etiquetas.Count <= 2) { return null; } else { return Etiquetas[2].Proveedor; } }
        }


        [DataMember]
        public string Cliente_1_Clave
        {
            // The customer properties walk the same entries as the supplier ones, so slot n of
            // both always describes the same Etiquetas element.
            get { return Etiquetas[0].Cliente.Clave.ToString(); }
        }

        [DataMember]
        public string Cliente_2_Clave
        {
            get { if (Etiquetas.Count <= 1) { return ""; } else { return Etiquetas[1].Cliente.Clave.ToString(); } }
        }

        [DataMember]
        public string Cliente_3_Clave
        {
            get { if (Etiquetas.Count <= 2) { return ""; } else { return Etiquetas[2].Cliente.Clave.ToString(); } }
        }

        [DataMember]
        public string Cliente_1_Nombre
        {
            get { return Etiquetas[0].Cliente.Nombre.ToString(); }
        }

        [DataMember]
        public string Cliente_2_Nombre
        {
            get { if (Etiquetas.Count <= 1) { return ""; } else { return Etiquetas[1].Cliente.Nombre.ToString(); } }
        }

        [DataMember]
        public string Cliente_3_Nombre
        {
            get { if (Etiquetas.Count <= 2) { return ""; } else { return Etiquetas[2].Cliente.Nombre.ToString(); } }
        }

        [DataMember]
        public Direccion Cliente_1_Direccion
        {
            get { return Etiquetas[0].Cliente.Direccion; }
        }

        [DataMember]
        public Direccion Cliente_2_Direccion
        {
            get { if (Etiquetas.Count <= 1) { return new Direccion(); } else { return Etiquetas[1].Cliente.Direccion; } }
        }

        [DataMember]
        public Direccion Cliente_3_Direccion
        {
            get { if (Etiquetas.Count <= 2) { return new Direccion(); } else { return Etiquetas[2].Cliente.Direccion; } }
        }

        [DataMember]
        public ClienteDTO Cliente1
        {
            get { return Etiquetas[0].Cliente; }
        }

        [DataMember]
        public ClienteDTO Cliente2
        {
            get { if (Etiquetas.Count <= 1) { return null; } else { return Etiquetas[1].Cliente; } }
        }

        [DataMember]
        public ClienteDTO Cliente3
        {
            get { if (Etiquetas.Count <= 2) { return null; } else { return Etiquetas[2].Cliente; } }
        }

        [DataMember] 
        public string leyenda
        {
            // Only the first entry's Leyenda is exposed; legends on later entries are ignored.
            get { return Etiquetas[0].Leyenda; }
        }

        /// <summary>
        /// The setter keeps the caller's list reference, so later edits to that list show up in
        /// every derived property.
        /// </summary>
        [DataMember]
        public IList<CircularAuditoriaSaldo> Etiquetas
        {
            get {
                return _etiquetas;
            }
            set
            {
                _etiquetas = value;
            }
        }

    }
}
