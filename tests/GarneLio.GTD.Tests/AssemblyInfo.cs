// The engine data folder is static for the whole process and ClosedXML is not safe to use from
// parallel test classes under Mono: the tests run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
