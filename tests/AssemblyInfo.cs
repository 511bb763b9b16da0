using Xunit;

// The controls and forms under test share Mono's one WinForms driver: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
