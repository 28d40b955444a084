// WinForms drawing under Mono (libgdiplus, pango) is not safe from two threads at once: tests that show forms
// crashed the runner when xunit ran two test classes side by side. Tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
