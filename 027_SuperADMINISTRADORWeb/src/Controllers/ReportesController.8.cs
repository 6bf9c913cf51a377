/*
 * Declares an empty part of the MVC reports controller, plus a plain holder pairing a report path
 * with a GUID string through get/set properties.
 */
using System.Web.Mvc;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ReportesController : Controller
    {
    }


    /// <summary>
    /// Both fields start as null, and the setters store any value, including null or empty, without
    /// checks.
    /// </summary>
    public class UltimoReporte
    {
        private string _rutaReporte;
        private string _GUID;

        public UltimoReporte()
        {

        }

        public string RutaReporte
        {
            get
            {
                return _rutaReporte;
            }
            set
            {
                _rutaReporte = value;
            }
        }

        public string GUID
        {
            get
            {
                return this._GUID;
            }
            set
            {
                this._GUID = value;
            }
        }
    }

}
