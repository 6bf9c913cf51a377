/*
 * Records the commission figures for one product line within a sale: percentages for the sale and
 * for the work, each paired with an amount field, the sellers and workers they apply to, and an
 * optional expiry date. ListaComisionLinea collects such records in an observable collection. All
 * state lives in the fields behind the data-contract properties, and no property derives one
 * figure from another.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ComisionLinea
    {
      #region Constructores

        public ComisionLinea()
        {

        }

      #endregion

      #region Propiedades

        private int _id;
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// IdVenta is long while Id is int, so the sale key admits values beyond the int range.
        /// </summary>
        private long _idVenta;
        [DataMember]
        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }

        private LineaComision _linea;
        [DataMember]
        public LineaComision Linea
        {
            get { return _linea; }
            set { _linea = value; }
        }

        /// <summary>
        /// Each percentage has a matching Importe field; nothing here computes the amount from the
        /// percentage, so the caller must set both.
        /// </summary>
        private decimal _porcentajeVenta;
        [DataMember]
        public decimal PorcentajeVenta
        {
            get { return _porcentajeVenta; }
            set { _porcentajeVenta = value; }
        }

        private decimal _porcentajeVentaImporte;
        [DataMember]
        public decimal PorcentajeVentaImporte
        {
            get { return _porcentajeVentaImporte; }
            set { _porcentajeVentaImporte = value; }
        }

        private decimal _porcentajeComisionVenta;
        [DataMember]
        public decimal PorcentajeComisionVenta
        {
            get { return _porcentajeComisionVenta; }
            set { _porcentajeComisionVenta = value; }
        }

        private decimal _porcentajeComisionVentaImporte;
        [DataMember]
        public decimal PorcentajeComisionVentaImporte
        {
            get { return _porcentajeComisionVentaImporte; }
            set { _porcentajeComisionVentaImporte = value; }
        }

        /// <summary>
        /// Null after construction, because the empty constructor creates neither Vendedores nor
        /// Trabajadores.
        /// </summary>
        private IList<ComisionLineaUsuario> _vendedores;
        [DataMember]
        public IList<ComisionLineaUsuario> Vendedores
        {
            get { return _vendedores; }
            set { _vendedores = value; }
        }

        private decimal _porcentajeComisionTrabajo;
        [DataMember]
        public decimal PorcentajeComisionTrabajo
        {
            get { return _porcentajeComisionTrabajo; }
            set { _porcentajeComisionTrabajo = value; }
        }

        private decimal _porcentajeComisionTrabajoImporte;
        [DataMember]
        public decimal PorcentajeComisionTrabajoImporte
        {
            get { return _porcentajeComisionTrabajoImporte; }
            set { _porcentajeComisionTrabajoImporte = value; }
        }

        /// <summary>
        /// Kept apart from Vendedores and paired with the work percentages above it.
        /// </summary>
        private IList<ComisionLineaUsuario> _trabajadores;
        [DataMember]
        public IList<ComisionLineaUsuario> Trabajadores
        {
            get { return _trabajadores; }
            set { _trabajadores = value; }
        }

        /// <summary>
        /// Nullable, so null expresses no expiry date.
        /// </summary>
        private DateTime? _fechaVencimiento;
        [DataMember]
        public DateTime? FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { _fechaVencimiento = value; }
        }
      #endregion
    }

    /// <summary>
    /// Adds no members; it gives the collection a named type with change notifications.
    /// </summary>
    public class ListaComisionLinea : ObservableCollection<ComisionLinea>
    {
       
    }
}
