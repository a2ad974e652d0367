using Xunit;

// The procedures share one GeneXus context setting (database file, session): run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
