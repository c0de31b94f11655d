// The engine stand-in and the program keep static state (one player loop, one context), so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
