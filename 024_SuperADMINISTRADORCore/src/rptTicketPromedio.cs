/*
 * Holds one month's average-ticket figures for two series side by side: ticket count, monthly sale
 * and average ticket value. The second series uses the properties ending in 2. The class has no
 * serialization attributes and no logic.
 */
namespace SuperADMINISTRADOR.Core
{
    public class rptTicketPromedio
    {
        #region Miembros
        /// <summary>
        /// Mes and NombreMes are set separately, and nothing ties the number to the name.
        /// </summary>
        private int _mes;
        private string _nombreMes;
        private int _totalTickets;
        private decimal _ventaMensual;
        /// <summary>
        /// The average is stored, not computed, so changing TotalTickets or VentaMensual leaves it
        /// untouched. A caller wanting the ratio must set it, for example 1000 over 40 tickets
        /// gives 25, and must handle a ticket count of zero before dividing. The second series
        /// works the same way.
        /// </summary>
        private decimal _valorTicketPrimedio;
        private int _totalTickets2;
        private decimal _ventaMensual2;
        private decimal _valorTicketPrimedio2;
        #endregion

        #region Propiedades
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }
        public string NombreMes
        {
            get { return _nombreMes; }
            set { _nombreMes = value; }
        }
        public int TotalTickets
        {
            get { return _totalTickets; }
            set { _totalTickets = value; }
        }
        public decimal VentaMensual
        {
            get { return _ventaMensual; }
            set { _ventaMensual = value; }
        }
        public decimal ValorTicketPrimedio
        {
            get { return _valorTicketPrimedio; }
            set { _valorTicketPrimedio = value; }
        }
        public int TotalTickets2
        {
            get { return _totalTickets2; }
            set { _totalTickets2 = value; }
        }
        public decimal VentaMensual2
        {
            get { return _ventaMensual2; }
            set { _ventaMensual2 = value; }
        }
        public decimal ValorTicketPrimedio2
        {
            get { return _valorTicketPrimedio2; }
            set { _valorTicketPrimedio2 = value; }
        }
        #endregion

        #region Constructor

        public rptTicketPromedio() { }
        #endregion

        #region Metodos
        #endregion
    }
}
