using System;

namespace Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress
{
    /// <summary>
    /// Агрегатор прогресса, выделяет нужное количество равных частей
    /// </summary>
    public class EqualProcessProgressAggregator : IEqualProcessProgressAggregator
    {
        /// <summary>
        /// Прогресс, который агрегируется(отображающий прогресс процесса)
        /// </summary>
        private readonly IProcessProgress _agregateProgressTo;

        /// <summary>
        /// Количество распределенных частей процесса 
        /// </summary>
        private int _allocatedProcesses;
        /// <summary>
        /// Количество дочерних прогрессов
        /// </summary>
        private readonly int _numberOfProcesses;
        /// <summary>
        /// Доля от общего прогресса одного дочернего прогресса
        /// </summary>
        private readonly double _part;


        /// <summary>
        /// Splits one parent progress into numberOfProcesses equal shares; each CreateProgressPart
        /// call hands out one share, and no more than numberOfProcesses shares are ever handed out.
        /// </summary>
        public EqualProcessProgressAggregator(IProcessProgress agregateProgressTo, int numberOfProcesses)
        {
            // Zero or negative counts are rejected here, so the later 1/_numberOfProcesses never
            // divides by zero.
            if (numberOfProcesses <= 0)throw new ArgumentOutOfRangeException("numberOfProcesses","Количество агрегируемых процессов должно быть больше 0");
            _agregateProgressTo = agregateProgressTo;
            // Overwrites the parent's step count with 10000 so shares map to whole steps; with 4
            // parts each share is worth 2500 parent steps. The parent must not be null.
            _agregateProgressTo.StepCount = 10000;
            _numberOfProcesses = numberOfProcesses;
            // Example: 3 processes give _part = 0.333..., so each child adds at most 3333 steps
            // and the parent may stop at 9999 instead of 10000.
            _part = 1d / _numberOfProcesses;
        }
        
        /// <summary>
        /// Количество дочерних процессов
        /// </summary>
        public int NumberOfProcesses
        {
            get { return _numberOfProcesses; }
        }

        /// <summary>
        /// Создать часть прогресса процесса (для каждого внутреннего процесса)
        /// </summary>
        /// <returns>процесс(соответствует определенной части(IProcessProgress.CompletedSteps/IProcessProgress.StepCount))</returns>
        public IProcessProgress CreateProgressPart()
        {
            //проверка, что прогресс не был выделен более возможного
            if (_allocatedProcesses + 1 > _numberOfProcesses)
                throw new InvalidOperationException(string.Format("Невозможно выделить процесс, достигнуто максимальное количество дочерних процессов ({0})", _numberOfProcesses));
                        
            // Incremented only after the limit check, so a rejected call does not use up a share.
            _allocatedProcesses++;

            // Every part reports into the same parent, so parts may run in any order.
            return new PartialProcessProgress(_agregateProgressTo, _part);
        }
    }
}
