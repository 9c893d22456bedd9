using Xunit;

// The program keeps its settings and session in static state (VeritabaniAyarlari, AppCtx, Oturum):
// test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
