using System;

namespace Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress
{
    /// <summary>
    /// Агрегатор прогресса, позволяет выделить часть прогресса с нужным весом
    /// </summary>
    public class ProcessProgressAggregator : IProcessProgressAgregator
    {
        /// <summary>
        /// Прогресс, который агрегируется(отображающий прогресс процесса)
        /// </summary>
        private readonly IProcessProgress _agregateProgressTo;

        /// <summary>
        /// Доля от общего прогресса под процессы(PartialProcessProgress)(0-1)
        /// </summary>
        private double _allocated;


        /// <summary>
        /// Инициализирует класс ProcessProgressAggregator
        /// </summary>
        /// <param name="agregateProgressTo">Прогресс, который агрегируется(отображающий прогресс процесса)</param>
        public ProcessProgressAggregator(IProcessProgress agregateProgressTo)
        {
            // There is no null check, so a null argument fails on the next line with
            // NullReferenceException.
            _agregateProgressTo = agregateProgressTo;
            // Sets the parent to 10000 steps; each part's share is a fraction of those steps.
            _agregateProgressTo.StepCount = 10000;

        }
        
        /// <summary>
        /// Создать часть прогресса(процесс)(для каждого внутреннего процесса)
        /// </summary>
        /// <param name="part">вклад прогресса в общий прогресс</param>
        /// <returns>Процесс, обладающий долей определенной в part</returns>
        public IProcessProgress CreateProgressPart(double part)
        {
            // The share must be in (0, 1]: zero or negative would never advance, and more than 1
            // would overrun the parent.
            if (part > 1d || part <= 0d)
                throw new ArgumentOutOfRangeException("part","Вносимый вклад в прогресс должен быть в пределах от 0 до 1(единицу включая)");

            // The sum of all granted shares may not exceed 1. Floating-point sums can make exact
            // fills fail; for example, 0.1 ten times adds up to slightly more than 1.
            if (_allocated + part > 1d)
                throw new ArgumentOutOfRangeException("part", "Невозможно выделить требуемую долю");
                        
            // Updated only after both checks pass, so a refused request leaves the allocated total
            // unchanged.
            _allocated += part;

            return new PartialProcessProgress(_agregateProgressTo, part);
        }
    }
}
