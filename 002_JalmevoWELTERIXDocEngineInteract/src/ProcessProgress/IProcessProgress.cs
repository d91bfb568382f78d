namespace Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress
{
    /// <summary>
    /// Интерфейс отображения прогресса(прогресса процесса)
    /// </summary>
    public interface IProcessProgress
    {
        /// <summary>
        /// Общее количество шагов
        /// </summary>
        int StepCount { get; set; }

        /// <summary>
        /// Количество завершенных шагов
        /// </summary>
        int CompletedSteps { get; set; }
    }
}
