/*
 * Carries the filter for reconciling posted policy detail movements: an account, company and
 * branch id, a date range, and a flag to limit the search to the branch alone. The class only
 * stores these values; it validates none of them and runs no query.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class MovCapPolizaDetalleConciliacion
    {
        #region Atributos
        private int _idCuenta;
        private int _idEmpresa;
        private int _idSucursal;
        /// <summary>
        /// Non-nullable DateTime fields default to DateTime.MinValue when never set, and nothing
        /// here checks that FechaInicio is not later than FechaFin.
        /// </summary>
        private System.DateTime _fechaInicio;
        private System.DateTime _fechaFin;
        private bool _soloSucursal;
        #endregion

        [DataMember]
        public int IdCuenta { get { return this._idCuenta; } set { this._idCuenta = value; } }
        [DataMember]
        public int IdEmpresa { get { return this._idEmpresa; } set { this._idEmpresa = value; } }
        [DataMember]
        public int IdSucursal { get { return this._idSucursal; } set { this._idSucursal = value; } }
        [DataMember]
        public System.DateTime FechaInicio { get { return this._fechaInicio; } set { this._fechaInicio = value; } }
        [DataMember]
        public System.DateTime FechaFin { get { return this._fechaFin; } set { this._fechaFin = value; } }
        [DataMember]
        public bool SoloSucursal { get { return this._soloSucursal; } set { this._soloSucursal = value; } }
    }
}
