using System;
using Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress;

// Splits one progress into four equal parts and runs each part's steps, printing the parent.
var parent = new NullProcessProgress();
var aggregator = new EqualProcessProgressAggregator(parent, 4);
for (int part = 1; part <= aggregator.NumberOfProcesses; part++)
{
    IProcessProgress progress = aggregator.CreateProgressPart();
    progress.StepCount = 4;
    for (int step = 1; step <= progress.StepCount; step++)
    {
        progress.CompletedSteps = step;
        Console.WriteLine("part {0}, step {1} of {2}: {3} of {4}", part, step, progress.StepCount, parent.CompletedSteps, parent.StepCount);
    }
}
