/*
 * Carries one salesperson's sales summary row for a branch: the day's sales, the accumulated
 * sales, a percentage beside each, a budget and a difference. It is a data contract with only
 * get/set properties, so the code that builds the row fills every figure, and nothing here
 * computes or checks them.
 */
namespace SuperADMINISTRADOR.Core
{
    using System.Runtime.Serialization;
    [DataContract]
    public class AnalisisVentaDiaVendedorBaseResumen
    {
        /// <summary>
        /// The salesperson and the branch each come as an id plus a display name; the class does
        /// not check that the name matches the id.
        /// </summary>
        private int _vendedorId;
        private string _vendedorNombre;
        private int _sucursalId;
        private string _sucursalNombre;

        /// <summary>
        /// Each amount has its own percentage field, and the two are stored separately, so changing
        /// VentaDiaria leaves VentaDiariaPorcentaje as it was.
        /// </summary>
        private decimal _ventaDiaria;
        private decimal _ventaDiariaPorcentaje;
        private decimal _ventaAcumulada;
        private decimal _ventaAcumuladaPorcentaje;

        /// <summary>
        /// Diferencia is stored, not derived from Presupuesto and the sales amounts, so a change to
        /// either side has to be followed by setting Diferencia too.
        /// </summary>
        private decimal _presupuesto;
        private decimal _diferencia;

        #region Constructores

        /// <summary>
        /// The empty constructor leaves every amount at zero and every name null until the caller
        /// fills the row.
        /// </summary>
        public AnalisisVentaDiaVendedorBaseResumen()
        {

        }
        #endregion

        #region Propiedades
            [DataMember]
        public int VendedorId
        {
            get { return _vendedorId; }
            set { _vendedorId = value; }
        }

        [DataMember]
        public string VendedorNombre
        {
            get { return _vendedorNombre; }
            set { _vendedorNombre = value; }
        }

        [DataMember]
        public int SucursalId
        {
            get { return _sucursalId; }
            set { _sucursalId = value; }
        }

        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        [DataMember]
        public decimal VentaDiaria
        {
            get { return _ventaDiaria; }
            set { _ventaDiaria = value; }
        }

        [DataMember]
        public decimal VentaDiariaPorcentaje
        {
            get { return _ventaDiariaPorcentaje; }
            set { _ventaDiariaPorcentaje = value; }
        }

        [DataMember]
        public decimal VentaAcumulada
        {
            get { return _ventaAcumulada; }
            set { _ventaAcumulada = value; }
        }

        [DataMember]
        public decimal VentaAcumuladaPorcentaje
        {
            get { return _ventaAcumuladaPorcentaje; }
            set { _ventaAcumuladaPorcentaje = value; }
        }

        [DataMember]
        public decimal Presupuesto
        {
            get { return _presupuesto; }
            set { _presupuesto = value; }
        }

        [DataMember]
        public decimal Diferencia
        {
            get { return _diferencia; }
            set { _diferencia = value; }
        }

        #endregion
    }
}
