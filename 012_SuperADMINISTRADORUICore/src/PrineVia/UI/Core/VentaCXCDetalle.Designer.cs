using System.Windows;
namespace PrineVia.UI.Core
{
    public class VentaCXCDetalle
    {

        private long _id;

        private bool _estado;

        private ClienteDTO _cliente;

        /// <summary>
        /// Identificador de la venta del detalle del CXC
        /// </summary>
        /// <value>Historia: 20131005-12:29</value>
        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        
        /// <summary>
        /// Estado del comprobante, cancelado = true
        /// </summary>
        /// <value>Historia: 20131005-12:29</value>
        public bool Estado
        {
            get
            {
                return _estado;
            }
            set
            {
                _estado = value;
            }
        }

        public ClienteDTO Cliente
        {
            get
            {
                return _cliente;
            }
            set
            {
                _cliente = value;
            }
        }

        public VentaCXCDetalle()
        {
        }
    }
}
