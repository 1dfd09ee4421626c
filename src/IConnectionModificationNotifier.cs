/*
 * COM-callable contract for bracketing a connection change, where each start should be paired with
 * a matching end call.
 */
using System.Runtime.InteropServices;

namespace torneTec.Common
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IConnectionModificationNotifier
	{
		void StartConnectionModification(ConnectionModificationType connectionModificationType);

		void EndConnectionModification(ConnectionModificationType connectionModificationType);
	}
}
