using Xunit;

// The data layer keeps static state (the database list, server mode): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
