/*
 * Builds a customs pedimento number from five linked inputs: a validation-year combo, an aduana
 * combo, a patente combo, a one-digit current-year combo and a progressive-number text box.
 * ObtenerPedimentos fetches records into _list. Picking a year narrows the aduana list to that
 * year, and picking an aduana narrows the patente list to that year and aduana. Text joins the
 * parts into one string with double spaces between them, and also splits such a string back into
 * the inputs. Focus moves through the five inputs in a ring, and the outer ControlAnterior and
 * ControlSiguiente hang off the first and last input.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using System.Linq;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.ToolBar;
using Divelements.SilverlightTools.Data;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlNumeroPedimento : ControlBase
    {
        private bool _loaded;
        private Listac_NumPedimentoAduana _list;
        private string _text;

        public ctrlNumeroPedimento()
        {
            InitializeComponent();
            this.Loaded += ctrlNumeroPedimento_Loaded;
            _loaded = false;

            // Starts empty, so filtering before ObtenerPedimentos has answered gives empty aduana
            // and patente lists.
            _list = new Listac_NumPedimentoAduana();

            cboAnioValidacion.ControlAnterior = txtNumeroProgresivo;
            // Going back from the first input leaves this control and moves to whatever
            // ControlAnterior was set from outside.
            cboAnioValidacion.OnControlAtras += (s, a) => { if (ControlAnterior != null) { ControlAnterior.Focus(); } };
            cboAnioValidacion.ControlSiguiente = cboAduana;
            // Choosing a year rebuilds the aduanas and choosing an aduana rebuilds the patentes,
            // so the lists follow the chain year, aduana, patente.
            cboAnioValidacion.ElementoSeleccionado += (s, a) => { ObtenerAduanas(); };

            cboAduana.ControlAnterior = cboAnioValidacion;
            cboAduana.ControlSiguiente = cboPatente;
            cboAduana.ElementoSeleccionado += (s, a) => { ObtenerPatentes(); };

            cboPatente.ControlAnterior = cboAduana;
            cboPatente.ControlSiguiente = cboAnioCurso;

            cboAnioCurso.ControlAnterior = cboPatente;
            cboAnioCurso.ControlSiguiente = txtNumeroProgresivo;

            txtNumeroProgresivo.ControlAnterior = cboAnioCurso;
            // Until ControlSiguiente is set from outside, moving forward from the last input wraps
            // to the first. The OnControlAdelante handler sends focus to whatever that property
            // holds.
            txtNumeroProgresivo.ControlSiguiente = cboAnioValidacion;
            txtNumeroProgresivo.OnControlAdelante += (s, a) => { if (ControlSiguiente != null) { ControlSiguiente.Focus(); } };
        }

        void ctrlNumeroPedimento_Loaded(object sender, RoutedEventArgs e)
        {
            // Both year combos are fixed lists that need no server data, so they can be filled
            // here.
            if (!_loaded)
            {
                ObtenerAnioValidacion();
                ObtenerAnioCurso();
            }
        }

        /// <summary>
        /// Replaces _list with the server's records and then runs callback. The Text setter
        /// rebuilds the aduana and patente lists from _list, so a value should be assigned after
        /// this callback has run.
        /// </summary>
        public void ObtenerPedimentos(EventHandler callback = null)
        {
            AjaxRequest request = new AjaxRequest
            {
                Uri = "Compras/ObtenerNumPedimentos",
                Params = new Dictionary<string, object>(),
                AjaxResponse = (s, a) =>
                {
                    _list = (Listac_NumPedimentoAduana)JsonManager.ConvertJsonToObject(typeof(Listac_NumPedimentoAduana), a.Result);
                    if (callback != null) { callback(null, new EventArgs()); }
                }
            };
            request.Request();
        }

        private void ObtenerAnioValidacion()
        {
            int aniio = DateTime.Now.Year;
            // Counts down from the current year to 2003. Each entry keeps the full year as its Id
            // and shows only the last two digits, e.g. Id 2015 is shown as "15".
            for (int i = aniio; i > 2002; i--)
            {
                AgregarItemCombo(cboAnioValidacion, i, i.ToString().Substring(2,2));
            }
        }

        private void ObtenerAnioCurso()
        {
            // The current-year digit: Ids 0 to 9, each shown as the digit itself.
            AgregarItemCombo(cboAnioCurso, 0, "0");
            AgregarItemCombo(cboAnioCurso, 1, "1");
            AgregarItemCombo(cboAnioCurso, 2, "2");
            AgregarItemCombo(cboAnioCurso, 3, "3");
            AgregarItemCombo(cboAnioCurso, 4, "4");
            AgregarItemCombo(cboAnioCurso, 5, "5");
            AgregarItemCombo(cboAnioCurso, 6, "6");
            AgregarItemCombo(cboAnioCurso, 7, "7");
            AgregarItemCombo(cboAnioCurso, 8, "8");
            AgregarItemCombo(cboAnioCurso, 9, "9");
        }

        private void ObtenerAduanas()
        {
            // Remembers the current aduana so it can be selected again once the list has been
            // rebuilt for the new year.
            int idAduana = cboAduana.SelectedId;

            cboAduana.ItemsSource = null;
            List<int> creados = new List<int>();
            foreach (var _item in _list.Where(f => f.Ejercicio == cboAnioValidacion.SelectedId))
            {
                // Several records can share an aduana. creados makes sure only the first of them
                // adds an item.
                if (creados.Where(f => f == _item.Aduana).ToList().Count == 0)
                {
                    // The label pads the code to two digits, so aduana 7 is shown as "07" followed
                    // by its name.
                    AgregarItemCombo(cboAduana, _item.Aduana, string.Format("{0} {1}", _item.Aduana.ToString("0#"), _item.AduanaNombre));
                    creados.Add(_item.Aduana);
                }
            }

            cboAduana.SelectedId = idAduana;
        }

        private void ObtenerPatentes()
        {
            int idPatente = cboPatente.SelectedId;

            cboPatente.ItemsSource = null;
            List<string> creados = new List<string>();
            // Patentes are filtered by both the selected year and the selected aduana.
            foreach (var _item in _list.Where(f => f.Ejercicio == cboAnioValidacion.SelectedId && f.Aduana == cboAduana.SelectedId))
            {
                if (creados.Where(f => f == _item.Patente).ToList().Count == 0)
                {
                    // The patente is stored as text but used as the Id, so it must parse as an
                    // integer: "3420" gives Id 3420.
                    AgregarItemCombo(cboPatente, Convert.ToInt32(_item.Patente), _item.Patente);
                    creados.Add(_item.Patente);
                }
            }

            cboPatente.SelectedId = idPatente;
        }

        private void AgregarItemCombo(VelleLio.Silverlight.Controls.ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }

            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica() { Id = id, Clave = nombre, ClaveNombre = nombre });
        }

        public void Foco(int milisegundos = 0)
        {
            // Zero means the default delay of 500 ms before the first input gets focus.
            Tools.TimerUnaSolaVez(milisegundos.Equals(0) ? 500 : milisegundos, (s, a) => { cboAnioValidacion.Focus(); });
        }

        public string Text 
        {
            get
            {
                int nConsecutivo = 0;
                int.TryParse(txtNumeroProgresivo.Text, out nConsecutivo);
                // Parts are joined with two spaces, except the course digit and the progressive,
                // which run together. Year 2015, aduana 7, patente 3420, digit 5 and progressive
                // 123 give "15  07  3420  5000123". With no year selected the first part is empty,
                // and a non-numeric progressive counts as 0.
                _text = string.Format("{0}  {1}  {2}  {3}{4}", cboAnioValidacion.SelectedId == 0 ? "" : cboAnioValidacion.SelectedId.ToString().Substring(2, 2), 
                    cboAduana.SelectedId.ToString("0#"), cboPatente.SelectedId.ToString("000#"), cboAnioCurso.SelectedId, nConsecutivo.ToString("00000#"));
                return _text;
            } 
            set 
            {
                if (value != null)
                {
                    string textoValido = value;
                    // Double spaces become '|' so the getter's format splits into exactly four
                    // parts. Any other count is ignored.
                    string[] arryPedimento = textoValido.Replace("  ", "|").Split('|');
                    if (arryPedimento.Length == 4)
                    {
                        try
                        {
                            // The year part has only two digits, so "20" is put in front to match
                            // the full-year Ids from ObtenerAnioValidacion.
                            cboAnioValidacion.SelectedId = Convert.ToInt32("20" + arryPedimento[0]);
                            // Each list is rebuilt right after its parent is selected, so the next
                            // SelectedId is matched against the new items. Swapping these steps
                            // would select against the previous list.
                            ObtenerAduanas();
                            cboAduana.SelectedId = Convert.ToInt32(arryPedimento[1]);
                            ObtenerPatentes();
                            cboPatente.SelectedId = Convert.ToInt32(arryPedimento[2]);
                            // The last part holds the course digit first and six progressive
                            // digits after it: "5000123" gives 5 and "000123".
                            cboAnioCurso.SelectedId = Convert.ToInt32(arryPedimento[3].Substring(0, 1));
                            txtNumeroProgresivo.Text = arryPedimento[3].Substring(1, 6);
                        }
                        catch{}
                    }
                }
            }
        }

        /// <summary>
        /// The outer previous control is stored on the first input, so backing out of that input
        /// leaves this control.
        /// </summary>
        public new Control ControlAnterior 
        {
            get
            {
                return cboAnioValidacion.ControlAnterior;
            }
            set
            {
                cboAnioValidacion.ControlAnterior = value;
            }
        }

        public new Control ControlSiguiente
        {
            get
            {
                return txtNumeroProgresivo.ControlSiguiente;
            }
            set
            {
                txtNumeroProgresivo.ControlSiguiente = value;
            }
        }
    }
}
