using Xunit;

// The program keeps its state in singletons (settings, managers, texts): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
