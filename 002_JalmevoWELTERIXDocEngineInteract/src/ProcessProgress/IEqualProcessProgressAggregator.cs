namespace Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress
{
    /// <summary>
    /// Агрегатор прогресса, который создает равные части
    /// </summary>
    public interface IEqualProcessProgressAggregator
    {
        /// <summary>
        /// Количество дочерних процессов, прогресс которых агрегируется
        /// </summary>
        int NumberOfProcesses { get; }

        /// <summary>
        /// Создать часть прогресса процесса (для каждого внутреннего процесса)
        /// </summary>
        /// <returns>процесс(соответствует доле 1/NumberOfProcesses)</returns>
        IProcessProgress CreateProgressPart();
    }
}
