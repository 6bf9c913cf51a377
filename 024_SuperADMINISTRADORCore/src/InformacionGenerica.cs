/*
 * Audit block attached to records such as CuentaTesoreria: a free comment, nullable creation,
 * change and removal dates, and the user who acted. Besides the plain properties, it builds three
 * report strings on each read: a compact line, a labeled line and an HTML form of the labeled
 * line. Their setters discard the value, so a serializer or binder can assign them without error.
 * The text is always rebuilt from the fields.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	[DataContract]
	public class InformacionGenerica
	{
		#region" Atributos "

		private string _comentario;
		private DateTime? _alta;
		private DateTime? _cambio;
		private DateTime? _baja;
		private UsuarioDTO _codigoPersona;
		#endregion
 
		#region" Propiedades "

		[Description("Comentario@0@false@0|15")]
		[DataMember]
		public string Comentario
		{
			get { return _comentario; }
			set { _comentario = value; }
		}

		[Description("Alta@0@false@1|10")]
		[DataMember]
		public DateTime? Alta
		{
			get { return _alta; }
			set { _alta = value; }
		}

		[Description("Cambio@0@false@2|10")]
		[DataMember]
		public DateTime? Cambio
		{
			get { return _cambio; }
			set { _cambio = value; }
		}

		[Description("Baja@0@false@3|10")]
		[DataMember]
		public DateTime? Baja
		{
			get { return _baja; }
			set { _baja = value; }
		}

		[Description("Usuario@0@false@4|19|Nombre")]
		[DataMember]
		public UsuarioDTO CodigoPersona
		{
			get { return _codigoPersona; }
			set { _codigoPersona = value; }
		}

		[DataMember]
		public string InfoFormatoReporte
		{
			get 
			{
				// Each missing part becomes an empty string, but its two-space separator stays.
				// Dates use the current culture's short date format. With Clave 42 and Nombre
				// Caja, the user part reads 0000042=Caja, because 000000# pads the number to seven
				// digits.
				string sAlta, sCambio, sBaja, sCodigo, sComentario;
				sAlta = Alta == null ? "" : Alta.Value.ToShortDateString();
				sCambio = Cambio == null ? "" : Cambio.Value.ToShortDateString();
				sBaja = Baja == null ? "" : Baja.Value.ToShortDateString();
				sCodigo = CodigoPersona == null ? "" : string.Format("{0:000000#}",CodigoPersona.Clave) + "=" + CodigoPersona.Nombre;
				sComentario = Comentario == null || Comentario.Length <= 0 ? "" : Comentario ;
				return sAlta + "  " + sCambio + "  " + sBaja + "  " + sCodigo + "  " + sComentario;
			}
			// InfoFormatoReporte is a DataMember, so deserialization calls this setter; the
			// incoming text is dropped.
			set { }
		}


		public string DetalleReporteCompleto
		{
			get {
				System.Text.StringBuilder sResultado = new System.Text.StringBuilder();
				// In a custom format string the slash is replaced by the current culture's date
				// separator, so the output is not always slash-separated.
				string sFormato = "dd/MM/yyyy";
				if (Alta != null)
				{
					sResultado.Append("Alta: " + Alta.Value.ToString(sFormato) + "  ");
				}
				if (Cambio != null)
				{
					sResultado.Append("Cambio: " + Cambio.Value.ToString(sFormato) + "  ");
				}
				if (Baja != null)
				{
					sResultado.Append("Baja: " + Baja.Value.ToString(sFormato) + "  ");
				}
				// The user part is appended every time, unlike the dates and the comment, which
				// are added only when present.
				sResultado.Append(string.Format("Usuario: {0} {1}  ", CodigoPersona.Clave, CodigoPersona.Nombre));
				// A comment made only of spaces counts as empty and is left out.
				if (Comentario != null && Comentario.Trim() != "")
				{
					sResultado.Append("Comentarios: " + Comentario);
				}
				return sResultado.ToString();
			}
			set { }
		}

		public string DetalleReporteCompletoHTML
		{
			get
			{
				System.Text.StringBuilder sResultado = new System.Text.StringBuilder();
				string sFormato = "dd/MM/yyyy";
				if (Alta != null)
				{
					// The &nbsp; entities keep each label and value on one line when the HTML
					// wraps. The comment is appended as stored.
					sResultado.Append("Alta:&nbsp;" + Alta.Value.ToString(sFormato) + "&nbsp;&nbsp;");
				}
				if (Cambio != null)
				{
					sResultado.Append("Cambio:&nbsp;" + Cambio.Value.ToString(sFormato) + "&nbsp;&nbsp;");
				}
				if (Baja != null)
				{
					sResultado.Append("Baja:&nbsp;" + Baja.Value.ToString(sFormato) + "&nbsp;&nbsp;");
				}
				sResultado.Append(string.Format("Usuario:&nbsp;{0}&nbsp;{1}&nbsp;&nbsp;", CodigoPersona.Clave.ToString(), CodigoPersona.Nombre));
				if (Comentario != null && Comentario.Trim() != "")
				{
					sResultado.Append("Comentarios:&nbsp;" + Comentario + "&nbsp;&nbsp;");
				}
				return sResultado.ToString();
			}
			set { }
		}
		#endregion
    }
}
