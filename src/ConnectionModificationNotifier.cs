/*
 * Counts nested start/end calls, so listeners get one Started at the outermost start and one Ended
 * when the count returns to zero. Events reach .NET subscribers and, through the COM source
 * interface, COM sinks.
 */
using System;
using System.Runtime.InteropServices;
namespace torneTec.Common
{
	[ComVisible(true)]
	[ComDefaultInterface(typeof(IConnectionModificationNotifier))]
	[Guid("1E19BA21-E9AF-41FE-942E-2B806824D340")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces(typeof(IConnectionModificationNotifierCOMEvents))]
	public class ConnectionModificationNotifier : IConnectionModificationNotifierEvents, IConnectionModificationNotifier
	{
		private int refCount = 0;

		public event ConnectionModificationEventHandler ConnectionModificationEnded;

		public event ConnectionModificationEventHandler ConnectionModificationStarted;

		public void EndConnectionModification(ConnectionModificationType connectionModificationType)
		{
			// An end with no open start is ignored, so the count never goes negative.
			if (refCount > 0)
			{
				refCount--;
				if (refCount == 0)
				{
					// Reports the type passed to the final end call, which may differ from the
					// start's.
					ConnectionModificationEnded?.Invoke(connectionModificationType);
				}
			}
		}

		public void StartConnectionModification(ConnectionModificationType connectionModificationType)
		{
			refCount++;
			// Only the first of nested starts raises the event; for example, start, start, end,
			// end raises Started once.
			if (refCount == 1)
			{
				ConnectionModificationStarted?.Invoke(connectionModificationType);
			}
		}
	}
}
