using Xunit;

// libgdiplus draws text through pango, which is not thread-safe: two test classes painting gauges at
// the same time crash the runner (SIGSEGV in GdipDrawString). The tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
