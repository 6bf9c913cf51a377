/*
 * Carries printing state for a session. Each instance creates its own XML data source and report
 * object. It also exposes settable slots for a single object, a list of objects, the last report
 * produced and the report parameters. The class runs no logic, so callers decide the order in
 * which these are filled and read.
 */
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core
{
    public class ImpresionEnSession
    {
        DataDynamics.ActiveReports.DataSources.XMLDataSource dsXml = new DataDynamics.ActiveReports.DataSources.XMLDataSource();
        DataDynamics.ActiveReports.ActiveReport rpt = new DataDynamics.ActiveReports.ActiveReport();

        private Object _listObject;
        private System.Collections.Generic.IList<Object> _objetos;

        /// <summary>
        /// This is separate from the report created in the field above, and nothing here assigns
        /// one to the other. It stays null until a caller sets it.
        /// </summary>
        private DataDynamics.ActiveReports.ActiveReport _lastReport;

        private ParametrosReporteDTO _parametros;

        public Object ListObject
        {
            get
            {
                return this._listObject;
            }

            set
            {
                this._listObject = value;
            }
        }

        public IList<object> Objetos
        {
            get
            {
                return this._objetos;
            }

            set
            {
                this._objetos = value;
            }
        }

        public DataDynamics.ActiveReports.ActiveReport LastReport
        {
            get
            {
                return this._lastReport;
            }

            set
            {
                this._lastReport = value;
            }
        }

        public ParametrosReporteDTO Parametros
        {
            get
            {
                return this._parametros;
            }

            set
            {
                this._parametros = value;
            }
        }
    }
}
