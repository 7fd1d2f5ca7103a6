using Xunit;

// The product keeps process-wide state (the shared Configuration file, the DateTimeManager singleton,
// libhdf5), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
