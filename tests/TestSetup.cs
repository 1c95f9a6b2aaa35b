using Xunit;

// Forms, serial ports and sockets of the suite's programs are driven one test at a time (Mono's WinForms is not
// safe to drive from several test threads at once).
[assembly: CollectionBehavior(DisableTestParallelization = true)]
