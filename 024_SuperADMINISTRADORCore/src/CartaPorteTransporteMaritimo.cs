/*
 * Holds a vessel and voyage record: a permit, the vessel's identity and size figures, agent data
 * and a list of CartaPorteContenedor entries. Each container points back here through an
 * unserialized property, so only this record's Contenedor list carries the containers across the
 * contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CartaPorteTransporteMaritimo
    {
        [DataMember()]
        public int Id { get; set; }
        [DataMember()]
        public cp_TipoPermiso PermSCT { get; set; }
        [DataMember()]
        public string NumPermisoSCT { get; set; }
        [DataMember()]
        public string NombreAseg { get; set; }
        [DataMember()]
        public string NumPolizaSeguro { get; set; }
        [DataMember()]
        public cp_ConfigMaritima TipoEmbarcacion { get; set; }
        [DataMember()]
        public string Matricula { get; set; }
        [DataMember()]
        public string MatriculaDMI { get; set; }
        /// <summary>
        /// AnioEmbarcacion and the decimal dimensions below read 0 until set, and the class applies
        /// no range or unit checks.
        /// </summary>
        [DataMember()]
        public int AnioEmbarcacion { get; set; }
        [DataMember()]
        public string NombreEmbarc { get; set; }
        [DataMember()]
        public c_Pais NacionalidadEmbarc { get; set; }
        [DataMember()]
        public decimal UnidadesDeArqBruto { get; set; }
        [DataMember()]
        public cp_ClaveTipoCarga TipoCarga { get; set; }
        [DataMember()]
        public string NumCertITC { get; set; }
        [DataMember()]
        public decimal Puntal { get; set; }
        [DataMember()]
        public decimal Eslora { get; set; }
        [DataMember()]
        public decimal Manga { get; set; }
        [DataMember()]
        public decimal Calado { get; set; }
        [DataMember()]
        public string LineaNaviera { get; set; }
        [DataMember()]
        public string NombreAgenteNaviero { get; set; }
        [DataMember()]
        public cp_NumAutorizacionNaviero NumAutorizacionNaviero { get; set; }
        [DataMember()]
        public string NumViaje { get; set; }
        [DataMember()]
        public string NumConocEmbarque { get; set; }
        /// <summary>
        /// Contenedor has no initializer and is null on a new instance, so a list must be assigned
        /// before containers are added.
        /// </summary>
        [DataMember()]
        public IList<CartaPorteContenedor> Contenedor { get; set; }
        /// <summary>
        /// No DataMember here sets Order, so DataContractSerializer writes members alphabetically
        /// rather than in this declaration order.
        /// </summary>
        [DataMember()]
        public string PermisoTempNavegacion { get; set; }
    }
}
