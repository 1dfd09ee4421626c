#:project ../src/torneTec.Common.csproj
using System;
using torneTec.Common;

var notifier = new ConnectionModificationNotifier();
notifier.ConnectionModificationStarted += type => Console.WriteLine("Started " + type);
notifier.ConnectionModificationEnded += type => Console.WriteLine("Ended " + type);

// Opening several documents opens each one inside it; listeners hear only the outer change.
notifier.StartConnectionModification(ConnectionModificationType.MultipleDocumentsOpen);
notifier.StartConnectionModification(ConnectionModificationType.DocumentOpen);
notifier.EndConnectionModification(ConnectionModificationType.DocumentOpen);
notifier.EndConnectionModification(ConnectionModificationType.MultipleDocumentsOpen);
