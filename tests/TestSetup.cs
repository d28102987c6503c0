using Xunit;

// The engine stand-in is global, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
