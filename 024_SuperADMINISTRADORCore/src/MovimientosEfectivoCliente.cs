/*
 * Holds one movement as a data contract: its IdCxcd, a ClienteDTO, Fecha, Serie and Folio, Moneda,
 * TipoCambio and Importe, plus a Seleccionado flag. FechaRender and ImporteRender add read-only
 * text forms of the date and amount for display, computed on each read.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class MovimientosEfectivoCliente
    {
        private long _idCxcd;
        private Boolean _seleccionado;
        private ClienteDTO _cliente;
        private DateTime _fecha;
        private String _serie;
        private long _folio;
        private Moneda _moneda;
        private decimal _tipoCambio;
        private decimal _importe;

        [DataMember]
        public long IdCxcd
        {
            get { return _idCxcd; }
            set { _idCxcd = value; }
        }
        /// <summary>
        /// Seleccionado is a DataMember, so the selection state travels with the object when it is
        /// serialized, not only in a bound view.
        /// </summary>
        [DataMember]
        public Boolean Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }
        [DataMember]
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public String Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        [DataMember]
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        [DataMember]
        public Moneda Moneda 
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        [DataMember]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }
        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        /// <summary>
        /// FechaRender has no setter and no DataMember, so it is never serialized and always
        /// reflects the current Fecha. In "dd/MM/yyyy" the slash is replaced by the current
        /// culture's date separator.
        /// </summary>
        public string FechaRender
        {
            get { return Fecha.ToString("dd/MM/yyyy"); }
        }
        /// <summary>
        /// In "#,##0.00" the comma and point become the current culture's group and decimal
        /// separators, and the value is rounded to two places. Under an English culture,
        /// 1234567.891 renders as "1,234,567.89" and 0.5 as "0.50".
        /// </summary>
        public string ImporteRender
        {
            get { return Importe.ToString("#,##0.00"); }
        }
    }
}
