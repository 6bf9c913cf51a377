/*
 * Groups CRM counters: total clients, clients with and without a card, new and dropped clients,
 * and points accumulated, used and still to redeem. The values are only stored and nothing derives
 * one from another. As a result, TotalClientesConTarjeta plus TotalClientesSinTarjeta is not
 * forced to equal TotalClientes, and the caller must fill each one consistently.
 */
#region


#endregion

namespace SuperADMINISTRADOR.Core
{
    public class IndicadoresCRM
    {
        #region Propiedades basicas

        /// <summary>
        /// Every counter is an int, so no total can exceed 2,147,483,647. A new instance has all
        /// counters at 0.
        /// </summary>
        private int _totalClientes;
        private int _totalClientesConTarjeta;
        private int _totalClientesSinTarjeta;
        private int _totalClientesNuevos;
        private int _totalClientesBaja;
        /// <summary>
        /// The three points counters are independent: nothing here recomputes TotalPuntosPorCanjear
        /// from accumulated minus used.
        /// </summary>
        private int _totalPuntosAcumulados;
        private int _totalPuntosUsados;
        private int _totalPuntosPorCanjear;

        public int TotalClientes
        {
            get { return _totalClientes; }
            set { _totalClientes = value; }
        }
        public int TotalClientesConTarjeta
        {
            get { return _totalClientesConTarjeta; }
            set { _totalClientesConTarjeta = value; }
        }
        public int TotalClientesSinTarjeta
        {
            get { return _totalClientesSinTarjeta; }
            set { _totalClientesSinTarjeta = value; }
        }
        public int TotalClientesNuevos
        {
            get { return _totalClientesNuevos; }
            set { _totalClientesNuevos = value; }
        }
        public int TotalClientesBaja
        {
            get { return _totalClientesBaja; }
            set { _totalClientesBaja = value; }
        }
        public int TotalPuntosAcumulados
        {
            get { return _totalPuntosAcumulados; }
            set { _totalPuntosAcumulados = value; }
        }
        public int TotalPuntosUsados
        {
            get { return _totalPuntosUsados; }
            set { _totalPuntosUsados = value; }
        }
        public int TotalPuntosPorCanjear
        {
            get { return _totalPuntosPorCanjear; }
            set { _totalPuntosPorCanjear = value; }
        }

        #endregion

        #region Constructores

        /// <summary>
        /// este es el constructor por default
        /// </summary>
        public IndicadoresCRM()
        {
        }
       
        #endregion
    }
}
