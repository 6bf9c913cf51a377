using BiffRecords;
using ac = BiffRecords;
using App.Formulas;
using FontModel;
using ag;
using Bytescout.XLS.Constants;
using Bytescout.XLS;

namespace BiffWriting
{
	/// <summary>
	/// Лоупоуровневый класс поддержки для работы с Excel файлами.
	/// Предоставляет доступ к распакованному потоку/OLE-объекту.
	/// </summary>
	internal partial class BiffWorkbookStream : CompoundFileStream
	{
		// Позиция в потоке
		private uint position;

		// Размер входящего потока
		private int size;

		// For writing
		internal Bytescout.XLS.BaseClasses.WriteBIFFStream writer;

		// SST-структура книги (для инфы о строках)
		private ac.SstRecord sst;

		// Конструктор для записи
		public BiffWorkbookStream() {
			writer = new Bytescout.XLS.BaseClasses.WriteBIFFStream();
		}
	}
}
