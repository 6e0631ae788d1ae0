// The tests create forms and pump messages; run them one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
