using System.Collections.Generic;
using System.Collections;
using BiffRecords;
using ac = BiffRecords;
using App.Formulas;
using FontModel;
using ag;
using Bytescout.XLS.Constants;
using Bytescout.XLS;

namespace BiffWriting
{
	partial class BiffWorkbookStream
	{
		#region XLSWorkbook поля
		private SortedList<int, SharedString> sharedStrings;

		/// <summary>
		/// Шрифты
		/// </summary>
		internal FontList fontList;

		/// <summary>
		/// Форматы
		/// </summary>
		internal XfRecordList xfList;

		/// <summary>
		/// Текстовый конвертер
		/// </summary>
		private RichTextHtmlConverter textConverter;

		/// <summary>
		/// Качнул из лоу-левела для поддинования формул библиотеке
		/// </summary>
		private Dictionary<string, byte[]> sharedFormulas;
		#endregion

	}
}
