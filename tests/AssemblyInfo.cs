using Xunit;

// The native stand-ins keep one state per process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
