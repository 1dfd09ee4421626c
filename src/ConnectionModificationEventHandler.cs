/*
 * Callback signature for start and end notifications, passing the kind of connection change.
 */
using System;
using System.Runtime.InteropServices;

namespace torneTec.Common
{
	[ComVisible(true)]
	[Guid("BB433AAF-E760-46B9-AD42-4C2184EDFD47")]
	public delegate void ConnectionModificationEventHandler(ConnectionModificationType type);
}
