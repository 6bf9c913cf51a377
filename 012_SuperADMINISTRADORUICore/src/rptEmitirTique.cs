 /*
  * Holds the options for emitting a tique report as plain properties, with no validation and no
  * change reporting. The options are company and branch ids, two comprobante-type and series
  * pairs, a row count, selection flags and a client key.
  */
 #region


#endregion

namespace SuperADMINISTRADOR.UI.Core {
    public class rptEmitirTique {

        #region

        private bool _incluirFolios;
        private int _idEmpresa;
        private int _idSucursal;
        /// <summary>
        /// IdTipoComprobanteT pairs with SerieT, and IdTipocomprobanteF pairs with SerieF; the
        /// class neither ties the members of a pair together nor checks them.
        /// </summary>
        private int _idTipoComprobanteT;
        private string _serieT;
        private int _idTipocomprobanteF;
        private string _serieF;
        /// <summary>
        /// RenglonesFactura is an unbounded int that starts at 0; no range is enforced here.
        /// </summary>
        private int _renglonesFactura;
        /// <summary>
        /// PorFecha and PorFolio are separate flags, so both or neither can be true; choosing
        /// between them is left to the code that reads this object.
        /// </summary>
        private bool _porFecha;
        private bool _porFolio;
        private int _claveCliente;
        private bool _noAgruparArticulos;
        #endregion

        public bool IncluirFolios {
            get { return _incluirFolios; }
            set { _incluirFolios = value; }
        }

        public int IdEmpresa {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        public int IdSucursal {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        public int IdTipoComprobanteT {
            get { return _idTipoComprobanteT; }
            set { _idTipoComprobanteT = value; }
        }

        public string SerieT {
            get { return _serieT; }
            set { _serieT = value; }
        }

        public int IdTipocomprobanteF {
            get { return _idTipocomprobanteF; }
            set { _idTipocomprobanteF = value; }
        }

        public string SerieF {
            get { return _serieF; }
            set { _serieF = value; }
        }

        public int RenglonesFactura {
            get { return _renglonesFactura; }
            set { _renglonesFactura = value; }
        }

        public bool PorFecha {
            get { return _porFecha; }
            set { _porFecha = value; }
        }

        public bool PorFolio {
            get { return _porFolio; }
            set { _porFolio = value; }
        }

        public int ClaveCliente {
            get { return _claveCliente; }
            set { _claveCliente = value; }
        }

        public bool NoAgruparArticulos {
            get { return _noAgruparArticulos; }
            set { _noAgruparArticulos = value; }
        }
    }
}
