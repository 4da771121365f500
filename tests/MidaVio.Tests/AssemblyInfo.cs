using Xunit;

// The tests share the one database file and the serial ports, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
