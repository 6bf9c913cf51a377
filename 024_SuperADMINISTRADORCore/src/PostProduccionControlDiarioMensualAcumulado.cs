/*
 * Carries one post-production control row as a data contract with no logic of its own. Every
 * property is marked DataMember, so DataContractSerializer writes and reads all of them; a
 * property added without that attribute would be dropped in transit. Nothing here computes or
 * checks any value.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// One row of the post-production control: an article produced or consumed on a date (folio,
    /// shift, inventory account, classified raw material), its quantity and equivalent, yields,
    /// and the per-day quantities of a month with their total. TipoPToMP is 1 for finished
    /// product, 2 for raw material.
    /// </summary>
    [DataContract]
    public class PostProduccionControlDiarioMensualAcumulado
    {
        /// <summary>
        /// Being a DateTime, this also keeps a time part, which nothing here strips.
        /// </summary>
        [DataMember]
        public DateTime Fecha { get; set; }
        [DataMember]
        public int Folio { get; set; }
        /// <summary>
        /// Turno, ArticuloServicio, CuentaInventario and MateriaPrimaClasificada are reference
        /// types and stay null until assigned.
        /// </summary>
        [DataMember]
        public ProduccionTurno Turno { get; set; }
        [DataMember]
        public ArticuloDTO ArticuloServicio { get; set; }
        [DataMember]
        public CuentaInventario CuentaInventario { get; set; }
        [DataMember]
        public ProduccionMateriasPrimasClasificadas MateriaPrimaClasificada { get; set; }
        [DataMember]
        public decimal Cantidad { get; set; }
        [DataMember]
        public decimal CantidadEquivalente { get; set; }
        [DataMember]
        public decimal RendimientoMateriaPrima { get; set; }
        [DataMember]
        public decimal RendimientoProductoTerminado { get; set; }
        /// <summary>
        /// Only an int is stored; the 1/2 meaning in the summary is not enforced, so any other
        /// value passes through unchanged.
        /// </summary>
        [DataMember]
        public int TipoPToMP { get; set; }
        /// <summary>
        /// Stored separately from Dia01 to Dia31; nothing in this class keeps it equal to their
        /// sum.
        /// </summary>
        [DataMember]
        public decimal TotalMes { get; set; }
        /// <summary>
        /// There is one column per calendar day. Days a month lacks, such as Dia31 in a 30-day
        /// month, keep the decimal default of 0 unless set.
        /// </summary>
        [DataMember]
        public decimal Dia01 { get; set; }
        [DataMember]
        public decimal Dia02 { get; set; }
        [DataMember]
        public decimal Dia03 { get; set; }
        [DataMember]
        public decimal Dia04 { get; set; }
        [DataMember]
        public decimal Dia05 { get; set; }
        [DataMember]
        public decimal Dia06 { get; set; }
        [DataMember]
        public decimal Dia07 { get; set; }
        [DataMember]
        public decimal Dia08 { get; set; }
        [DataMember]
        public decimal Dia09 { get; set; }
        [DataMember]
        public decimal Dia10 { get; set; }
        [DataMember]
        public decimal Dia11 { get; set; }
        [DataMember]
        public decimal Dia12 { get; set; }
        [DataMember]
        public decimal Dia13 { get; set; }
        [DataMember]
        public decimal Dia14 { get; set; }
        [DataMember]
        public decimal Dia15 { get; set; }
        [DataMember]
        public decimal Dia16 { get; set; }
        [DataMember]
        public decimal Dia17 { get; set; }
        [DataMember]
        public decimal Dia18 { get; set; }
        [DataMember]
        public decimal Dia19 { get; set; }
        [DataMember]
        public decimal Dia20 { get; set; }
        [DataMember]
        public decimal Dia21 { get; set; }
        [DataMember]
        public decimal Dia22 { get; set; }
        [DataMember]
        public decimal Dia23 { get; set; }
        [DataMember]
        public decimal Dia24 { get; set; }
        [DataMember]
        public decimal Dia25 { get; set; }
        [DataMember]
        public decimal Dia26 { get; set; }
        [DataMember]
        public decimal Dia27 { get; set; }
        [DataMember]
        public decimal Dia28 { get; set; }
        [DataMember]
        public decimal Dia29 { get; set; }
        [DataMember]
        public decimal Dia30 { get; set; }
        /// <summary>
        /// There is no indexed form of the day columns, so code that fills them by day number must
        /// pick each property by name.
        /// </summary>
        [DataMember]
        public decimal Dia31 { get; set; }
    }
}
