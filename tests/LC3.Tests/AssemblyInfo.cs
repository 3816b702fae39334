// Several tests flip ApplicationContextUtil.IsMetric, which every loop reads while it is built and
// converted, so no test may run beside another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
