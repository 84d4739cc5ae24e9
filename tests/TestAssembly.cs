// The tests share one process-wide Application.Instance and the local servers: run them one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Dalsavik.Tests
{
	using System;
	using System.Collections.Generic;
	using System.Threading;
	using System.Threading.Tasks;
	using Xunit;
	using Xunit.Abstractions;
	using Xunit.Sdk;

	/// <summary>A test that shows forms: Mono's WinForms keeps a quit request and its windows with the thread that made them,
	/// so each such test runs on a new thread of its own, where no earlier test's Application.Exit ends its dialogs.</summary>
	[XunitTestCaseDiscoverer("Dalsavik.Tests.UIFactDiscoverer", "Dalsavik.Tests")]
	public class UIFactAttribute : FactAttribute { }

	public class UIFactDiscoverer : IXunitTestCaseDiscoverer
	{
		readonly IMessageSink Sink;
		public UIFactDiscoverer(IMessageSink sink) { Sink = sink; }
		public IEnumerable<IXunitTestCase> Discover(ITestFrameworkDiscoveryOptions options, ITestMethod method, IAttributeInfo attribute)
		{
			yield return new OwnThreadTestCase(Sink, options.MethodDisplayOrDefault(), options.MethodDisplayOptionsOrDefault(), method);
		}
	}

	public class OwnThreadTestCase : XunitTestCase
	{
		[Obsolete("for the deserializer")] public OwnThreadTestCase() { }
		public OwnThreadTestCase(IMessageSink sink, TestMethodDisplay display, TestMethodDisplayOptions options, ITestMethod method) : base(sink, display, options, method) { }

		public override Task<RunSummary> RunAsync(IMessageSink sink, IMessageBus bus, object[] args, ExceptionAggregator aggregator, CancellationTokenSource cancellation)
		{
			var done = new TaskCompletionSource<RunSummary>();
			var thread = new Thread(() => {
				try { done.SetResult(base.RunAsync(sink, bus, args, aggregator, cancellation).Result); }
				catch (AggregateException e) { done.SetException(e.InnerExceptions); }
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			return done.Task;
		}
	}
}
