/*
 * Shows a list of companies the user can choose from. When the popup closes, it reports whether a
 * company was accepted and which list index was selected. Each input string is split on '|'. Field
 * 0 gives the displayed name, field 2 the user count, and field 3 a type code from 1 to 4. For
 * example, "Alfa|x|1|2" is shown as "Alfa [1 Usuario] - [Filial]".
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Configuracion
{
    public partial class PupupClavesAcceso : Popup
    {
        /// <summary>
        /// Raised with an object array {accepted flag, selected index} as the sender, not the popup
        /// itself.
        /// </summary>
        public event EventHandler CerroVentana;
        private Boolean _esAceptar;

        public PupupClavesAcceso(IList<String> empresas)
        {
            InitializeComponent();
            IList<String> empresaNombre = new List<String>();
            foreach (String e in empresas){
                // Int32.Parse throws if an entry has fewer than four fields or a non-numeric count
                // or type.
                var cantUsuarios = Int32.Parse(e.Split('|')[2].Trim());
                var tipoEmpresa = Int32.Parse(e.Split('|')[3].Trim());
                var tipoEmpresaNombre = "";
                // A type code outside 1 to 4 leaves this empty, so the text ends with "- [" and no
                // closing bracket.
                if (tipoEmpresa == 1) tipoEmpresaNombre += "Normal]";
                if (tipoEmpresa == 2) tipoEmpresaNombre += "Filial]";
                if (tipoEmpresa == 3) tipoEmpresaNombre += "Despacho]";
                if (tipoEmpresa == 4) tipoEmpresaNombre += "Corporativo]";
                empresaNombre.Add(e.Split('|')[0].Trim() + " [" + cantUsuarios + (cantUsuarios == 1 ? " Usuario" : " Usuarios") + "] - [" + tipoEmpresaNombre);
            }
            lst.ItemsSource = empresaNombre;
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            // The event fires on every close. _esAceptar stays false unless Aceptar was used with
            // a selection, so listeners must check the first array element.
            this.Closed += new EventHandler((s, a) => {
                if (CerroVentana !=null) CerroVentana(new Object[]{_esAceptar,lst.SelectedIndex}, new EventArgs());
            });
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if(lst.SelectedIndex >=0 )
            {
                _esAceptar = true;
                this.Close();
            }else
                CajaAlerta.Mostrar("Debe seleccionar una Empresa.", enumTipoAlerta.Error);
        }

        void IdentityManager_CerroVentana(object s, EventArgs a)
        {
            if (CerroVentana != null) CerroVentana(new Object[]{_esAceptar,lst.SelectedIndex}, new EventArgs());
        }

    }
}
