/*
 * COM event sink contract whose method names match the notifier's events, so COM clients can
 * receive them.
 */
using System.Runtime.InteropServices;

namespace torneTec.Common
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IConnectionModificationNotifierCOMEvents
	{
		void ConnectionModificationStarted(ConnectionModificationType type);
		void ConnectionModificationEnded(ConnectionModificationType type);
	}
}
