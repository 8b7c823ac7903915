// The start: plays the part of the engine that hosts SimpleSchedule. For each XML file given, it
// publishes the document under SimpleSchedule's activation subscription (Port_1), creates an instance
// by the service's type name, runs it, and prints its tracking events, what it sent on Port_2 and how
// it stopped.
using Microsoft.BizTalk.XLANGs.BTXEngine;
using Microsoft.XLANGs.Core;

if (args.Length == 0) {
    Console.Error.WriteLine("usage: dotnet run --project examples/Host -- FILE...");
    return 2;
}
Type serviceType = typeof(EmptySchedule_Baseline1._MODULE_PROXY_).Assembly.GetType("EmptySchedule_Baseline1.SimpleSchedule", true);
Guid activation = BTXService.ActivationSubscriptions(serviceType)[0];
var session = new BTXSession();
foreach (string file in args) {
    session.Publish(activation, File.ReadAllText(file));
    var tracker = new BTXEvents();
    var instance = (BTXService)Activator.CreateInstance(serviceType, Guid.NewGuid(), session, tracker);
    StopConditions stop = instance.Run(StopConditions.Completed);
    Console.WriteLine($"{file}: instance {instance.InstanceId}");
    foreach (var (location, data) in tracker.Events) {
        string port = data.PortName == null ? "" : $" port {data.PortName}";
        string messages = data.Messages.Count == 0 ? "" : " messages " + string.Join(",", data.Messages.Select(m => m.Name));
        Console.WriteLine($"  event {data.Operation.ToString().Replace(", ", "|")} shape {location.ShapeId}{port}{messages}");
    }
    List<string> sent = session.Outbox("Port_2");
    foreach (string document in sent) {
        Console.WriteLine($"  sent on Port_2: {document}");
    }
    sent.Clear();
    Console.WriteLine(instance.IsComplete ? "  completed" : $"  stopped: {stop}");
}
return 0;
