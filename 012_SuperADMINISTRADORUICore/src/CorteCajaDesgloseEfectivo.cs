using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Clase CorteCajaDesgloseEfectivo: Desglose de efectivo para un corte de caja
    /// </summary>
    public class CorteCajaDesgloseEfectivo : PropertyChange
    {
        #region Propiedades
        /// <summary>
        /// Unlike the other properties, Id raises no change notification.
        /// </summary>
        long _id;
        decimal _importe;
        string _observaciones;
        TipoEntregaParcial _tipo;
        /// <summary>
        /// CorteCaja is a back-reference to the owning cash count. It is not a DataMember, and its
        /// setter raises no notification.
        /// </summary>
        CorteCajaGeneral _corteCaja;

        /// <summary>
        /// Id, Id y llave primaria en BD
        /// </summary>
        [DataMember()]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Importe, datos del efectivo
        /// </summary>
        [DataMember()]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; RaisePropertyChange("Importe"); }
        }
        /// <summary>
        /// Observaciones, comentario del efectivo
        /// </summary>
        [DataMember()]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; RaisePropertyChange("Observaciones"); }
        }
        /// <summary>
        /// Tipo, Tipo de comprobante
        /// </summary>
        [DataMember()]
        public TipoEntregaParcial Tipo
        {
            get { return _tipo; }
            set { _tipo = value; RaisePropertyChange("Tipo"); }
        }
        /// <summary>
        /// This is a read-only display of Importe with thousands separators and two decimals, for
        /// example 1234.5 becomes "1,234.50" under a culture using comma and period. It raises no
        /// notification of its own when Importe changes.
        /// </summary>
        public string ImporteRender
        {
            get { return Importe.ToString("#,##0.00"); }
        }
        /// <summary>
        /// CorteCaja, corte de caja al que pertenece este efectivo
        /// </summary>
        public virtual CorteCajaGeneral CorteCaja
        {
            get { return _corteCaja; }
            set { _corteCaja = value; }
        }
        #endregion
    }
    #region Collection
    /// <summary>
    /// Clase colección de CorteCajaDesgloseEfectivo
    /// </summary>
    public class ListaCorteCajaDesgloseEfectivo : ObservableCollection<CorteCajaDesgloseEfectivo>
    {
    }
    #endregion
}
