using Xunit;

// The program keeps its lead and agency in static globals (QRGlobals), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
