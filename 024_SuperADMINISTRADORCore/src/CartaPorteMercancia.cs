/*
 * Describes one goods entry: product keys, quantity and unit, MaterialPeligroso and Embalaje data,
 * weight, value and currency, customs and sanitary text fields, three child lists and a
 * CartaPorteDetalleMercancia. CartaPortePedimento, CartaPorteGuiasIdentificacion and
 * CartaPorteCantidadTransporta point back here through properties without DataMember, so only the
 * parent-to-child direction is serialized. The class holds data only; no member is computed or
 * validated, so rules about which fields go together live in the code that fills it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CartaPorteMercancia
    {
        [DataMember()]
        public int Id { get; set; }
        [DataMember()]
        public string ClaveArticuloInterno { get; set; }       
        [DataMember()]
        public cp_ClaveProdServCP BienesTransp { get; set; }
        [DataMember()]
        public string ClaveSTCC { get; set; }
        /// <summary>
        /// Cantidad is a decimal, so fractional quantities are allowed. It is not compared with the
        /// CartaPorteCantidadTransporta lines.
        /// </summary>
        [DataMember()]
        public decimal Cantidad { get; set; }
        [DataMember()]
        public string Descripcion { get; set; }
        [DataMember()]
        public c_ClaveUnidad ClaveUnidad { get; set; }
        [DataMember()]
        public string Unidad { get; set; }
        [DataMember()]
        public string Dimensiones { get; set; }
        /// <summary>
        /// ColocarMaterialPeligroso and MaterialPeligroso are two separate flags, and nothing here
        /// keeps them consistent with CveMaterialPeligroso. For example, MaterialPeligroso can be
        /// false while CveMaterialPeligroso is set.
        /// </summary>
        [DataMember()]
        public bool ColocarMaterialPeligroso { get; set; }
        [DataMember()]
        public bool MaterialPeligroso { get; set; }
        [DataMember()]
        public cp_MaterialPeligroso CveMaterialPeligroso { get; set; }
        [DataMember()]
        public cp_TipoEmbalaje Embalaje { get; set; }
        [DataMember()]
        public string DescripEmbalaje { get; set; }
        /// <summary>
        /// PesoEnKG and ValorMercancia default to 0 and are stored as given; Moneda is a separate
        /// reference that starts null.
        /// </summary>
        [DataMember()]
        public decimal PesoEnKG { get; set; }
        [DataMember()]
        public decimal ValorMercancia { get; set; }
        [DataMember()]
        public c_Moneda Moneda { get; set; }
        [DataMember()]
        public FraccionArancelaria FraccionArancelaria { get; set; }
        [DataMember()]
        public string UUIDComercioExt { get; set; }
        /// <summary>
        /// The three lists have no initializer and start null on a new instance, so callers must
        /// create them before adding items.
        /// </summary>
        [DataMember()]
        public IList<CartaPortePedimento> Pedimentos { get; set; }
        [DataMember()]
        public IList<CartaPorteGuiasIdentificacion> GuiasIdentificacion { get; set; }
        [DataMember()]
        public IList<CartaPorteCantidadTransporta> DetalleCantidadTransporta { get; set; }
        [DataMember()]
        public CartaPorteDetalleMercancia DetalleMercancia { get; set; }
        /// <summary>
        /// This back-reference to the owning CartaPorteMercancias is not a DataMember, so it is
        /// null after deserialization.
        /// </summary>
        public CartaPorteMercancias CartaPorteMercancias { get; set; }
        [DataMember()]
        public cp_SectorCOFEPRIS SectorCOFEPRIS { get; set; }
        [DataMember()]
        public string NombreIngredienteActivo { get; set; }
        [DataMember()]
        public string NomQuimico { get; set; }
        [DataMember()]
        public string DenominacionGenericaProd { get; set; }
        [DataMember()]
        public string DenominacionDistintivaProd { get; set; }
        [DataMember()]
        public string Fabricante { get; set; }
        /// <summary>
        /// FechaCaducidad is nullable, so an unset value stays null rather than reading
        /// DateTime.MinValue.
        /// </summary>
        [DataMember()]
        public DateTime? FechaCaducidad { get; set; }
        [DataMember()]
        public string LoteMedicamento { get; set; }
        [DataMember()]
        public cp_FormaFarmaceutica FormaFarmaceutica { get; set; }
        [DataMember()]
        public cp_CondicionesEspeciales CondicionesEspTransp { get; set; }
        [DataMember()]
        public string RegistroSanitarioFolioAutorizacion { get; set; }
        [DataMember()]
        public string PermisoImportacion { get; set; }
        [DataMember()]
        public string FolioImpoVUCEM { get; set; }
        [DataMember()]
        public string NumCAS { get; set; }
        [DataMember()]
        public string RazonSocialEmpImp { get; set; }
        [DataMember()]
        public string NumRegSanPlagCOFEPRIS { get; set; }
        [DataMember()]
        public string DatosFabricante { get; set; }
        [DataMember()]
        public string DatosFormulador { get; set; }
        [DataMember()]
        public string DatosMaquilador { get; set; }
        [DataMember()]
        public string UsoAutorizado { get; set; }
        [DataMember()]
        public cp_TipoMateria TipoMateria { get; set; }
        [DataMember()]
        public string DescripcionMateria { get; set; }


    }
}
