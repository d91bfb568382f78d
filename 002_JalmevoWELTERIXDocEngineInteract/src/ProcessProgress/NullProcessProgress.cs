namespace Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress
{
    /// <summary>
    /// Нулевой прогресс(нигде не отображается)
    /// </summary>
    public class NullProcessProgress : IProcessProgress
    {
        /// <summary>
        /// Plain storage with no checks, so any values, including negative ones, are accepted and
        /// nothing is shown anywhere.
        /// </summary>
        private int _stepCount;
        private int _completedSteps;
        /// <summary>
        /// инициализирует класс NullProcessProgress
        /// </summary>
        public NullProcessProgress()
        {
            // Writing zero matches the field default and is kept only for clarity.
            CompletedSteps = 0;
        }

        /// <summary>
        /// Количество шагов
        /// </summary>
        public int StepCount
        {
            get { return _stepCount; } 
            set { _stepCount = value; }
        }

        /// <summary>
        /// Сделанное количество шагов
        /// </summary>
        public int CompletedSteps
        {
            get { return _completedSteps; } 
            set { _completedSteps = value; }
        }
    }
}
