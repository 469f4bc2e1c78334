using Xunit;

// The tests share the process's registry, environment and windows: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
