// The tests share the host stand-in's static state (open drawings, HostStub.Io, the command line that
// SendStringToExecute feeds, WinForms' open forms), so they run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
