/*
 * Event contract the notifier implements for managed .NET subscribers.
 */
namespace torneTec.Common
{
	public interface IConnectionModificationNotifierEvents
	{
		event ConnectionModificationEventHandler ConnectionModificationEnded;
		event ConnectionModificationEventHandler ConnectionModificationStarted;
	}
}
