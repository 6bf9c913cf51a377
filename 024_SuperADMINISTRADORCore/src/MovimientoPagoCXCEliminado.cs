/*
 * Records a deleted receivable payment: company, client, payment date, folio, form of payment and
 * amount, who created it, who deleted it and when. All members are auto-implemented data-contract
 * properties.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class MovimientoPagoCXCEliminado
    {
      #region Propiedades

        [DataMember]
        public int Id { get; set; }
        
        [DataMember]
        public EmpresaDTO Empresa { get; set; }

        [DataMember]
        public ClienteDTO Cliente { get; set; }

        [DataMember]
        public DateTime FechaPago { get; set; }

        /// <summary>
        /// Int64 folio, wider than the int Id.
        /// </summary>
        [DataMember]
        public Int64 FolioPago { get; set; }

        [DataMember]
        public string FormaPago { get; set; }

        [DataMember]
        public Decimal Importe { get; set; }

        [DataMember]
        public UsuarioDTO UsuarioElaboro { get; set; }

        [DataMember]
        public UsuarioDTO UsuarioElimino { get; set; }

        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime FechaElimina { get; set; }

      #endregion Propiedades

    }
}
