using Xunit;

// The jobs keep process-wide state (AppDomain data, static settings, the console), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
