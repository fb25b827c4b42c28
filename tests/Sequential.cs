// The WinForms tests share one process-wide form list (Application.OpenForms) and modal loops:
// they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
