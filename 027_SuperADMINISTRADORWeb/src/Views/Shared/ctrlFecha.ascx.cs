/*
 * Holds the settings of this user control (mapped property name, label width, tab index,
 * validation group and required text) as plain get/set properties, with no validation or side
 * effects.
 */
namespace SuperADMINISTRADOR.Web.Views.Shared {
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public class ctrlFecha : System.Web.UI.UserControl {
        private string _propiedadMapeo;
        /// <summary>
        /// The label width defaults to 80 when the page sets no WidthEtiqueta.
        /// </summary>
        private int _widthEtiqueta = 80;
        private int _tabIndex;
        private string _grupoValidar;
        private string _textoObligatorio;

        /// <summary>
        /// Page_Load does no work; the control only stores the values assigned to its properties.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {

        }
        
        public string PropiedadMapeo {
            get { return _propiedadMapeo; }
            set { _propiedadMapeo = value; }
        }

        public int WidthEtiqueta {
            get { return _widthEtiqueta; }
            set { _widthEtiqueta = value; }
        }

        public int TabIndex {
            get { return _tabIndex; }
            set { _tabIndex = value;}
        }

        public string GrupoValidar {
            get { return _grupoValidar; }
            set { _grupoValidar = value; }
        }

        public string TextoObligatorio {
            get { return _textoObligatorio; }
            set { _textoObligatorio = value; }
        }
    }
}
