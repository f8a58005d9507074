using Xunit;

// The libraries read one Melmeza.config beside the runner, so test classes take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
