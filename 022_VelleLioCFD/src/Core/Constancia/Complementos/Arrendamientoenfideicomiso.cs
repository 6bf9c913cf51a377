/*
 * Holds the attributes of an Arrendamientoenfideicomiso complement for XmlSerializer: a Version
 * string plus seven other values, all strings written as attributes named as in each XmlAttribute.
 * Amounts are kept as text, so decimals and rounding must already be formatted by whoever sets
 * them. A value left null is omitted from the output.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace VelleLio.CFD.Core.Constancia.Complementos
{
    [Serializable]
    [XmlRoot("arrendamientoenfideicomiso:Arrendamientoenfideicomiso")]
    public class Arrendamientoenfideicomiso
    {
        private string _version;
        private string _pagProvEfecPorFiduc;
        private string _rendimFideicom;
        private string _deduccCorresp;
        private string _montTotRet;
	private string _montResFiscDistFibras;

	private string _montOtrosConceptDistr;
	private string _descrMontOtrosConceptDistr;

	/// <summary>
	/// The class supplies no default Version, so an unset Version is simply missing from the output
	/// like any other null field.
	/// </summary>
	[XmlAttribute("Version")]
	public string Version
	{
	  get { return _version; }
	  set {_version=value;}
	}

	[XmlAttribute("PagProvEfecPorFiduc")]
	public string PagProvEfecPorFiduc
	{
	  get { return _pagProvEfecPorFiduc; }
	  set { _pagProvEfecPorFiduc = value;}
	}

	[XmlAttribute("RendimFideicom")]
	public string RendimFideicom
	{
	  get { return _rendimFideicom; }
	  set { _rendimFideicom = value;}
	}

	[XmlAttribute("DeduccCorresp")]
	public string DeduccCorresp
	{
	  get { return _deduccCorresp; }
	  set { _deduccCorresp = value;}
	}

	[XmlAttribute("MontTotRet")]
	public string MontTotRet
	{
	  get { return _montTotRet; }
	  set { _montTotRet = value;}
	}

	[XmlAttribute("MontResFiscDistFibras")]
	public string MontResFiscDistFibras
	{
	  get { return _montResFiscDistFibras; }
	  set { _montResFiscDistFibras = value;}
	}

	/// <summary>
	/// MontOtrosConceptDistr and DescrMontOtrosConceptDistr are separate properties; nothing here
	/// requires one when the other is set.
	/// </summary>
	[XmlAttribute("MontOtrosConceptDistr")]
	public string MontOtrosConceptDistr
	{
	  get { return _montOtrosConceptDistr; }
	  set { _montOtrosConceptDistr = value;}
	}

	[XmlAttribute("DescrMontOtrosConceptDistr")]
	public string DescrMontOtrosConceptDistr
	{
	  get { return _descrMontOtrosConceptDistr;}
	  set { _descrMontOtrosConceptDistr = value;}
	}

    }
}
