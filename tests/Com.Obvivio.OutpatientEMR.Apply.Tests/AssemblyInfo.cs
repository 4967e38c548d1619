using Xunit;

// The forms share one WinForms (X11) driver, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
