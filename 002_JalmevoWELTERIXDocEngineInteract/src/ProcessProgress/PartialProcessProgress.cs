using System;

namespace Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress
{
    /// <summary>
    /// Часть прогресса родительского процесса
    /// </summary>
    public class PartialProcessProgress : IProcessProgress
    {
        /// <summary>
        /// Родительский процесс
        /// </summary>
        private readonly IProcessProgress _parrentProcess;

        /// <summary>
        /// Вклад процесса в родительский(0..1)
        /// </summary>
        private readonly double _part;

        /// <summary>
        /// Прогресс был проинициализирован(т.е. происходит его использование )
        /// </summary>
        private bool _initialized;

        /// <summary>
        /// Количество шагов
        /// </summary>
        private int _stepCount;

        /// <summary>
        /// Количество сделанных шагов
        /// </summary>
        private int _completedSteps; 
        
        /// <summary>
        /// Количество закомиченных шагов(т.е. зарепорченных в родительский процесс)(либо тех на которых произошла такая репорта)
        /// </summary>
        private int _commitedSteps;


        /// <summary>
        /// Инициализирует класс PartialProcessProgress
        /// </summary>
        /// <param name="parrentProcess">родительский процесса</param>
        /// <param name="part">Доля представляемого прогресса</param>
        public PartialProcessProgress(IProcessProgress parrentProcess, double part)
        {
            // The parent is required because every CompletedSteps write forwards a share of
            // progress to it.
            if (parrentProcess ==null)throw new ArgumentNullException("parrentProcess");
            _parrentProcess = parrentProcess;
            // The share is not range-checked here; the aggregators limit it to (0..1].
            _part = part;
        }

        /// <summary>
        /// Количество шагов для данного процесса
        /// </summary>
        public int StepCount
        {
            get
            {
                if (!_initialized)throw new InvalidOperationException("Не инициализировано количество шагов");
                return _stepCount;
            }
            set
            {
                // The step count can be set only once. The first set marks the progress as
                // initialized, and reading or reporting before that throws.
                if (_initialized)throw new InvalidOperationException("Количиество шагов было проинициализировано и не может быть изменено в процессе работы");
                _initialized = true;
                _stepCount = value;
            }
        }

        /// <summary>
        /// Количество сделанных шагов 
        /// </summary>
        public int CompletedSteps
        {
            get
            {
                if (!_initialized)throw new InvalidOperationException("Не инициализировано количество шагов");
                return _completedSteps;
            }
            set
            {
                if (!_initialized)throw new InvalidOperationException("Не инициализировано количество шагов");
                //количество шагов пройденных с момента последней "репорты"
                var stepsSinceReport = Math.Abs(value - _commitedSteps);
                _completedSteps = value;
                //часть процесса который составляет представляемый прогресс(0-1), 
                var doneWork = StepCount == 0 ? 0d : (double)stepsSinceReport / StepCount;
                //пройденная часть родительского прогресса(>=0)
                var completedParentPart = (int)(_parrentProcess.StepCount * doneWork * _part);
                //происходит ли "репорта" о прогрессе в родительский процесс
                //условия:продвижение родительского процесса больше 0 либо выполнен последний шаг
                if (completedParentPart > 0 || (_completedSteps == _stepCount))
                {
                    _parrentProcess.CompletedSteps += completedParentPart;
                    _commitedSteps = _completedSteps;
                }                
            }
        }
    }
}
