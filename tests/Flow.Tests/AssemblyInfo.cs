// The Bootstrap keeps its state in one machine-wide folder and in static fields: run the tests one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
