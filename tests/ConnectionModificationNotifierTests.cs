/*
 * These xUnit tests check how ConnectionModificationNotifier handles nested changes. Started fires
 * only for the outermost start, and Ended fires only when that outermost change closes, carrying
 * the type passed to the closing end call. A stray end with nothing open raises nothing, and the
 * COM event source named on the class matches its events. Each test gets a fresh notifier whose
 * two events append strings to a shared list, which the assertions compare in order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

namespace torneTec.Common.Tests
{
	public class ConnectionModificationNotifierTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so this list starts empty every time.
		/// </summary>
		private readonly List<string> heard = new List<string>();
		private readonly IConnectionModificationNotifier notifier;

		public ConnectionModificationNotifierTests()
		{
			var created = new ConnectionModificationNotifier();
			// Handlers attach through the events interface and calls go through
			// IConnectionModificationNotifier, so the tests exercise both interface contracts.
			IConnectionModificationNotifierEvents events = created;
			events.ConnectionModificationStarted += type => heard.Add("Started " + type);
			events.ConnectionModificationEnded += type => heard.Add("Ended " + type);
			notifier = created;
		}

		[Fact]
		public void StartedOncePerOutermostChange()
		{
			notifier.StartConnectionModification(ConnectionModificationType.DocumentOpen);
			notifier.StartConnectionModification(ConnectionModificationType.ConnectionAdd);
			Assert.Equal(new[] { "Started DocumentOpen" }, heard);
		}

		[Fact]
		public void EndedOnceWithClosingEndsType()
		{
			notifier.StartConnectionModification(ConnectionModificationType.DocumentOpen);
			notifier.StartConnectionModification(ConnectionModificationType.ConnectionAdd);
			notifier.EndConnectionModification(ConnectionModificationType.ConnectionAdd);
			Assert.Equal(new[] { "Started DocumentOpen" }, heard);
			// The change opened as DocumentOpen closes here, and the event reports DocumentClose,
			// the type given to this end call.
			notifier.EndConnectionModification(ConnectionModificationType.DocumentClose);
			Assert.Equal(new[] { "Started DocumentOpen", "Ended DocumentClose" }, heard);
			// Once the nesting is fully closed, a new start raises Started again.
			notifier.StartConnectionModification(ConnectionModificationType.DocumentNew);
			notifier.EndConnectionModification(ConnectionModificationType.DocumentNew);
			Assert.Equal(new[] { "Started DocumentOpen", "Ended DocumentClose", "Started DocumentNew", "Ended DocumentNew" }, heard);
		}

		[Fact]
		public void StrayEndIsIgnored()
		{
			notifier.EndConnectionModification(ConnectionModificationType.ConnectionRemove);
			Assert.Empty(heard);
			// This pair still raises both events, so the stray end left no effect on the nesting
			// state.
			notifier.StartConnectionModification(ConnectionModificationType.SwitchDataSource);
			notifier.EndConnectionModification(ConnectionModificationType.SwitchDataSource);
			Assert.Equal(new[] { "Started SwitchDataSource", "Ended SwitchDataSource" }, heard);
		}

		[Fact]
		public void ComEventSourceMatchesEvents()
		{
			var notifierType = typeof(ConnectionModificationNotifier);
			var source = typeof(IConnectionModificationNotifierCOMEvents);
			// The attribute's value holds the full name of the source interface.
			Assert.Equal(source.FullName, notifierType.GetCustomAttribute<ComSourceInterfacesAttribute>().Value);
			foreach (var method in source.GetMethods())
			{
				// Each source method needs an event of the same name whose delegate Invoke takes
				// the same parameter types in the same order.
				var handler = notifierType.GetEvent(method.Name)?.EventHandlerType.GetMethod("Invoke");
				Assert.True(handler != null, "no event named " + method.Name);
				Assert.Equal(method.GetParameters().Select(p => p.ParameterType), handler.GetParameters().Select(p => p.ParameterType));
			}
		}
	}
}
