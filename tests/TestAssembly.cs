// The tests share one process-wide Application.Instance and the local servers: run them one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
