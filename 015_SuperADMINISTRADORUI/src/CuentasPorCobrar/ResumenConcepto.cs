/*
 * Holds one summary row as plain fields (an id, an integer key, a description, a record count and
 * an amount) that are set and read directly with no validation, plus a read-only text form of the
 * amount for display.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Controls.Data;
using System.ServiceModel;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Core.Web;
using VelleLio.Silverlight.Base.Messaging;
using VelleLio.Silverlight.Base.BusyIndicators;
using System.Windows.Browser;
using System.ServiceModel.Channels;
using System.Windows.Controls.Navigation;
using Lite.Library;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    class ResumenConcepto
    {
        private long _idCon;
        public long Id
        {
            get { return _idCon; }
            set { _idCon = value; }
        }

        private int _cuentaCon;
        public int ConceptoClave
        {
            get { return _cuentaCon; }
            set { _cuentaCon = value; }
        }

        private string _descripcionCon;
        public string Descripcion
        {
            get { return _descripcionCon; }
            set { _descripcionCon = value; }
        }

        private int _registrosCon;
        public int Registros
        {
            get { return _registrosCon; }
            set { _registrosCon = value; }
        }

        private decimal _importeCon;
        public decimal Importe
        {
            get { return _importeCon; }
            set { _importeCon = value; }
        }

        /// <summary>
        /// Computed on every read from the stored amount, so it always matches Importe. Under a
        /// culture with comma grouping and dot decimals, 1234567.5 gives "1,234,567.50", zero gives
        /// "0.00" and -5 gives "-5.00".
        /// </summary>
        public string ImporteRender
        {
            get { return _importeCon.ToString("#,##0.00"); }
        }

    }
}
