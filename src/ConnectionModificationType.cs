/*
 * Kinds of connection change reported by the notifier. The values run from 1 through 8.
 */
using System.Runtime.InteropServices;

namespace torneTec.Common
{
	[ComVisible(true)]
	public enum ConnectionModificationType
	{
		ConnectionAdd = 1,
		ConnectionRemove,
		DocumentOpen,
		DocumentClose,
		DocumentNew,
		SwitchDataSource,
		MultipleDocumentsOpen,
		MultipleDocumentsClose
	}
}
