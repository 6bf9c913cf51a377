/*
 * Collects the outcome of an import run: error text, the lists of concepts, receivers and vouchers
 * read, and counters for processed files, income and expense vouchers, clients, articles and
 * taxes. It is a plain holder with no change notices and no logic.
 */
using System;
using System.Windows;


namespace SuperADMINISTRADOR.UI.Core
{    
    public class ResultadoImportacion
    {
        /// <summary>
        /// Errores is a single string, so multiple errors must be joined into it by whoever fills
        /// it.
        /// </summary>
        private String _errores;
        private ListaConcepto _conceptos;
        private ListaReceptor _clientes;
        private ListaComprobante _comprobantes;
        /// <summary>
        /// The counters are stored independently of the lists. NumeroClientes, for example, is not
        /// taken from Clientes.Count and can differ from it.
        /// </summary>
        private int _numeroArchivosProcesados;
        private int _numeroComprobantesIngreso;
        private int _numeroComprobantesEgreso;
        private int _numeroClientes;
        private int _numeroArticulos;
        private int _numeroImpuestos;


        public String Errores
        {
            get { return _errores; }
            set { _errores = value; }
        }

        public ListaConcepto Conceptos
        {
            get { return _conceptos; }
            set { _conceptos = value;}
        }

        public ListaReceptor Clientes
        {
            get { return _clientes; }
            set { _clientes = value;}
        }

        public ListaComprobante Comprobantes
        {
            get { return _comprobantes; }
            set { _comprobantes = value;}
        }

        public int NumeroArchivosProcesados
        {
            get { return _numeroArchivosProcesados; }
            set { _numeroArchivosProcesados = value;}
        }

        public int NumeroComprobantesIngreso
        {
            get { return _numeroComprobantesIngreso; }
            set { _numeroComprobantesIngreso = value; }
        }

        public int NumeroComprobantesEgreso
        {
            get { return _numeroComprobantesEgreso; }
            set { _numeroComprobantesEgreso = value; }
        }

        public int NumeroClientes
        {
            get { return _numeroClientes; }
            set { _numeroClientes = value; }
        }

        public int NumeroArticulos
        {
            get { return _numeroArticulos; }
            set { _numeroArticulos = value; }
        }

        public int NumeroImpuestos
        {
            get { return _numeroImpuestos; }
            set { _numeroImpuestos = value; }
        }

    }
}
