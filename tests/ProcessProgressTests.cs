/*
 * Exercises the progress parts that feed a parent IProcessProgress. A weighted aggregator hands
 * out parts by fraction and an equal aggregator by count, while a PartialProcessProgress converts
 * its own steps into parent steps scaled by its fraction. Each part must receive StepCount before
 * any CompletedSteps, and RunToTheEnd follows that order to drive a part through every step.
 * CountingProgress records each write that reaches the parent, so the tests can tell when a part
 * holds a report back.
 */
using System;
using Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress;
using Xunit;

namespace Tests
{
    public class ProcessProgressTests
    {
        /// <summary>
        /// Counts the reports that reach the parent, including those that add no steps.
        /// </summary>
        private class CountingProgress : IProcessProgress
        {
            private int _completedSteps;

            public int Reports { get; private set; }

            public int StepCount { get; set; }

            /// <summary>
            /// Every set counts as a report, even one that repeats the current value.
            /// </summary>
            public int CompletedSteps
            {
                get { return _completedSteps; }
                set
                {
                    _completedSteps = value;
                    Reports++;
                }
            }
        }

        /// <summary>
        /// Sets StepCount first, because a part rejects CompletedSteps until it has one, then
        /// reports steps 1 through stepCount.
        /// </summary>
        private static void RunToTheEnd(IProcessProgress part, int stepCount)
        {
            part.StepCount = stepCount;
            for (int step = 1; step <= stepCount; step++)
            {
                part.CompletedSteps = step;
            }
        }

        [Fact]
        public void WeightedPartsFillTheParent()
        {
            var parent = new NullProcessProgress();
            var aggregator = new ProcessProgressAggregator(parent);
            // Constructing the aggregator gives the parent 10000 steps. A weight of 0.25 is
            // therefore worth 2500 of them, and 0.75 is worth the remaining 7500.
            Assert.Equal(10000, parent.StepCount);

            RunToTheEnd(aggregator.CreateProgressPart(0.25), 4);
            Assert.Equal(2500, parent.CompletedSteps);
            RunToTheEnd(aggregator.CreateProgressPart(0.75), 10);
            Assert.Equal(10000, parent.CompletedSteps);
        }

        [Fact]
        public void WeightedPartsOutsideTheRangeOrOverTheTotalAreRefused()
        {
            var aggregator = new ProcessProgressAggregator(new NullProcessProgress());
            Assert.Throws<ArgumentOutOfRangeException>(() => aggregator.CreateProgressPart(0d));
            Assert.Throws<ArgumentOutOfRangeException>(() => aggregator.CreateProgressPart(1.5));

            aggregator.CreateProgressPart(0.75);
            // 0.75 is already handed out, and 0.75 + 0.5 would exceed the whole.
            Assert.Throws<ArgumentOutOfRangeException>(() => aggregator.CreateProgressPart(0.5));
            // The refused 0.5 used up nothing, so the remaining 0.25 is still granted.
            Assert.NotNull(aggregator.CreateProgressPart(0.25));
        }

        [Fact]
        public void EqualPartsEachAddTheirShareUpToTheirNumber()
        {
            var parent = new NullProcessProgress();
            var aggregator = new EqualProcessProgressAggregator(parent, 4);
            for (int part = 1; part <= 4; part++)
            {
                RunToTheEnd(aggregator.CreateProgressPart(), 5);
                // Each of the four equal parts adds 2500 parent steps, regardless of its own count
                // of 5 steps.
                Assert.Equal(2500 * part, parent.CompletedSteps);
            }
            // A fifth part goes past the number given at construction, and a count of 0 is refused
            // in the constructor.
            Assert.Throws<InvalidOperationException>(() => aggregator.CreateProgressPart());
            Assert.Throws<ArgumentOutOfRangeException>(() => new EqualProcessProgressAggregator(new NullProcessProgress(), 0));
        }

        [Fact]
        public void PartialProgressNeedsItsStepCountOnceAndHoldsSmallSteps()
        {
            var parent = new CountingProgress { StepCount = 10000 };
            // Half of a 10000-step parent gives this part 5000 parent steps to fill.
            var part = new PartialProcessProgress(parent, 0.5);
            Assert.Throws<InvalidOperationException>(() => part.StepCount);
            Assert.Throws<InvalidOperationException>(() => part.CompletedSteps = 1);

            // 30000 part steps spread over 5000 parent steps makes each part step worth a sixth of
            // a parent step. A second assignment is refused.
            part.StepCount = 30000;
            Assert.Throws<InvalidOperationException>(() => part.StepCount = 10);

            // One step is a sixth of a parent step: held until six of them make a whole one.
            part.CompletedSteps = 1;
            part.CompletedSteps = 5;
            Assert.Equal(0, parent.Reports);
            part.CompletedSteps = 6;
            Assert.Equal(1, parent.Reports);
            Assert.Equal(1, parent.CompletedSteps);

            // The last step reports even though it moves the parent by less than one step.
            part.CompletedSteps = 29999;
            part.CompletedSteps = 30000;
            // Steps 29999 and 30000 each add one report, for three in all, and the parent is left
            // at 4999.
            Assert.Equal(3, parent.Reports);
            Assert.Equal(4999, parent.CompletedSteps);

            // A part with no steps is done at once and moves the parent by nothing.
            var empty = new PartialProcessProgress(parent, 0.5) { StepCount = 0 };
            empty.CompletedSteps = 0;
            Assert.Equal(4999, parent.CompletedSteps);
        }
    }
}
